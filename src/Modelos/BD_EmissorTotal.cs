/*
 * Collects totals for one IDMOV as independent properties; nothing here sums other values or
 * checks that vNF matches its parts.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorTotal
    {

        public string CSTICMS { get; set; }

        public decimal? vBC { get; set; }

        public decimal? vICMS { get; set; }

        /// <summary>
        /// vICMSDeson, vFCPST, vFCPSTRet, vFCP, vSeg, vII and vIPIDevol are non-nullable, so an
        /// unset one reads 0 while an unset nullable total reads null; readers must handle both.
        /// </summary>
        public decimal vICMSDeson { get; set; }

        public decimal? vFCPUFDest { get; set; }

        public decimal? vICMSUFDest { get; set; }

        public decimal? vICMSUFRemet { get; set; }

        public decimal? vBCST { get; set; }

        public decimal? vST { get; set; }

        public decimal vFCPST { get; set; }

        public decimal vFCPSTRet { get; set; }

        public decimal vFCP { get; set; }

        public decimal? vProd { get; set; }

        public decimal? vFrete { get; set; }

        public decimal? vDesc { get; set; }

        public decimal vSeg { get; set; }

        public decimal vII { get; set; }

        public decimal? vIPI { get; set; }

        public decimal vIPIDevol { get; set; }

        public decimal? vPIS { get; set; }

        public decimal? vCOFINS { get; set; }

        public decimal? vOutro { get; set; }

        /// <summary>
        /// Stored as supplied, not derived from vProd, vFrete, vDesc or the other totals.
        /// </summary>
        public decimal? vNF { get; set; }

        public decimal? vTotTrib { get; set; }

        public int IDMOV { get; set; }
    }
}
