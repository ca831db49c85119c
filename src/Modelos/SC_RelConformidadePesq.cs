/*
 * Plain data holder keyed by IDRELCONFORMIDADE. It combines DESCTIPOCONFORMIDADE and the ...PRI
 * contact fields with a RESUMO, a DATA and a HORARIO.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_RelConformidadePesq
    {
        #region [Propriedades de Banco de Dados]

        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }
        public string TELEFONE1PRI { get; set; }
        public string CIDADEPRI { get; set; }
        public string UFPRI { get; set; }

        public string DESCTIPOCONFORMIDADE { get; set; }
        public int IDRELCONFORMIDADE { get; set; }
        /// <summary>
        /// IDCLIENTE is a string here rather than a nullable int, so comparing it with numeric ids
        /// needs a conversion.
        /// </summary>
        public string IDCLIENTE { get; set; }
        public string CODUSUARIO { get; set; }
        public string RESUMO { get; set; }
        public DateTime? DATA { get; set; }
        public DateTime? HORARIO { get; set; }
        public int? IDTIPO { get; set; }
        #endregion
    }
}
