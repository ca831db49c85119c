/*
 * Holds one ICMS rate row that combines IDEMP, IDPRODTRIBUTACAO, IDTRIBOPERACAO, UF,
 * IDTRIBCONTRIBUINTE and IDTRIBFINALIDADE. It carries CFOP and CSTICMS strings, decimal rates and
 * REDUCAOBASEICMS, plus virtual references to related rows.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public  class TRIBICMSALIQ
    {
        public TRIBICMSALIQ()
        {
            // Starts the TRIBICMSDISPOSITIVORELAC set empty, so a new row can collect link entries
            // immediately.
            TRIBICMSDISPOSITIVORELAC = new HashSet<TRIBICMSDISPOSITIVORELAC>();
        }

        public int IDICMSALIQ { get; set; }
        public int IDEMP { get; set; }
        public int IDPRODTRIBUTACAO { get; set; }
        public int IDTRIBOPERACAO { get; set; }
        public string UF { get; set; }
        public int IDTRIBCONTRIBUINTE { get; set; }
        public int IDTRIBFINALIDADE { get; set; }
        public string CFOP { get; set; }
        public string CSTICMS { get; set; }
        /// <summary>
        /// The rate decimals and REDUCAOBASEICMS are non-nullable and are 0 on a new instance, so
        /// an unset rate reads as zero rather than missing.
        /// </summary>
        public decimal ALIQFCP { get; set; }
        public decimal ALIQINTERNA { get; set; }
        public decimal ALIQINTERESTADUAL { get; set; }
        public decimal ALIQMVAAJUSTADA { get; set; }
        /// <summary>
        /// MODBASEST is the only nullable value type in this class.
        /// </summary>
        public int? MODBASEST { get; set; }
        public decimal REDUCAOBASEICMS { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ESTADO ESTADO { get; set; }
        public virtual PRODTRIBUTACAO PRODTRIBUTACAO { get; set; }
        public virtual TRIBCONTRIBUINTE TRIBCONTRIBUINTE { get; set; }
        public virtual TRIBFINALIDADE TRIBFINALIDADE { get; set; }
        public virtual ICollection<TRIBICMSDISPOSITIVORELAC> TRIBICMSDISPOSITIVORELAC { get; set; }
        public virtual TIPOMOVIMENTOTRIBOPERACAO TIPOMOVIMENTOTRIBOPERACAO { get; set; }
    }
}
