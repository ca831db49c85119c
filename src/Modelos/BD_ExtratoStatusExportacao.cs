/*
 * Plain lookup record pairing an export status id with a description, where BD_Extrato stores that
 * id as a nullable short.
 */
namespace CamadaDados.Modelos {
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_ExtratoStatusExportacao {
        //CampoBanco
        //CampoMapeado
        public int IDSTATUSEXPORTACAO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
