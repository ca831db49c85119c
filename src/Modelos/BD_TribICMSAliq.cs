/*
 * One rate row made of settable properties with no logic. The rates and REDUCAOBASEICMS are
 * non-nullable decimals that read 0 when unset.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICMS rate row; MODBASEST may be null.
    /// </summary>
    public class BD_TribICMSAliq
    {
        public int IDICMSALIQ { get; set; }
        public int IDEMP { get; set; }
        public int IDPRODTRIBUTACAO { get; set; }
        public int IDTRIBOPERACAO { get; set; }
        public string UF { get; set; }
        public int IDTRIBCONTRIBUINTE { get; set; }
        public int IDTRIBFINALIDADE { get; set; }
        public string CFOP { get; set; }
        public string CSTICMS { get; set; }
        public decimal ALIQFCP { get; set; }
        public decimal ALIQINTERNA { get; set; }
        public decimal ALIQINTERESTADUAL { get; set; }
        public decimal ALIQMVAAJUSTADA { get; set; }
        /// <summary>
        /// MODBASEST is the only nullable value-type property here, so it alone can tell "not set"
        /// apart from 0.
        /// </summary>
        public int? MODBASEST { get; set; }
        public decimal REDUCAOBASEICMS { get; set; }
    }
}
