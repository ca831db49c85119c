/*
 * Holds one row of identification and address text for a movement, joined by IDMOV. CNPJ and CPF
 * are separate strings that can each be set on their own, and modFrete is a nullable int.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_TRANSPORTADORA
    {
        public Nullable<int> modFrete { get; set; }
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public string xEnder { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
        public int IDMOV { get; set; }
    }
}
