/*
 * Plain settable data holder with no calculation: every base, rate and value property is stored
 * exactly as assigned, so nothing here keeps a value consistent with its base and rate. Most
 * properties are nullable and read null until set.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_PedidoItem
    {
        /// <summary>
        /// IDEMP, IDPED, IDSEQITEM, IDPROD and IDEDICAO are plain int, so an unset object reports 0
        /// for each rather than null.
        /// </summary>
        public int IDEMP { get; set; }

        public int IDPED { get; set; }

        public int IDSEQITEM { get; set; }

        public int IDPROD { get; set; }

        public int IDEDICAO { get; set; }

        public int? VOLUME { get; set; }

        public decimal? PRECOUNITARIOINICIAL { get; set; }

        public decimal? PRECOUNITARIO { get; set; }

        public decimal? QUANTIDADE { get; set; }

        public decimal? QUANTPRODUZIDA { get; set; }

        /// <summary>
        /// QUANTFATURARESTOQUE has no flat counterpart in RL_PedidoItem, unlike the quantities
        /// around it.
        /// </summary>
        public decimal? QUANTFATURARESTOQUE { get; set; }

        public decimal? QUANTIDADEAFATURAR { get; set; }

        public string CODSTATUSPROD { get; set; }

        public decimal? VALORDESCONTO { get; set; }

        public decimal? VALORFRETE { get; set; }

        public decimal? VALORCLICHE { get; set; }

        public int? IDLIBERARDESIGN { get; set; }

        public DateTime? DATALIBERADESIGN { get; set; }

        public DateTime? DATALIBERAPRODUCAO { get; set; }


        /// <summary>
        /// IDNAT is plain int beside nullable neighbours, so an unset item reports 0 for it.
        /// </summary>
        public int IDNAT { get; set; }

        public decimal? BASEPISCOFINS { get; set; }

        public decimal? ALIQPIS { get; set; }

        public decimal? VALORPIS { get; set; }

        public decimal? ALIQCOFINS { get; set; }

        public decimal? VALORCOFINS { get; set; }

        public decimal? BASEIPI { get; set; }

        public decimal? ALIQIPI { get; set; }

        public decimal? VALORIPI { get; set; }

        public decimal? BASEICMS { get; set; }

        public decimal? ALIQICMS { get; set; }

        public decimal? VALORICMS { get; set; }

        /// <summary>
        /// MODBASEST is a nullable int, so any integer is accepted; no set of allowed values is
        /// defined here.
        /// </summary>
        public int? MODBASEST { get; set; }

        public decimal? ALIQMVAST { get; set; }

        public decimal? BASEICMSST { get; set; }

        public decimal? ALIQICMSST { get; set; }

        public decimal? VALORICMSST { get; set; }

        public decimal? BASEISS { get; set; }

        public decimal? ALIQISS { get; set; }

        public decimal? VALORISS { get; set; }

        public decimal? BASEISSRF { get; set; }

        public decimal? ALIQISSRF { get; set; }

        public decimal? VALORISSRF { get; set; }

        public decimal? BASEIRRF { get; set; }

        public decimal? ALIQIRRF { get; set; }

        public decimal? VALORIRRF { get; set; }

        /// <summary>
        /// The three FRETE values are separate nullable fields; nothing here adds them into the
        /// item's ICMS, PIS or COFINS values.
        /// </summary>
        public decimal? VALORICMSFRETE { get; set; }

        public decimal? VALORPISFRETE { get; set; }

        public decimal? VALORCOFINSFRETE { get; set; }

        public decimal? ALIQINTERNAICMSDESTINO { get; set; }

        public decimal? ALIQPARTICMSDESTINO { get; set; }

        public decimal? VALORPARTICMSORIGEM { get; set; }

        public decimal? VALORPARTICMSDESTINO { get; set; }

        public decimal? ALIQFCP { get; set; }

        public decimal? VALORFCP { get; set; }

        /// <summary>
        /// Not nullable: an unset object reads false here, while ISBALCAO on BD_ProdClasse is bool?
        /// and can be null.
        /// </summary>
        public bool ISBALCAO { get; set; }

        public decimal? ALIQST { get; set; }
        
        public decimal? BASEICMSSTRET { get; set; }
        
        public decimal? VALORICMSSTRET { get; set; }
        
        public decimal? BASEFCPSTRET { get; set; }
        
        public decimal? ALIQFCPSTRET { get; set; }
        
        public decimal? VALORFCPSTRET { get; set; }
        
        public decimal? ALIQREDBASEICMSEFET { get; set; }
        
        public decimal? BASEICMSEFET { get; set; }
        
        public decimal? ALIQICMSEFET { get; set; }
        
        public decimal? VALORICMSEFET { get; set; }

        /// <summary>
        /// CFOP and CST are held as strings, so leading zeros survive and no length or format is
        /// checked.
        /// </summary>
        public string CFOP { get; set; }

        public string CST { get; set; }

        public decimal? ALIQPISRF {get;set;}
         
        public decimal? VALORPISRF {get;set;}
        
        public decimal? ALIQCOFINSRF { get; set; }
       
        public decimal? VALORCOFINSRF { get; set; }
        
        public decimal? ALIQCSLLRF { get; set; }
        
        public decimal? VALORCSLLRF { get; set; }

        public decimal? REDUCAOBASEICMS { get; set; }

        /// <summary>
        /// VALORBRUTO, VALORFINANCEIRO and VALORLIQUIDO are plain decimal, reading 0 when unset,
        /// and RL_PedidoItem does not mirror them, so read them through its BD_PedidoItem property.
        /// </summary>
        public decimal VALORBRUTO { get; set; }

        public decimal VALORFINANCEIRO { get; set; }

        public decimal VALORLIQUIDO { get; set; }

    }
}
