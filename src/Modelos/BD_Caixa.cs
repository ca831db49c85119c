/*
 * Plain record for one caixa; its nullable IDBANCO can point at a BD_Banco row, and
 * RL_DadosCodBarra reads only its IDCAIXA.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_Caixa {
        //CampoBanco
        //CampoMapeado
        public int IDEMP { get; set; }
        public int IDCAIXA { get; set; }
        public string DESCRICAO { get; set; }
        public decimal? SALDOAUDITADO { get; set; }
        public int? IDCAIXACOVALENTE { get; set; }
        public int? IDBANCO { get; set; }
        /// <summary>
        /// ATIVA and GERABOLETO are nullable shorts, not bools, so callers compare values and must
        /// handle null.
        /// </summary>
        public short? ATIVA { get; set; }
        public short? GERABOLETO { get; set; }
    }
}
