/*
 * Holds the ICMS fields for one item of a movement as a partial class of auto-properties with no
 * logic of its own. IDMOV and NSEQITMMOV at the end tie the row to its item, the same pair that
 * EMISSOR_IPI and EMISSOR_PIS carry. Most numeric fields are Nullable, so an absent value reads as
 * null rather than 0. A few are plain value types (pRedBCST, motDesICMS, vICMSDeson,
 * vICMSSubstituto, tagUFDest) and read as 0 when never set, so code cannot tell "unset" from zero
 * on those.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_ICMS
    {
        /// <summary>
        /// Stored as a nullable short, so it accepts null or whole values from -32768 to 32767.
        /// </summary>
        public Nullable<short> orig { get; set; }
        public string CST { get; set; }
        public Nullable<int> modBC { get; set; }
        public Nullable<decimal> vBC { get; set; }
        public Nullable<decimal> pICMS { get; set; }
        public Nullable<decimal> vICMS { get; set; }
        public Nullable<decimal> pRedBC { get; set; }
        public Nullable<decimal> vBCFCP { get; set; }
        public Nullable<decimal> pFCP { get; set; }
        public Nullable<decimal> vFCP { get; set; }
        public Nullable<decimal> pMVAST { get; set; }
        /// <summary>
        /// Plain int, unlike the nullable decimal pRedBC above, so it cannot hold a fractional
        /// value and defaults to 0.
        /// </summary>
        public int pRedBCST { get; set; }
        public Nullable<decimal> vBCST { get; set; }
        public Nullable<decimal> pICMSST { get; set; }
        public Nullable<decimal> vICMSST { get; set; }
        public Nullable<decimal> vBCFCPST { get; set; }
        public Nullable<decimal> pFCPST { get; set; }
        public Nullable<decimal> vFCPST { get; set; }
        public Nullable<int> modBCST { get; set; }
        public int motDesICMS { get; set; }
        public int vICMSDeson { get; set; }
        public Nullable<int> vICMSOp { get; set; }
        public Nullable<int> pDif { get; set; }
        public Nullable<int> vICMSDif { get; set; }
        public Nullable<decimal> pST { get; set; }
        public Nullable<decimal> vBCSTRet { get; set; }
        public Nullable<decimal> vICMSSTRet { get; set; }
        /// <summary>
        /// Plain decimal, so a row never carries null here; an unset value reads as 0.
        /// </summary>
        public decimal vICMSSubstituto { get; set; }
        public Nullable<decimal> vBCFCPSTRet { get; set; }
        public Nullable<decimal> pFCPSTRet { get; set; }
        public Nullable<decimal> vFCPSTRet { get; set; }
        public Nullable<decimal> pRedBCEfet { get; set; }
        public Nullable<decimal> vBCEfet { get; set; }
        public Nullable<decimal> pICMSEfet { get; set; }
        public Nullable<decimal> vICMSEfet { get; set; }
        public Nullable<decimal> pBCOp { get; set; }
        public Nullable<decimal> UFST { get; set; }
        public int tagUFDest { get; set; }
        public Nullable<decimal> vBCUFDest { get; set; }
        public Nullable<decimal> vBCFCPUFDest { get; set; }
        public Nullable<decimal> pFCPUFDest { get; set; }
        public Nullable<decimal> pICMSUFDest { get; set; }
        public Nullable<decimal> pICMSInter { get; set; }
        public Nullable<decimal> pICMSInterPart { get; set; }
        public Nullable<decimal> vFCPUFDest { get; set; }
        public Nullable<decimal> vICMSUFDest { get; set; }
        public Nullable<decimal> vICMSUFRemet { get; set; }
        public Nullable<decimal> vBCSTDest { get; set; }
        public Nullable<decimal> vICMSSTDest { get; set; }
        public string TIPOICMS { get; set; }
        public Nullable<decimal> pCredSN { get; set; }
        public Nullable<decimal> vCredICMSSN { get; set; }
        /// <summary>
        /// IDMOV appears on every EMISSOR_ class in this document except EMISSOR_NOTAREF, so it is
        /// the field to join on.
        /// </summary>
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
    }
}
