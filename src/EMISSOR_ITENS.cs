/*
 * Holds one item row of a movement, joined to the other EMISSOR_ rows by IDMOV and numbered by
 * nItem. The properties do no checking, so nothing here ties qCom and vUnCom to vProd.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_ITENS
    {
        public int nItem { get; set; }
        public string cProd { get; set; }
        public string CLICHE { get; set; }
        /// <summary>
        /// Held as a nullable int, so leading zeros are lost and values above 2147483647 do not
        /// fit.
        /// </summary>
        public Nullable<int> cEAN { get; set; }
        public string xProd { get; set; }
        public string NCM { get; set; }
        public string CEST { get; set; }
        public Nullable<int> NVE { get; set; }
        public Nullable<int> EXTIPI { get; set; }
        public string CFOP { get; set; }
        public string uCom { get; set; }
        public Nullable<decimal> qCom { get; set; }
        public Nullable<decimal> vUnCom { get; set; }
        public Nullable<decimal> vProd { get; set; }
        /// <summary>
        /// Same nullable int storage as cEAN, with the same limits.
        /// </summary>
        public Nullable<int> cEANTrib { get; set; }
        public string uTrib { get; set; }
        public Nullable<decimal> qTrib { get; set; }
        public Nullable<decimal> vUnTrib { get; set; }
        public Nullable<decimal> vFrete { get; set; }
        public Nullable<decimal> vSeg { get; set; }
        public Nullable<decimal> vDesc { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        /// <summary>
        /// Plain decimal, so it reads as 0 rather than null when unset.
        /// </summary>
        public decimal InsentivosSuframa { get; set; }
        public Nullable<decimal> VALOROUTROSDESCONTOS { get; set; }
        public Nullable<decimal> vOutro { get; set; }
        public Nullable<decimal> VALOROUTRASDESPESAS { get; set; }
        /// <summary>
        /// Plain int, defaulting to 0.
        /// </summary>
        public int indTot { get; set; }
        public Nullable<decimal> vTotTrib { get; set; }
        public int IDMOV { get; set; }
    }
}
