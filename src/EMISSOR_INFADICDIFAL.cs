/*
 * Holds one TIPO, DESCRICAO and VALOR entry per row; IDMOV here is nullable.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_INFADICDIFAL
    {
        public int TIPO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<int> IDMOV { get; set; }
        public Nullable<decimal> VALOR { get; set; }
    }
}
