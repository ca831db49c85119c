/*
 * Combines one BD_PedidoItem with four related objects (BD_Edicao, BD_Produto, BD_StatusProdItem,
 * BD_ProdSubCategoria) and exposes their values as flat read-only properties. Each related object
 * sits in a private field behind a property whose getter returns a new empty instance when the
 * field is null. The flat properties therefore never dereference null at this level and report
 * that type's defaults instead. They hold no copies: each read goes through the matching getter,
 * so assigning a new related object changes every value drawn from it at once. Nothing here writes
 * back to the related objects.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class RL_PedidoItem
    {

        /// <summary>
        /// Left null until a setter assigns them; the public getters below substitute a fresh
        /// instance while they are null.
        /// </summary>
        private BD_Edicao bD_Edicao;
        private BD_Produto bD_Produto;
        private BD_StatusProdItem bD_StatusProdItem;
        private BD_ProdSubCategoria bD_ProdSubCategoria;

        public BD_Edicao BD_Edicao
        {
            // Each call with a null field builds a new BD_Edicao and does not store it, so changes
            // made to the returned object are lost; assign a full object through the setter
            // instead.
            get { if (bD_Edicao == null) return new BD_Edicao(); else return bD_Edicao; }
            set { bD_Edicao = value; }
        }

        /// <summary>
        /// Reads the edition through the getter, so with no edition set this is the DESCRICAO of a
        /// freshly constructed BD_Edicao.
        /// </summary>
        public string NOMEEDICAO
        {
            get
            {
                return this.BD_Edicao.DESCRICAO;
            }
        }

        /// <summary>
        /// Returns CODARQUIVO of the current edition, or that property's value on a new BD_Edicao
        /// when none is set.
        /// </summary>
        public int CODARQUIVOEDICAO
        {
            get
            {
                return this.BD_Edicao.CODARQUIVO;
            }
        }

        /// <summary>
        /// Same pattern as BD_Edicao: a null field yields a throwaway new BD_Produto, whose string
        /// and nullable properties are all null.
        /// </summary>
        public BD_Produto BD_Produto
        {
            get { if (bD_Produto == null) return new BD_Produto(); else return bD_Produto; }
            set { bD_Produto = value; }
        }

        /// <summary>
        /// Null when no product is set, because a new BD_Produto leaves NOMEFANTASIA unassigned.
        /// </summary>
        public string NOMEPRODUTO
        {
            get
            {
                return this.BD_Produto.NOMEFANTASIA;
            }
        }

        /// <summary>
        /// CODFORMAFISCAL and CODUND are passed through as strings and are null when no product is
        /// set.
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

        /// <summary>
        /// Taken from the product, not from BD_ProdSubCategoria; GetValueOrDefault turns a null
        /// IDSUBCATEGORIA into 0, so 0 means either no product or a product without one.
        /// </summary>
        public int IDSUBCATEGORIA
        {
            get
            {
                return this.BD_Produto.IDSUBCATEGORIA.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Flattens the nullable weight: a product with PESOLIQUIDO null, or no product at all,
        /// reports 0.
        /// </summary>
        public decimal PESOLIQUIDO
        {
            get
            {
                return this.BD_Produto.PESOLIQUIDO.GetValueOrDefault();
            }
        }

        public BD_StatusProdItem BD_StatusProdItem
        {
            // Same null-to-new-instance getter as the others; a new BD_StatusProdItem is returned
            // each time the field is null.
            get { if (bD_StatusProdItem == null) return new BD_StatusProdItem(); else return bD_StatusProdItem; }
            set { bD_StatusProdItem = value; }
        }

        /// <summary>
        /// Comes from DESCRICAOAUX of the status object, not from CODSTATUSPROD, so the two can
        /// disagree if the objects set do not match.
        /// </summary>
        public string DESCSTATUSPROD
        {
            get
            {
                return this.BD_StatusProdItem.DESCRICAOAUX;
            }
        }

        public BD_ProdSubCategoria BD_ProdSubCategoria
        {
            // A null field yields a new BD_ProdSubCategoria, whose ISBOBINA is false.
            get { if (bD_ProdSubCategoria == null) return new BD_ProdSubCategoria(); else return bD_ProdSubCategoria; }
            set { bD_ProdSubCategoria = value; }
        }

        /// <summary>
        /// False both for a subcategory marked false and when no subcategory object has been set.
        /// </summary>
        public bool ISBOBINA
        {
            get
            {
                return this.BD_ProdSubCategoria.ISBOBINA;
            }
        }

        /// <summary>
        /// The main item; declared after the related objects but follows the same
        /// null-to-new-instance rule.
        /// </summary>
        private BD_PedidoItem bD_PedidoItem;


        public BD_PedidoItem BD_PedidoItem
        {
            // With no item set, each pass-through below reads a fresh BD_PedidoItem: int and bool
            // properties give 0 or false, nullable ones give null.
            get { if (bD_PedidoItem == null) return new BD_PedidoItem(); else return bD_PedidoItem; }
            set { bD_PedidoItem = value; }
        }

        /// <summary>
        /// IDEMP through IDEDICAO are plain int here as on the item, so an empty wrapper reports 0
        /// rather than null.
        /// </summary>
        public int IDEMP
        {
            get
            {
                return this.BD_PedidoItem.IDEMP;
            }
        }

        public int IDPED
        {
            get
            {
                return this.BD_PedidoItem.IDPED;
            }
        }

        public int IDSEQITEM
        {
            get
            {
                return this.BD_PedidoItem.IDSEQITEM;
            }
        }

        /// <summary>
        /// IDPROD comes from the item, independent of the BD_Produto object, which this class never
        /// checks against it.
        /// </summary>
        public int IDPROD
        {
            get
            {
                return this.BD_PedidoItem.IDPROD;
            }
        }

        public int IDEDICAO
        {
            get
            {
                return this.BD_PedidoItem.IDEDICAO;
            }
        }

        /// <summary>
        /// Nullable values from here on are returned as is, without GetValueOrDefault, so callers
        /// must handle null.
        /// </summary>
        public int? VOLUME
        {
            get
            {
                return this.BD_PedidoItem.VOLUME;
            }
        }

        public decimal? PRECOUNITARIOINICIAL
        {
            get
            {
                return this.BD_PedidoItem.PRECOUNITARIOINICIAL;
            }
        }

        public decimal? PRECOUNITARIO
        {
            get
            {
                return this.BD_PedidoItem.PRECOUNITARIO;
            }
        }

        public decimal? QUANTIDADE
        {
            get
            {
                return this.BD_PedidoItem.QUANTIDADE;
            }
        }

        public decimal? QUANTPRODUZIDA
        {
            get
            {
                return this.BD_PedidoItem.QUANTPRODUZIDA;
            }
        }

        /// <summary>
        /// QUANTIDADEAFATURAR is mirrored, but the item's QUANTFATURARESTOQUE has no flat
        /// counterpart here.
        /// </summary>
        public decimal? QUANTIDADEAFATURAR
        {
            get
            {
                return this.BD_PedidoItem.QUANTIDADEAFATURAR;
            }
        }

        /// <summary>
        /// The raw status code string from the item; DESCSTATUSPROD above gives the description
        /// from the separate status object.
        /// </summary>
        public string CODSTATUSPROD
        {
            get
            {
                return this.BD_PedidoItem.CODSTATUSPROD;
            }
        }

        public decimal? VALORDESCONTO
        {
            get
            {
                return this.BD_PedidoItem.VALORDESCONTO;
            }
        }

        public decimal? VALORFRETE
        {
            get
            {
                return this.BD_PedidoItem.VALORFRETE;
            }
        }

        public decimal? VALORCLICHE
        {
            get
            {
                return this.BD_PedidoItem.VALORCLICHE;
            }
        }

        public int? IDLIBERARDESIGN
        {
            get
            {
                return this.BD_PedidoItem.IDLIBERARDESIGN;
            }
        }

        public DateTime? DATALIBERADESIGN
        {
            get
            {
                return this.BD_PedidoItem.DATALIBERADESIGN;
            }
        }

        public DateTime? DATALIBERAPRODUCAO
        {
            get
            {
                return this.BD_PedidoItem.DATALIBERAPRODUCAO;
            }
        }


        /// <summary>
        /// IDNAT is plain int on the item, so it reports 0 when no item is set.
        /// </summary>
        public int IDNAT
        {
            get
            {
                return this.BD_PedidoItem.IDNAT;
            }
        }

        /// <summary>
        /// The tax block below repeats each base, rate and value exactly; no amount is recomputed
        /// here.
        /// </summary>
        public decimal? BASEPISCOFINS
        {
            get
            {
                return this.BD_PedidoItem.BASEPISCOFINS;
            }
        }

        public decimal? ALIQPIS
        {
            get
            {
                return this.BD_PedidoItem.ALIQPIS;
            }
        }

        public decimal? VALORPIS
        {
            get
            {
                return this.BD_PedidoItem.VALORPIS;
            }
        }

        public decimal? ALIQCOFINS
        {
            get
            {
                return this.BD_PedidoItem.ALIQCOFINS;
            }
        }

        public decimal? VALORCOFINS
        {
            get
            {
                return this.BD_PedidoItem.VALORCOFINS;
            }
        }

        public decimal? BASEIPI
        {
            get
            {
                return this.BD_PedidoItem.BASEIPI;
            }
        }

        public decimal? ALIQIPI
        {
            get
            {
                return this.BD_PedidoItem.ALIQIPI;
            }
        }

        public decimal? VALORIPI
        {
            get
            {
                return this.BD_PedidoItem.VALORIPI;
            }
        }

        public decimal? BASEICMS
        {
            get
            {
                return this.BD_PedidoItem.BASEICMS;
            }
        }

        public decimal? ALIQICMS
        {
            get
            {
                return this.BD_PedidoItem.ALIQICMS;
            }
        }

        public decimal? VALORICMS
        {
            get
            {
                return this.BD_PedidoItem.VALORICMS;
            }
        }

        /// <summary>
        /// MODBASEST is returned as a nullable int with no mapping to names.
        /// </summary>
        public int? MODBASEST
        {
            get
            {
                return this.BD_PedidoItem.MODBASEST;
            }
        }

        public decimal? ALIQMVAST
        {
            get
            {
                return this.BD_PedidoItem.ALIQMVAST;
            }
        }

        public decimal? BASEICMSST
        {
            get
            {
                return this.BD_PedidoItem.BASEICMSST;
            }
        }

        public decimal? ALIQICMSST
        {
            get
            {
                return this.BD_PedidoItem.ALIQICMSST;
            }
        }

        public decimal? VALORICMSST
        {
            get
            {
                return this.BD_PedidoItem.VALORICMSST;
            }
        }

        public decimal? BASEISS
        {
            get
            {
                return this.BD_PedidoItem.BASEISS;
            }
        }

        public decimal? ALIQISS
        {
            get
            {
                return this.BD_PedidoItem.ALIQISS;
            }
        }

        public decimal? VALORISS
        {
            get
            {
                return this.BD_PedidoItem.VALORISS;
            }
        }

        public decimal? BASEISSRF
        {
            get
            {
                return this.BD_PedidoItem.BASEISSRF;
            }
        }

        public decimal? ALIQISSRF
        {
            get
            {
                return this.BD_PedidoItem.ALIQISSRF;
            }
        }

        public decimal? VALORISSRF
        {
            get
            {
                return this.BD_PedidoItem.VALORISSRF;
            }
        }

        public decimal? BASEIRRF
        {
            get
            {
                return this.BD_PedidoItem.BASEIRRF;
            }
        }

        public decimal? ALIQIRRF
        {
            get
            {
                return this.BD_PedidoItem.ALIQIRRF;
            }
        }

        public decimal? VALORIRRF
        {
            get
            {
                return this.BD_PedidoItem.VALORIRRF;
            }
        }

        /// <summary>
        /// The FRETE values are passed through separately and are not added into the tax values
        /// above.
        /// </summary>
        public decimal? VALORICMSFRETE
        {
            get
            {
                return this.BD_PedidoItem.VALORICMSFRETE;
            }
        }

        public decimal? VALORPISFRETE
        {
            get
            {
                return this.BD_PedidoItem.VALORPISFRETE;
            }
        }

        public decimal? VALORCOFINSFRETE
        {
            get
            {
                return this.BD_PedidoItem.VALORCOFINSFRETE;
            }
        }

        public decimal? ALIQINTERNAICMSDESTINO
        {
            get
            {
                return this.BD_PedidoItem.ALIQINTERNAICMSDESTINO;
            }
        }

        public decimal? ALIQPARTICMSDESTINO
        {
            get
            {
                return this.BD_PedidoItem.ALIQPARTICMSDESTINO;
            }
        }

        public decimal? VALORPARTICMSORIGEM
        {
            get
            {
                return this.BD_PedidoItem.VALORPARTICMSORIGEM;
            }
        }

        public decimal? VALORPARTICMSDESTINO
        {
            get
            {
                return this.BD_PedidoItem.VALORPARTICMSDESTINO;
            }
        }

        public decimal? ALIQFCP
        {
            get
            {
                return this.BD_PedidoItem.ALIQFCP;
            }
        }

        public decimal? VALORFCP
        {
            get
            {
                return this.BD_PedidoItem.VALORFCP;
            }
        }

        /// <summary>
        /// Plain bool pass-through: false when no item is set or the item's flag is false.
        /// </summary>
        public bool ISBALCAO
        {
            get
            {
                return this.BD_PedidoItem.ISBALCAO;
            }
        }

        public decimal? ALIQST
        {
            get
            {
                return this.BD_PedidoItem.ALIQST;
            }
        }

        /// <summary>
        /// The RET and EFET groups follow the same pass-through rule: null until the item carries a
        /// value.
        /// </summary>
        public decimal? BASEICMSSTRET
        {
            get
            {
                return this.BD_PedidoItem.BASEICMSSTRET;
            }
        }

        public decimal? VALORICMSSTRET
        {
            get
            {
                return this.BD_PedidoItem.VALORICMSSTRET;
            }
        }

        public decimal? BASEFCPSTRET
        {
            get
            {
                return this.BD_PedidoItem.BASEFCPSTRET;
            }
        }

        public decimal? ALIQFCPSTRET
        {
            get
            {
                return this.BD_PedidoItem.ALIQFCPSTRET;
            }
        }

        public decimal? VALORFCPSTRET
        {
            get
            {
                return this.BD_PedidoItem.VALORFCPSTRET;
            }
        }

        public decimal? ALIQREDBASEICMSEFET
        {
            get
            {
                return this.BD_PedidoItem.ALIQREDBASEICMSEFET;
            }
        }

        public decimal? BASEICMSEFET
        {
            get
            {
                return this.BD_PedidoItem.BASEICMSEFET;
            }
        }

        public decimal? ALIQICMSEFET
        {
            get
            {
                return this.BD_PedidoItem.ALIQICMSEFET;
            }
        }

        public decimal? VALORICMSEFET
        {
            get
            {
                return this.BD_PedidoItem.VALORICMSEFET;
            }
        }

        /// <summary>
        /// CFOP and CST come back as strings exactly as stored on the item, null when no item is
        /// set.
        /// </summary>
        public string CFOP
        {
            get
            {
                return this.BD_PedidoItem.CFOP;
            }
        }

        public string CST
        {
            get
            {
                return this.BD_PedidoItem.CST;
            }
        }

        /// <summary>
        /// ALIQPISRF through VALORCSLLRF are straight nullable pass-throughs like the others.
        /// </summary>
        public decimal? ALIQPISRF
        {
            get
            {
                return this.BD_PedidoItem.ALIQPISRF;
            }
        }

        public decimal? VALORPISRF
        {
            get
            {
                return this.BD_PedidoItem.VALORPISRF;
            }
        }

        public decimal? ALIQCOFINSRF
        {
            get
            {
                return this.BD_PedidoItem.ALIQCOFINSRF;
            }
        }

        public decimal? VALORCOFINSRF
        {
            get
            {
                return this.BD_PedidoItem.VALORCOFINSRF;
            }
        }

        public decimal? ALIQCSLLRF
        {
            get
            {
                return this.BD_PedidoItem.ALIQCSLLRF;
            }
        }

        public decimal? VALORCSLLRF
        {
            get
            {
                return this.BD_PedidoItem.VALORCSLLRF;
            }
        }

        /// <summary>
        /// Last mirrored property; VALORBRUTO, VALORFINANCEIRO and VALORLIQUIDO on the item are
        /// read only through BD_PedidoItem.
        /// </summary>
        public decimal? REDUCAOBASEICMS
        {
            get
            {
                return this.BD_PedidoItem.REDUCAOBASEICMS;
            }
        }

        /// <summary>
        /// Numbers the four related objects 0 to 3 in the order their private fields are declared
        /// above; the item itself has no entry.
        /// </summary>
        public enum TABELAS
        {
            BD_Edicao = 0,
            BD_Produto = 1,
            BD_StatusProdItem = 2,
            BD_ProdSubCategoria = 3,
        }
    }
}
