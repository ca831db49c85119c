/*
 * Holds one NOTAITEM line of a NOTA, carrying IDEMP, IDNOTA and IDSEQITEM, a required IDPROD and
 * IDEDICAO, and a long run of tax fields. Most tax groups pair integer ID...ALIQ and ID...BASE
 * columns with nullable decimal BASE, ALIQ and VALOR amounts. VALORBRUTO, VALORFINANCEIRO and
 * VALORLIQUIDO close the class as non-nullable decimals. The NOTACOMPRAITEM collection links this
 * line to NOTACOMPRAITEM records.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class NOTAITEM
    {
        /// <summary>
        /// Starts NOTACOMPRAITEM empty so links can be added at once; NOTACOMPRAITEM keeps a
        /// NOTAITEM collection of its own.
        /// </summary>
        public NOTAITEM()
        {
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
        }
    
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        /// <summary>
        /// IDPROD and IDEDICAO are plain ints, unlike their nullable counterparts on
        /// NOTACOMPRAITEM, so a new NOTAITEM holds zero in both until assigned.
        /// </summary>
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDNAT { get; set; }
        public Nullable<decimal> PRECOUNITARIOINICIAL { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORCLICHE { get; set; }
        /// <summary>
        /// Each ID...ALIQ and ID...BASE int sits beside decimals of the same group, for example
        /// IDPISALIQ and IDPISBASE next to ALIQPIS and VALORPIS, while BASEPIS itself appears much
        /// further down.
        /// </summary>
        public Nullable<int> IDPISALIQ { get; set; }
        public Nullable<int> IDPISBASE { get; set; }
        public Nullable<decimal> ALIQPIS { get; set; }
        public Nullable<decimal> VALORPIS { get; set; }
        public Nullable<int> IDCOFINSALIQ { get; set; }
        public Nullable<int> IDCOFINSBASE { get; set; }
        public Nullable<decimal> ALIQCOFINS { get; set; }
        public Nullable<decimal> VALORCOFINS { get; set; }
        public Nullable<int> IDIPIALIQ { get; set; }
        public Nullable<int> IDIPIBASE { get; set; }
        public Nullable<decimal> BASEIPI { get; set; }
        public Nullable<decimal> ALIQIPI { get; set; }
        public Nullable<decimal> VALORIPI { get; set; }
        public Nullable<int> IDICMSALIQ { get; set; }
        public Nullable<int> IDICMSBASE { get; set; }
        public Nullable<decimal> BASEICMS { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public Nullable<decimal> VALORICMS { get; set; }
        public Nullable<int> IDISSALIQ { get; set; }
        public Nullable<int> IDISSBASE { get; set; }
        public Nullable<decimal> BASEISS { get; set; }
        public Nullable<decimal> ALIQISS { get; set; }
        public Nullable<decimal> VALORISS { get; set; }
        /// <summary>
        /// The IRRF ID pair is followed first by the ISSRF decimals and only then by BASEIRRF,
        /// ALIQIRRF and VALORIRRF, so group boundaries can't be read from field order alone.
        /// </summary>
        public Nullable<int> IDIRRFALIQ { get; set; }
        public Nullable<int> IDIRRFBASE { get; set; }
        public Nullable<decimal> BASEISSRF { get; set; }
        public Nullable<decimal> ALIQISSRF { get; set; }
        public Nullable<decimal> VALORISSRF { get; set; }
        public Nullable<decimal> BASEIRRF { get; set; }
        public Nullable<decimal> ALIQIRRF { get; set; }
        public Nullable<decimal> VALORIRRF { get; set; }
        public Nullable<decimal> VALORICMSFRETE { get; set; }
        public Nullable<decimal> VALORPISFRETE { get; set; }
        public Nullable<decimal> VALORCOFINSFRETE { get; set; }
        /// <summary>
        /// These four fields, and ALIQFCP and VALORFCP after them, have no ID columns; their values
        /// are stored directly.
        /// </summary>
        public Nullable<decimal> ALIQINTERNAICMSDESTINO { get; set; }
        public Nullable<decimal> ALIQPARTICMSDESTINO { get; set; }
        public Nullable<decimal> VALORPARTICMSORIGEM { get; set; }
        public Nullable<decimal> VALORPARTICMSDESTINO { get; set; }
        public Nullable<decimal> ALIQFCP { get; set; }
        public Nullable<decimal> VALORFCP { get; set; }
        public Nullable<decimal> BASEPIS { get; set; }
        public Nullable<decimal> BASECOFINS { get; set; }
        /// <summary>
        /// MODBASEST is a nullable int code that sits among the ST decimals, and nothing in this
        /// class limits its range.
        /// </summary>
        public Nullable<int> MODBASEST { get; set; }
        public Nullable<decimal> ALIQMVAST { get; set; }
        public Nullable<decimal> BASEICMSST { get; set; }
        public Nullable<decimal> ALIQICMSST { get; set; }
        public Nullable<decimal> VALORICMSST { get; set; }
        public Nullable<decimal> ALIQST { get; set; }
        public Nullable<decimal> BASEICMSSTRET { get; set; }
        public Nullable<decimal> VALORICMSSTRET { get; set; }
        public Nullable<decimal> BASEFCPSTRET { get; set; }
        public Nullable<decimal> ALIQFCPSTRET { get; set; }
        public Nullable<decimal> VALORFCPSTRET { get; set; }
        public Nullable<decimal> ALIQREDBASEICMSEFET { get; set; }
        public Nullable<decimal> BASEICMSEFET { get; set; }
        public Nullable<decimal> ALIQICMSEFET { get; set; }
        public Nullable<decimal> VALORICMSEFET { get; set; }
        /// <summary>
        /// CFOP is a string, as on NOTACOMPRAITEM, but CST and CSTIPI are strings here where
        /// NOTACOMPRAITEM uses nullable ints.
        /// </summary>
        public string CFOP { get; set; }
        public string CST { get; set; }
        public Nullable<decimal> ALIQPISRF { get; set; }
        public Nullable<decimal> VALORPISRF { get; set; }
        public Nullable<decimal> ALIQCOFINSRF { get; set; }
        public Nullable<decimal> VALORCOFINSRF { get; set; }
        public Nullable<decimal> ALIQCSLLRF { get; set; }
        public Nullable<decimal> VALORCSLLRF { get; set; }
        public string CSTIPI { get; set; }
        public string CODENQUADRAMENTOIPI { get; set; }
        /// <summary>
        /// VALORDESCONTOSUFRAMA is non-nullable, unlike VALORDESCONTO, so it reads zero rather than
        /// null when unset.
        /// </summary>
        public decimal VALORDESCONTOSUFRAMA { get; set; }
        public Nullable<decimal> REDUCAOBASEICMS { get; set; }
        /// <summary>
        /// These three totals default to zero and are never null, whereas NOTA stores its totals as
        /// nullable decimals, so summing item totals into a header never meets null on the item
        /// side.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORFINANCEIRO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
    
        /// <summary>
        /// EDICAO, PRODUTO and NOTA start null, since the constructor creates only the collection.
        /// </summary>
        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
        public virtual NOTA NOTA { get; set; }
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
    }
}
