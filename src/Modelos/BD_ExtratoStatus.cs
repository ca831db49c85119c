/*
 * Plain lookup record that pairs the IDSTATUSEXTRATO referenced by BD_Extrato with its
 * description.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_ExtratoStatus {
        //CampoBanco
        //CampoMapeado
        public int IDSTATUSEXTRATO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
