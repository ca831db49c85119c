/*
 * Holds plain auto-properties: NOME and CODLINHAPRODUTIVA, minimum and maximum pairs for LARGURA,
 * CHAPA and GRAMATURA, operator ids, an ATIVA flag and HORASDISPONIVEIS as a nullable TimeSpan.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_LinhaProdutiva
    {
        #region Auto-Implemented Properties 


        public int IDLINHAPRODUTIVA { get; set; }
        public string NOME { get; set; }
        public int? IDCENTROCUSTO { get; set; }
        /// <summary>
        /// The LARGURA and CHAPA limits are strings while the GRAMATURA limits are int?, so range
        /// checks on the first two pairs need parsing first.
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

        #endregion
    }
}
