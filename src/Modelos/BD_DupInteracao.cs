/*
 * Plain record of one history entry of a duplicata. Its own IDDUPINTERACAO is a required int,
 * while the IDDUP link, date, text, user code and TIPO may all be null.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_DupInteracao {
        //CampoBanco
        //CampoMapeado
        public int? IDDUP { get; set; }
        public string HISTORICO { get; set; }
        public DateTime? DATA { get; set; }
        public string CODUSUARIO { get; set; }
        public string TIPO { get; set; }
        public int IDDUPINTERACAO { get; set; }
    }
}
