/*
 * Holds one line item: product codes and text, quantities and unit values for two unit sets, extra
 * charges, discounts and its IDMOV. Every member is an auto-property, so nothing is computed or
 * checked here.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorItem
    {

        public int nItem { get; set; }

        public string cProd { get; set; }

        public string CLICHE { get; set; }

        public int? cEAN { get; set; }

        public string xProd { get; set; }

        public string NCM { get; set; }

        public string CEST { get; set; }

        public int? NVE { get; set; }

        public int? EXTIPI { get; set; }

        public string CFOP { get; set; }

        public string uCom { get; set; }

        public decimal? qCom { get; set; }

        public decimal? vUnCom { get; set; }

        public decimal? vProd { get; set; }

        public int? cEANTrib { get; set; }

        public string uTrib { get; set; }

        public decimal? qTrib { get; set; }

        public decimal? vUnTrib { get; set; }

        public decimal? vFrete { get; set; }

        public decimal? vSeg { get; set; }

        public decimal? vDesc { get; set; }

        /// <summary>
        /// vDesc and VALORDESCONTO are stored independently; the class does not keep them in step.
        /// </summary>
        public decimal? VALORDESCONTO { get; set; }

        /// <summary>
        /// Unlike the nullable amounts around it, this decimal is not nullable, so an instance that
        /// never sets it reads 0 rather than null.
        /// </summary>
        public decimal InsentivosSuframa { get; set; }

        public decimal? VALOROUTROSDESCONTOS { get; set; }

        public decimal? vOutro { get; set; }

        public decimal? VALOROUTRASDESPESAS { get; set; }

        /// <summary>
        /// A plain int, so it reads 0 until assigned.
        /// </summary>
        public int indTot { get; set; }

        public decimal? vTotTrib { get; set; }

        public int IDMOV { get; set; }

    }
}
