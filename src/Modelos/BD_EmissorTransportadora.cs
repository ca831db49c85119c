/*
 * Holds one row of name, address and registration strings plus a nullable modFrete for an IDMOV;
 * CNPJ and CPF are separate strings and neither is required.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorTransportadora
    {
        public int? modFrete { get; set; }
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
