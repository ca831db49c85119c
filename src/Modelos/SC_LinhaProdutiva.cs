/*
 * Holds one production line's settings, the operator and coordinator names carried next to their
 * IDs, and a status label derived from ATIVA.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_LinhaProdutiva
    {
        public int IDLINHAPRODUTIVA { get; set; }
        public string NOME { get; set; }
        public int? IDCENTROCUSTO { get; set; }
        /// <summary>
        /// The width and sheet limits are kept as strings, while the grammage limits are int?, so a
        /// numeric range check has to parse them first.
        /// </summary>
        public string LARGURAMINIMA { get; set; }
        public string LARGURAMAXIMA { get; set; }
        public string CHAPAMINIMA { get; set; }
        public string CHAPAMAXIMA { get; set; }
        public int? GRAMATURAMINIMA { get; set; }
        public int? GRAMATURAMAXIMA { get; set; }
        public bool ATIVA { get; set; }
        public int? NUMCORES { get; set; }
        public int? IDOPERADOR { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public string DESCRICAOTECNICA { get; set; }
        public int? IDOPERADORCOORD { get; set; }
        public TimeSpan? HORASDISPONIVEIS { get; set; }
        public string NOMEOPERADOR { get; set; }
        public string NOMECOORDENADOR { get; set; }
        /// <summary>
        /// ATIVA is a plain bool, so the label is always one of two values: false gives Inativa and
        /// true gives Ativa.
        /// </summary>
        public string DESCATIVA
        {
            get
            {
                if (!ATIVA)
                {
                    return "Inativa";
                }
                return "Ativa";
            }
        }
    }
}
