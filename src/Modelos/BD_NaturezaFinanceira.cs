/*
 * Plain record for a natureza financeira that BD_Extrato references through IDNATFIN. ATIVO and
 * MOVIMENTO are nullable shorts rather than bools, and CODGRUPO may be null.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_NaturezaFinanceira {
        //CampoBanco
        //CampoMapeado
        public int IDNATFIN { get; set; }
        public string CODIGO { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAOAUX { get; set; }
        public short? ATIVO { get; set; }
        public short? MOVIMENTO { get; set; }
        public int? CODGRUPO { get; set; }
    }
}
