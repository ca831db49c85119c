/*
 * Carries one item's ICMS figures as settable properties with no logic. Most amounts and rates are
 * nullable decimals, so an absent value stays null rather than 0. A few fields are non-nullable
 * and read 0 until assigned.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICMS tax data for one item, identified by IDMOV plus NSEQITMMOV.
    /// </summary>
    public class BD_EmissorICMS
    {
        /// <summary>
        /// orig is short?, so it holds null or a whole number from -32768 to 32767.
        /// </summary>
        public short? orig { get; set; }
        public string CST { get; set; }
        public int? modBC { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pICMS { get; set; }
        public decimal? vICMS { get; set; }
        public decimal? pRedBC { get; set; }
        public decimal? vBCFCP { get; set; }
        public decimal? pFCP { get; set; }
        public decimal? vFCP { get; set; }
        public decimal? pMVAST { get; set; }
        /// <summary>
        /// pRedBCST is a non-nullable int, unlike the decimal? pRedBC, so it holds whole numbers
        /// only and reads 0 when unset.
        /// </summary>
        public int pRedBCST { get; set; }
        public decimal? vBCST { get; set; }
        public decimal? pICMSST { get; set; }
        public decimal? vICMSST { get; set; }
        public decimal? vBCFCPST { get; set; }
        public decimal? pFCPST { get; set; }
        public decimal? vFCPST { get; set; }
        public int? modBCST { get; set; }
        /// <summary>
        /// motDesICMS and vICMSDeson are non-nullable ints, so an unset value reads 0 and a
        /// fractional amount cannot be stored.
        /// </summary>
        public int motDesICMS { get; set; }
        public int vICMSDeson { get; set; }
        /// <summary>
        /// vICMSOp, pDif and vICMSDif are int?, null when absent and otherwise whole numbers only,
        /// so a value such as 12.5 has to become 12 or 13 before it fits.
        /// </summary>
        public int? vICMSOp { get; set; }
        public int? pDif { get; set; }
        public int? vICMSDif { get; set; }
        public decimal? pST { get; set; }
        public decimal? vBCSTRet { get; set; }
        public decimal? vICMSSTRet { get; set; }
        /// <summary>
        /// vICMSSubstituto is a non-nullable decimal that reads 0m when unset, so an absent value
        /// and a real zero look the same.
        /// </summary>
        public decimal vICMSSubstituto { get; set; }
        public decimal? vBCFCPSTRet { get; set; }
        public decimal? pFCPSTRet { get; set; }
        public decimal? vFCPSTRet { get; set; }
        public decimal? pRedBCEfet { get; set; }
        public decimal? vBCEfet { get; set; }
        public decimal? pICMSEfet { get; set; }
        public decimal? vICMSEfet { get; set; }
        public decimal? pBCOp { get; set; }
        /// <summary>
        /// UFST is typed decimal?, not string, so it can only hold a number or null.
        /// </summary>
        public decimal? UFST { get; set; }
        /// <summary>
        /// tagUFDest is a non-nullable int that reads 0 until assigned.
        /// </summary>
        public int tagUFDest { get; set; }
        public decimal? vBCUFDest { get; set; }
        public decimal? vBCFCPUFDest { get; set; }
        public decimal? pFCPUFDest { get; set; }
        public decimal? pICMSUFDest { get; set; }
        public decimal? pICMSInter { get; set; }
        public decimal? pICMSInterPart { get; set; }
        public decimal? vFCPUFDest { get; set; }
        public decimal? vICMSUFDest { get; set; }
        public decimal? vICMSUFRemet { get; set; }
        public decimal? vBCSTDest { get; set; }
        public decimal? vICMSSTDest { get; set; }
        public string TIPOICMS { get; set; }
        public decimal? pCredSN { get; set; }
        public decimal? vCredICMSSN { get; set; }
        /// <summary>
        /// Neither part of the item key is nullable, so an instance whose keys are never assigned
        /// carries 0 in both.
        /// </summary>
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
    }
}
