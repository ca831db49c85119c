/*
 * Plain lookup record for the acerto types that BD_DupAcerto and SC_DupAcerto reference through
 * IDACERTOTIPO.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_DupAcertoTipo {
        //CampoBanco
        //CampoMapeado
        public int IDACERTOTIPO { get; set; }
        public string DESCRICAO { get; set; }
        public bool? PERMITELANCAMENTO { get; set; }
    }
}
