/*
 * Plain result row of commission per group. Unlike SC_ComissaoRepresentante, VALORCOMISSAO here is
 * stored as supplied and is not computed from VALOR and PERCCOMISSAO.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class SC_ComissaoVendedor {
        //CampoBanco
        //CampoMapeado
        public int? IDGRUPOCOMISSAO { get; set; }
        public string NOMEGRUPO { get; set; }
        public decimal? PERCCOMISSAO { get; set; }
        public string NOME { get; set; }
        public decimal? VALOR { get; set; }
        public decimal? VALORCOMISSAO { get; set; }
    }
}
