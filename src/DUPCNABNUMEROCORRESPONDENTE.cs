/*
 * Holds one number range per IDEMP and IDBANCO pair, as NUMEROINICIO to NUMEROFIM with a nullable
 * NUMEROATUAL, and references the EMPRESA and BANCO types.
 */
namespace CamadaDados
{
    using System;
    
    public partial class DUPCNABNUMEROCORRESPONDENTE
    {
        public int IDNUMEROCORRESPONDENTE { get; set; }
        public int IDEMP { get; set; }
        public int IDBANCO { get; set; }
        /// <summary>
        /// Long fields hold values beyond int's 2,147,483,647. The class itself sets no relation
        /// among the start, end and current numbers.
        /// </summary>
        public long NUMEROINICIO { get; set; }
        public long NUMEROFIM { get; set; }
        public Nullable<long> NUMEROATUAL { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual BANCO BANCO { get; set; }
    }
}
