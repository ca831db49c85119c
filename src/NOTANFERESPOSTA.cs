/*
 * Holds one response record for a note, keyed by IDRESP, with the returned codes, protocol,
 * receipt time, validation digest and contingency flag. IDNOTA is nullable, so a response may
 * carry no note key at all.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTANFERESPOSTA
    {
        public int IDRESP { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public string CHAVEACESSO { get; set; }
        public Nullable<int> TPAMB { get; set; }
        public string VERAPLIC { get; set; }
        public Nullable<System.DateTime> DHRECBTO { get; set; }
        public string NPROT { get; set; }
        public string DIGVAL { get; set; }
        public Nullable<int> CSTAT { get; set; }
        public string XMOTIVO { get; set; }
        public string VERSAO { get; set; }
        /// <summary>
        /// ISCONTINGENCIA is a nullable bool, so null here is a separate state from false.
        /// </summary>
        public Nullable<bool> ISCONTINGENCIA { get; set; }
        public string XEVENTO { get; set; }
    
        public virtual NOTA NOTA { get; set; }
    }
}
