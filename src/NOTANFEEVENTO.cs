/*
 * Holds one event record attached to a note: a key, sequence number, access key, creation time,
 * text and several coded result fields, plus a navigation reference to the owning NOTA. Every
 * property is a plain auto-property with no checks.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTANFEEVENTO
    {
        /// <summary>
        /// IDNOTA and NSEQEVENTO are plain ints, so an unset event holds 0 in both rather than
        /// null.
        /// </summary>
        public int IDNOTA { get; set; }
        public int NSEQEVENTO { get; set; }
        public string CHAVEACESSO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string TEXTO { get; set; }
        public Nullable<int> CORGAO { get; set; }
        public Nullable<int> TPEVENTO { get; set; }
        public string CNPJDEST { get; set; }
        public Nullable<int> TPAMB { get; set; }
        public string VERAPLIC { get; set; }
        public Nullable<int> CSTAT { get; set; }
        public string NPROT { get; set; }
        public string VERSAO { get; set; }
        public string XEVENTO { get; set; }
    
        /// <summary>
        /// Setting NOTA does not update IDNOTA in this class, and setting IDNOTA does not update
        /// NOTA.
        /// </summary>
        public virtual NOTA NOTA { get; set; }
    }
}
