/*
 * Plain property bag for one bank record, holding identifiers, account data and a set of nullable
 * integer settings, with no logic of its own. RL_DadosCodBarra exposes every field of it through
 * pass-through getters except IDEMP, CARTEIRAREMESSA, CODIGOBANCOREMESSA and CODIGOMOEDAREMESSA.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_Banco {
        //CampoBanco
        //CampoMapeado
        public int IDEMP { get; set; }
        public int IDBANCO { get; set; }
        public string NOMEBANCO { get; set; }
        public string CODIGOBANCO { get; set; }
        public string CODIGOMOEDA { get; set; }
        public string CARTEIRA { get; set; }
        public string AGENCIA { get; set; }
        public string CONTACORRENTE { get; set; }
        public string DACCONTACORRENTE { get; set; }
        /// <summary>
        /// These settings are nullable, so a row without a value reads as null rather than zero,
        /// and RL_DadosCodBarra passes that null on unchanged.
        /// </summary>
        public int? NOSSONUMIFIXO { get; set; }
        public int? BARRAFIXO { get; set; }
        public int? NOSSONUMI1 { get; set; }
        public int? NOSSONUMI2 { get; set; }
        public int? NOSSONUMQ1 { get; set; }
        public int? NOSSONUMQ2 { get; set; }
        public int? DIGITO { get; set; }
        public string CONVENIO { get; set; }
        public string CONTAMOVIMENTO { get; set; }
        public string CONTACOBRANCA { get; set; }
        public string CODIGOEMPRESA { get; set; }
        public string CARTEIRAREMESSA { get; set; }
        public string CODIGOBANCOREMESSA { get; set; }
        public string CODIGOMOEDAREMESSA { get; set; }
    }
}
