/*
 * Holds header data for one record: a nullable id, a NUMEROREQUISICAO string, a user code, three
 * independent nullable dates, an ISRECEBIDO flag and a nullable IDTIPO.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class BD_Requisicao
    {
        public int? IDREQUISICAO { get; set; }
        public string NUMEROREQUISICAO { get; set; }
        public string CODUSUARIO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATACOMPETENCIA { get; set; }
        public DateTime? DATATERMINO { get; set; }
        public bool ISRECEBIDO { get; set; }
        public short? IDTIPO { get; set; }
    }
}
