/*
 * Holds one row of stock figures for an IDPRD; Saldo, PEDIDO, AEMBARCAR, DISPONIVEL and
 * DISPONIVELREAL are nullable decimals. Nothing here derives one from another. Inativo is a
 * nullable short, not a bool.
 */
namespace CamadaDados
{
    using System;
    
    public partial class ESTOQUEDISPONIVEL
    {
        public string Grupo { get; set; }
        public Nullable<int> Nivel1 { get; set; }
        public int Nivel2 { get; set; }
        public Nullable<decimal> Saldo { get; set; }
        public Nullable<decimal> PEDIDO { get; set; }
        public Nullable<decimal> AEMBARCAR { get; set; }
        public Nullable<decimal> DISPONIVEL { get; set; }
        public Nullable<decimal> DISPONIVELREAL { get; set; }
        public int IDPRD { get; set; }
        public string CLICHE { get; set; }
        public Nullable<short> Inativo { get; set; }
    }
}
