/*
 * Joins a nota item with its edition, product and status records into one read-only view. Callers
 * assign BD_NotaItem, BD_Edicao, BD_Produto and BD_StatusProdItem independently. Nothing here
 * fetches them or checks that they match the codes on the item. Each getter falls back to a new,
 * uncached instance when its object is unset, so reads never fail on a missing object, but writes
 * through such a getter are lost. The item's fields are republished one by one, with IDNOTA
 * renamed IDPED, and a few descriptive fields are pulled from the related records.
 */
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class RL_NotaItem
    {
        /// <summary>
        /// Its members are named after the three related-record types this class holds alongside
        /// the item.
        /// </summary>
        public enum TABELAS
        {
            BD_Edicao,
            BD_Produto,
            BD_StatusProdItem,
        }

        /// <summary>
        /// Stays null until assigned. While it is null, the getter below substitutes a fresh
        /// BD_Edicao on every read.
        /// </summary>
        private BD_Edicao bD_Edicao;
        public BD_Edicao BD_Edicao
        {
            get
            {
                if (bD_Edicao == null)
                {
                    return new BD_Edicao();
                }

                return bD_Edicao;
            }
            set
            {
                bD_Edicao = value;
            }

        }
        /// <summary>
        /// The edition name comes from DESCRICAO. With no edition assigned, it is whatever a new
        /// BD_Edicao holds.
        /// </summary>
        public string NOMEEDICAO
        {
            get
            {
                return this.BD_Edicao.DESCRICAO;
            }
        }
        /// <summary>
        /// Returned as a plain int, so no null is possible here even when no edition was assigned.
        /// </summary>
        public int CODARQUIVOEDICAO
        {
            get
            {
                return this.BD_Edicao.CODARQUIVO;
            }
        }

        /// <summary>
        /// Backing field for the product. Its getter uses the same non-caching fallback as the
        /// edition.
        /// </summary>
        private BD_Produto bD_Produto;
        public BD_Produto BD_Produto
        {
            get
            {
                if (bD_Produto == null)
                {
                    return new BD_Produto();
                }

                return bD_Produto;
            }
            set
            {
                bD_Produto = value;
            }
        }
        /// <summary>
        /// The product's display name is read from its NOMEFANTASIA field.
        /// </summary>
        public string NOMEPRODUTO
        {
            get
            {
                return this.BD_Produto.NOMEFANTASIA;
            }
        }
        /// <summary>
        /// CODFORMAFISCAL, CODUND and IDSUBCATEGORIA are passed through from the product unchanged.
        /// </summary>
        public string CODFORMAFISCAL
        {
            get
            {
                return this.BD_Produto.CODFORMAFISCAL;
            }
        }
        public string CODUND
        {
            get
            {
                return this.BD_Produto.CODUND;
            }
        }
        public int? IDSUBCATEGORIA
        {
            get
            {
                return this.BD_Produto.IDSUBCATEGORIA;
            }
        }

        /// <summary>
        /// Unlike the other pass-throughs, a null PESOLIQUIDO on the product becomes 0 via
        /// GetValueOrDefault. For example, null gives 0m and 2.5 gives 2.5, so callers summing
        /// weights over items never see null.
        /// </summary>
        public decimal PESOLIQUIDO
        {
            get
            {
                return this.BD_Produto.PESOLIQUIDO.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Status record for the item. It is assigned separately from CODSTATUSPROD, which lives on
        /// BD_NotaItem.
        /// </summary>
        private BD_StatusProdItem bD_StatusProdItem;
        public BD_StatusProdItem BD_StatusProdItem
        {
            get
            {
                if (bD_StatusProdItem == null)
                {
                    return new BD_StatusProdItem();
                }

                return bD_StatusProdItem;
            }
            set
            {
                bD_StatusProdItem = value;
            }
        }
        /// <summary>
        /// The status text is DESCRICAOAUX of whatever status object was assigned, even if that
        /// object's code differs from CODSTATUSPROD.
        /// </summary>
        public string DESCSTATUSPROD
        {
            get
            {
                return this.BD_StatusProdItem.DESCRICAOAUX;
            }
        }

        /// <summary>
        /// The item row itself. Every property from IDEMP down to VALORLIQUIDO reads through this
        /// getter, so with no item assigned each read constructs its own new BD_NotaItem.
        /// </summary>
        private BD_NotaItem bD_NotaItem;
        public BD_NotaItem BD_NotaItem
        {
            get
            {
                if (bD_NotaItem == null)
                {
                    // A fresh BD_NotaItem has its non-nullable ids and amounts at 0, and its
                    // nullable figures and strings at null, because it declares no constructor or
                    // initializers.
                    return new BD_NotaItem();
                }

                return bD_NotaItem;
            }
            set
            {
                bD_NotaItem = value;
            }
        }
        public int IDEMP
        {
            get
            {
                return this.BD_NotaItem.IDEMP;
            }
        }
        /// <summary>
        /// Exposes the item's IDNOTA under the name IDPED. BD_NotaItem has no property of its own
        /// called IDPED.
        /// </summary>
        public int IDPED
        {
            get
            {
                return this.BD_NotaItem.IDNOTA;
            }
        }
        public int IDSEQITEM
        {
            get
            {
                return this.BD_NotaItem.IDSEQITEM;
            }
        }
        public int IDPROD
        {
            get
            {
                return this.BD_NotaItem.IDPROD;
            }
        }
        public int IDEDICAO
        {
            get
            {
                return this.BD_NotaItem.IDEDICAO;
            }
        }
        /// <summary>
        /// VOLUME stays nullable, unlike the ids above, so a missing count reads null.
        /// </summary>
        public int? VOLUME
        {
            get
            {
                return this.BD_NotaItem.VOLUME;
            }
        }
        /// <summary>
        /// Both unit prices are passed through as stored. Nothing here compares them or derives one
        /// from the other.
        /// </summary>
        public decimal? PRECOUNITARIOINICIAL
        {
            get
            {
                return this.BD_NotaItem.PRECOUNITARIOINICIAL;
            }
        }
        public decimal? PRECOUNITARIO
        {
            get
            {
                return this.BD_NotaItem.PRECOUNITARIO;
            }
        }
        /// <summary>
        /// QUANTIDADE, QUANTPRODUZIDA and QUANTIDADEAFATURAR are independent nullable values. No
        /// total or remaining quantity is calculated.
        /// </summary>
        public decimal? QUANTIDADE
        {
            get
            {
                return this.BD_NotaItem.QUANTIDADE;
            }
        }
        public decimal? QUANTPRODUZIDA
        {
            get
            {
                return this.BD_NotaItem.QUANTPRODUZIDA;
            }
        }
        public decimal? QUANTIDADEAFATURAR
        {
            get
            {
                return this.BD_NotaItem.QUANTIDADEAFATURAR;
            }
        }
        public decimal? VALORDESCONTO
        {
            get
            {
                return this.BD_NotaItem.VALORDESCONTO;
            }
        }
        public decimal? VALORFRETE
        {
            get
            {
                return this.BD_NotaItem.VALORFRETE;
            }
        }
        public decimal? VALORCLICHE
        {
            get
            {
                return this.BD_NotaItem.VALORCLICHE;
            }
        }
        /// <summary>
        /// The raw status code. Its description is DESCSTATUSPROD above, taken from the separately
        /// assigned status object.
        /// </summary>
        public string CODSTATUSPROD
        {
            get
            {
                return this.BD_NotaItem.CODSTATUSPROD;
            }
        }
        public int IDNAT
        {
            get
            {
                return this.BD_NotaItem.IDNAT;
            }
        }
        /// <summary>
        /// From here on, the tax figures follow BD_NotaItem's layout, mostly as base, rate and
        /// value. PIS and COFINS share the single base BASEPISCOFINS. ALIQPISRF, ALIQCOFINSRF and
        /// ALIQCSLLRF each come with a value but no base.
        /// </summary>
        public decimal? BASEPISCOFINS
        {
            get
            {
                return this.BD_NotaItem.BASEPISCOFINS;
            }
        }
        public decimal? ALIQPIS
        {
            get
            {
                return this.BD_NotaItem.ALIQPIS;
            }
        }
        public decimal? VALORPIS
        {
            get
            {
                return this.BD_NotaItem.VALORPIS;
            }
        }
        public decimal? ALIQCOFINS
        {
            get
            {
                return this.BD_NotaItem.ALIQCOFINS;
            }
        }
        public decimal? VALORCOFINS
        {
            get
            {
                return this.BD_NotaItem.VALORCOFINS;
            }
        }
        public decimal? BASEIPI
        {
            get
            {
                return this.BD_NotaItem.BASEIPI;
            }
        }
        public decimal? ALIQIPI
        {
            get
            {
                return this.BD_NotaItem.ALIQIPI;
            }
        }
        public decimal? VALORIPI
        {
            get
            {
                return this.BD_NotaItem.VALORIPI;
            }
        }
        public decimal? BASEICMS
        {
            get
            {
                return this.BD_NotaItem.BASEICMS;
            }
        }
        public decimal? ALIQICMS
        {
            get
            {
                return this.BD_NotaItem.ALIQICMS;
            }
        }
        public decimal? VALORICMS
        {
            get
            {
                return this.BD_NotaItem.VALORICMS;
            }
        }
        /// <summary>
        /// MODBASEST is an int code while the rest of this group is decimal. All of them are passed
        /// through, and no base is computed from them.
        /// </summary>
        public int? MODBASEST
        {
            get
            {
                return this.BD_NotaItem.MODBASEST;
            }
        }
        public decimal? ALIQMVAST
        {
            get
            {
                return this.BD_NotaItem.ALIQMVAST;
            }
        }
        public decimal? BASEICMSST
        {
            get
            {
                return this.BD_NotaItem.BASEICMSST;
            }
        }
        public decimal? ALIQICMSST
        {
            get
            {
                return this.BD_NotaItem.ALIQICMSST;
            }
        }
        public decimal? VALORICMSST
        {
            get
            {
                return this.BD_NotaItem.VALORICMSST;
            }
        }
        public decimal? BASEISS
        {
            get
            {
                return this.BD_NotaItem.BASEISS;
            }
        }
        public decimal? ALIQISS
        {
            get
            {
                return this.BD_NotaItem.ALIQISS;
            }
        }
        public decimal? VALORISS
        {
            get
            {
                return this.BD_NotaItem.VALORISS;
            }
        }
        /// <summary>
        /// ALIQST has no matching base or value on BD_NotaItem.
        /// </summary>
        public decimal? ALIQST
        {
            get
            {
                return this.BD_NotaItem.ALIQST;
            }
        }
        /// <summary>
        /// BASEICMSSTRET and VALORICMSSTRET come without a rate field, while the FCPSTRET group has
        /// base, rate and value.
        /// </summary>
        public decimal? BASEICMSSTRET
        {
            get
            {
                return this.BD_NotaItem.BASEICMSSTRET;
            }
        }
        public decimal? VALORICMSSTRET
        {
            get
            {
                return this.BD_NotaItem.VALORICMSSTRET;
            }
        }
        public decimal? BASEFCPSTRET
        {
            get
            {
                return this.BD_NotaItem.BASEFCPSTRET;
            }
        }
        public decimal? ALIQFCPSTRET
        {
            get
            {
                return this.BD_NotaItem.ALIQFCPSTRET;
            }
        }
        public decimal? VALORFCPSTRET
        {
            get
            {
                return this.BD_NotaItem.VALORFCPSTRET;
            }
        }
        /// <summary>
        /// ALIQREDBASEICMSEFET sits in front of the EFET base, rate and value. This class applies
        /// no reduction itself and only returns the stored numbers.
        /// </summary>
        public decimal? ALIQREDBASEICMSEFET
        {
            get
            {
                return this.BD_NotaItem.ALIQREDBASEICMSEFET;
            }
        }
        public decimal? BASEICMSEFET
        {
            get
            {
                return this.BD_NotaItem.BASEICMSEFET;
            }
        }
        public decimal? ALIQICMSEFET
        {
            get
            {
                return this.BD_NotaItem.ALIQICMSEFET;
            }
        }
        public decimal? VALORICMSEFET
        {
            get
            {
                return this.BD_NotaItem.VALORICMSEFET;
            }
        }
        /// <summary>
        /// CFOP and CST are strings, so codes keep any leading zeros exactly as stored.
        /// </summary>
        public string CFOP
        {
            get
            {
                return this.BD_NotaItem.CFOP;
            }
        }
        public string CST
        {
            get
            {
                return this.BD_NotaItem.CST;
            }
        }
        public decimal? BASEISSRF
        {
            get
            {
                return this.BD_NotaItem.BASEISSRF;
            }
        }
        public decimal? ALIQISSRF
        {
            get
            {
                return this.BD_NotaItem.ALIQISSRF;
            }
        }
        public decimal? VALORISSRF
        {
            get
            {
                return this.BD_NotaItem.VALORISSRF;
            }
        }
        public decimal? BASEIRRF
        {
            get
            {
                return this.BD_NotaItem.BASEIRRF;
            }
        }
        public decimal? ALIQIRRF
        {
            get
            {
                return this.BD_NotaItem.ALIQIRRF;
            }
        }
        public decimal? VALORIRRF
        {
            get
            {
                return this.BD_NotaItem.VALORIRRF;
            }
        }
        public decimal? ALIQPISRF
        {
            get
            {
                return this.BD_NotaItem.ALIQPISRF;
            }
        }
        public decimal? VALORPISRF
        {
            get
            {
                return this.BD_NotaItem.VALORPISRF;
            }
        }
        public decimal? ALIQCOFINSRF
        {
            get
            {
                return this.BD_NotaItem.ALIQCOFINSRF;
            }
        }
        public decimal? VALORCOFINSRF
        {
            get
            {
                return this.BD_NotaItem.VALORCOFINSRF;
            }
        }
        public decimal? ALIQCSLLRF
        {
            get
            {
                return this.BD_NotaItem.ALIQCSLLRF;
            }
        }
        public decimal? VALORCSLLRF
        {
            get
            {
                return this.BD_NotaItem.VALORCSLLRF;
            }
        }
        /// <summary>
        /// REDUCAOBASEICMS is kept apart from the ICMS group above and is not applied to BASEICMS
        /// here.
        /// </summary>
        public decimal? REDUCAOBASEICMS
        {
            get
            {
                return this.BD_NotaItem.REDUCAOBASEICMS;
            }
        }
        /// <summary>
        /// These three amounts are non-nullable on BD_NotaItem, so they read 0 rather than null
        /// when no item is assigned. None is recomputed from price, quantity, discount or taxes.
        /// </summary>
        public decimal VALORBRUTO
        {
            get
            {
                return this.BD_NotaItem.VALORBRUTO;
            }
        }
        public decimal VALORFINANCEIRO
        {
            get
            {
                return this.BD_NotaItem.VALORFINANCEIRO;
            }
        }
        public decimal VALORLIQUIDO
        {
            get
            {
                return this.BD_NotaItem.VALORLIQUIDO;
            }
        }
    }
}
