/*
 * Holds one WEBSERVICENFE row with UFEMITENTE, IDTIPOWEBSERVICE, VERSAO, an ISAMBIENTEPRODUCAO
 * flag, ENDERECOURL, and references to ESTADO and WEBSERVICENFETIPO.
 */
namespace CamadaDados
{
    public partial class WEBSERVICENFE
    {
        public string UFEMITENTE { get; set; }
        public int IDTIPOWEBSERVICE { get; set; }
        public string VERSAO { get; set; }
        /// <summary>
        /// ISAMBIENTEPRODUCAO is a plain bool, so a new instance starts with false.
        /// </summary>
        public bool ISAMBIENTEPRODUCAO { get; set; }
        public string ENDERECOURL { get; set; }
    
        public virtual ESTADO ESTADO { get; set; }
        public virtual WEBSERVICENFETIPO WEBSERVICENFETIPO { get; set; }
    }
}
