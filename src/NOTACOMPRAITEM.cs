/*
 * Holds one NOTACOMPRAITEM line keyed by IDEMP, IDNOTACOMPRA and IDSEQITEM, with a NOTACOMPRA
 * back-reference. Price and quantity each come in two forms, one with a SEFAZ suffix and one with
 * a CONVERTIDA suffix, stored next to MULTIPLOCONVERSAO and UNIDADECOMERCIAL. Each tax group is
 * kept as BASE, ALIQ and VALOR fields. The line can point at a PRODUTO, a PRODUTOSIMPLES or
 * neither, and it links to NOTAITEM records through a collection.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class NOTACOMPRAITEM
    {
        /// <summary>
        /// Starts the NOTAITEM collection empty; NOTAITEM in turn holds a NOTACOMPRAITEM
        /// collection, so each type keeps a collection of the other.
        /// </summary>
        public NOTACOMPRAITEM()
        {
            this.NOTAITEM = new HashSet<NOTAITEM>();
        }
    
        public int IDEMP { get; set; }
        public int IDNOTACOMPRA { get; set; }
        public int IDSEQITEM { get; set; }
        /// <summary>
        /// IDPROD and IDPRODSIMPLES are both nullable, and nothing in this class requires either
        /// one to be set.
        /// </summary>
        public Nullable<int> IDPROD { get; set; }
        public Nullable<int> IDPRODSIMPLES { get; set; }
        public Nullable<int> IDNATFIN { get; set; }
        public string CODPRODSEFAZ { get; set; }
        public string NOMEPRODUTOSEFAZ { get; set; }
        public string CFOP { get; set; }
        public string NCM { get; set; }
        /// <summary>
        /// Every price, quantity and money field from here down is a nullable decimal, so a missing
        /// value stays null instead of zero; arithmetic over them has to handle null.
        /// </summary>
        public Nullable<decimal> PRECOUNITARIOSEFAZ { get; set; }
        public Nullable<decimal> PRECOUNITARIOCONVERTIDA { get; set; }
        public Nullable<decimal> QUANTIDADESEFAZ { get; set; }
        public Nullable<decimal> QUANTIDADECONVERTIDA { get; set; }
        public string UNIDADECOMERCIAL { get; set; }
        public Nullable<decimal> MULTIPLOCONVERSAO { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORSEGURO { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<decimal> VALOROUTROS { get; set; }
        /// <summary>
        /// CST codes are nullable ints here, while NOTAITEM stores CST and CSTIPI as strings, so
        /// copying between the two types needs a conversion.
        /// </summary>
        public Nullable<int> CSTPIS { get; set; }
        public Nullable<decimal> BASEPIS { get; set; }
        public Nullable<decimal> ALIQPIS { get; set; }
        public Nullable<decimal> VALORPIS { get; set; }
        public Nullable<int> CSTCOFINS { get; set; }
        public Nullable<decimal> BASECOFINS { get; set; }
        public Nullable<decimal> ALIQCOFINS { get; set; }
        public Nullable<decimal> VALORCOFINS { get; set; }
        public Nullable<int> CSTIPI { get; set; }
        public Nullable<decimal> BASEIPI { get; set; }
        public Nullable<decimal> ALIQIPI { get; set; }
        public Nullable<decimal> VALORIPI { get; set; }
        public Nullable<int> CSTICMS { get; set; }
        public Nullable<decimal> BASEICMS { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public Nullable<decimal> VALORICMS { get; set; }
        public Nullable<decimal> BASEISS { get; set; }
        public Nullable<decimal> ALIQISS { get; set; }
        public Nullable<decimal> VALORISS { get; set; }
        /// <summary>
        /// VALORCTRC stands alone, with no BASE or ALIQ partner, unlike the groups around it.
        /// </summary>
        public Nullable<decimal> VALORCTRC { get; set; }
        public Nullable<decimal> BASEISSRF { get; set; }
        public Nullable<decimal> ALIQISSRF { get; set; }
        public Nullable<decimal> VALORISSRF { get; set; }
        public Nullable<decimal> BASEICMSST { get; set; }
        public Nullable<decimal> ALIQICMSST { get; set; }
        public Nullable<decimal> VALORICMSST { get; set; }
        public Nullable<decimal> BASEFCP { get; set; }
        public Nullable<decimal> ALIQFCP { get; set; }
        public Nullable<decimal> VALORFCP { get; set; }
        public Nullable<decimal> BASEFCPST { get; set; }
        public Nullable<decimal> ALIQFCPST { get; set; }
        public Nullable<decimal> VALORFCPST { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual NATUREZAFINANCEIRA NATUREZAFINANCEIRA { get; set; }
        public virtual NOTACOMPRA NOTACOMPRA { get; set; }
        /// <summary>
        /// PRODUTO and PRODUTOSIMPLES are separate references, and both start null because the
        /// constructor sets only the collection.
        /// </summary>
        public virtual PRODUTO PRODUTO { get; set; }
        public virtual PRODUTOSIMPLES PRODUTOSIMPLES { get; set; }
        public virtual ICollection<NOTAITEM> NOTAITEM { get; set; }
    }
}
