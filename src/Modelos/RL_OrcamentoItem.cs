/*
 * Presents one BD_OrcamentoItem together with its BD_Edicao and BD_Produto as a single flat,
 * read-only row. Three private fields hold the related objects, which are set from outside through
 * the navigation properties. Every other property reads straight through one navigation getter to
 * a single column. When a field is null, its getter substitutes a new empty instance, so the
 * flattened getters never throw for a missing relation and instead report whatever that empty
 * object holds. That empty instance is not stored, so a value written to it through the getter is
 * gone on the next read.
 */
namespace CamadaDados.Modelos
{
    public class RL_OrcamentoItem
    {
        /// <summary>
        /// Stays null until the BD_Edicao setter runs; the getter's fallback never writes to it.
        /// </summary>
        private BD_Edicao bD_Edicao;

        /// <summary>
        /// Names only the two related types that this view flattens; BD_OrcamentoItem itself has no
        /// member here, although most columns come from it.
        /// </summary>
        public enum TABELAS { BD_Edicao, BD_Produto }

        /// <summary>
        /// While the field is null, every read builds another BD_Edicao, so two reads return two
        /// distinct objects and a reference comparison between them is false.
        /// </summary>
        public BD_Edicao BD_Edicao
        {
            get
            {
                if (bD_Edicao == null)
                    return new BD_Edicao();

                return bD_Edicao;
            }
            set { bD_Edicao = value; }
        }

        /// <summary>
        /// The edition columns pass DESCRICAO and CODARQUIVO through under the names NOMEEDICAO and
        /// CODARQUIVOEDICAO, so they can sit next to item and product columns in one row without
        /// clashing.
        /// </summary>
        public string NOMEEDICAO
        {
            get { return this.BD_Edicao.DESCRICAO; }
        }

        public int CODARQUIVOEDICAO {
            get { return this.BD_Edicao.CODARQUIVO; }
        }
        /// <summary>
        /// Set independently of the edition; assigning one relation never fills the other.
        /// </summary>
        private BD_Produto bD_Produto;

        public BD_Produto BD_Produto
        {
            get
            {
                if (bD_Produto == null)
                    return new BD_Produto();

                return bD_Produto;
            }
            set { bD_Produto = value; }
        }

        /// <summary>
        /// The product columns are copied through unchanged, except that NOMEFANTASIA appears here
        /// as NOMEPRODUTO.
        /// </summary>
        public string NOMEPRODUTO
        {
            get { return this.BD_Produto.NOMEFANTASIA; }
        }

        public string CODFORMAFISCAL
        {
            get { return this.BD_Produto.CODFORMAFISCAL; }
        }

        public string CODUND
        {
            get { return this.BD_Produto.CODUND; }
        }

        public int? IDSUBCATEGORIA
        {
            get { return this.BD_Produto.IDSUBCATEGORIA; }
        }

        /// <summary>
        /// Unlike the other numeric pass-throughs, this one turns a null product weight into 0 via
        /// GetValueOrDefault. For example, PESOLIQUIDO null gives 0m and 2.5 gives 2.5, so a caller
        /// cannot tell a missing weight from a zero weight.
        /// </summary>
        public decimal PESOLIQUIDO { get { return this.BD_Produto.PESOLIQUIDO.GetValueOrDefault();} }

        /// <summary>
        /// Holds the item row, which is the source of nearly every property below; it stays null
        /// until assigned.
        /// </summary>
        private BD_OrcamentoItem bD_OrcamentoItem;

        /// <summary>
        /// Same null fallback as the other two navigation properties. Every item column reads
        /// through this getter, so while the field is null each such read builds a further empty
        /// BD_OrcamentoItem.
        /// </summary>
        public BD_OrcamentoItem BD_OrcamentoItem
        {
            get
            {
                if (bD_OrcamentoItem == null)
                    return new BD_OrcamentoItem();

                return bD_OrcamentoItem;
            }
            set { bD_OrcamentoItem = value; }
        }

        /// <summary>
        /// These key-like integers are non-nullable. With no item assigned, they report whatever a
        /// newly constructed BD_OrcamentoItem holds.
        /// </summary>
        public int IDEMP
        {
            get { return this.BD_OrcamentoItem.IDEMP; }
        }

        public int IDORC
        {
            get { return this.BD_OrcamentoItem.IDORC; }
        }

        public int IDSEQITEM
        {
            get { return this.BD_OrcamentoItem.IDSEQITEM; }
        }

        public int IDPROD
        {
            get { return this.BD_OrcamentoItem.IDPROD; }
        }

        public int IDEDICAO
        {
            get { return this.BD_OrcamentoItem.IDEDICAO; }
        }

        public int? VOLUME
        {
            get { return this.BD_OrcamentoItem.VOLUME; }
        }

        /// <summary>
        /// The price, quantity and charge columns stay nullable here. A null in the item reaches
        /// the caller unchanged instead of becoming zero, as happens with PESOLIQUIDO.
        /// </summary>
        public decimal? PRECOUNITARIOINICIAL
        {
            get { return this.BD_OrcamentoItem.PRECOUNITARIOINICIAL; }
        }

        public decimal? PRECOUNITARIO
        {
            get { return this.BD_OrcamentoItem.PRECOUNITARIO; }
        }

        public decimal? QUANTIDADE
        {
            get { return this.BD_OrcamentoItem.QUANTIDADE; }
        }

        public decimal? QUANTPRODUZIDA
        {
            get { return this.BD_OrcamentoItem.QUANTPRODUZIDA; }
        }

        public decimal? QUANTIDADEAFATURAR
        {
            get { return this.BD_OrcamentoItem.QUANTIDADEAFATURAR; }
        }

        public decimal? VALORDESCONTO
        {
            get { return this.BD_OrcamentoItem.VALORDESCONTO; }
        }

        public decimal? VALORFRETE
        {
            get { return this.BD_OrcamentoItem.VALORFRETE; }
        }

        public decimal? VALORCLICHE
        {
            get { return this.BD_OrcamentoItem.VALORCLICHE; }
        }

        public int IDNAT
        {
            get { return this.BD_OrcamentoItem.IDNAT; }
        }

        /// <summary>
        /// From here on, the tax base, rate and value columns mirror the item one to one under the
        /// same names. This class computes none of them, so any relation between a base, its rate
        /// and its value depends on how the item was filled.
        /// </summary>
        public decimal? BASEPISCOFINS
        {
            get { return this.BD_OrcamentoItem.BASEPISCOFINS; }
        }

        public decimal? ALIQPIS
        {
            get { return this.BD_OrcamentoItem.ALIQPIS; }
        }

        public decimal? VALORPIS
        {
            get { return this.BD_OrcamentoItem.VALORPIS; }
        }

        public decimal? ALIQCOFINS
        {
            get { return this.BD_OrcamentoItem.ALIQCOFINS; }
        }

        public decimal? VALORCOFINS
        {
            get { return this.BD_OrcamentoItem.VALORCOFINS; }
        }

        public decimal? BASEIPI
        {
            get { return this.BD_OrcamentoItem.BASEIPI; }
        }

        public decimal? ALIQIPI
        {
            get { return this.BD_OrcamentoItem.ALIQIPI; }
        }

        public decimal? VALORIPI
        {
            get { return this.BD_OrcamentoItem.VALORIPI; }
        }

        public decimal? BASEICMS
        {
            get { return this.BD_OrcamentoItem.BASEICMS; }
        }

        public decimal? ALIQICMS
        {
            get { return this.BD_OrcamentoItem.ALIQICMS; }
        }

        public decimal? VALORICMS
        {
            get { return this.BD_OrcamentoItem.VALORICMS; }
        }

        public int? MODBASEST
        {
            get { return this.BD_OrcamentoItem.MODBASEST; }
        }

        public decimal? ALIQMVAST
        {
            get { return this.BD_OrcamentoItem.ALIQMVAST; }
        }

        public decimal? BASEICMSST
        {
            get { return this.BD_OrcamentoItem.BASEICMSST; }
        }

        public decimal? ALIQICMSST
        {
            get { return this.BD_OrcamentoItem.ALIQICMSST; }
        }

        public decimal? VALORICMSST
        {
            get { return this.BD_OrcamentoItem.VALORICMSST; }
        }

        public decimal? BASEISS
        {
            get { return this.BD_OrcamentoItem.BASEISS; }
        }

        public decimal? ALIQISS
        {
            get { return this.BD_OrcamentoItem.ALIQISS; }
        }

        public decimal? VALORISS
        {
            get { return this.BD_OrcamentoItem.VALORISS; }
        }

        public decimal? BASEISSRF
        {
            get { return this.BD_OrcamentoItem.BASEISSRF; }
        }

        public decimal? ALIQISSRF
        {
            get { return this.BD_OrcamentoItem.ALIQISSRF; }
        }

        public decimal? VALORISSRF
        {
            get { return this.BD_OrcamentoItem.VALORISSRF; }
        }

        public decimal? BASEIRRF
        {
            get { return this.BD_OrcamentoItem.BASEIRRF; }
        }

        public decimal? ALIQIRRF
        {
            get { return this.BD_OrcamentoItem.ALIQIRRF; }
        }

        public decimal? VALORIRRF
        {
            get { return this.BD_OrcamentoItem.VALORIRRF; }
        }

        public decimal? VALORICMSFRETE
        {
            get { return this.BD_OrcamentoItem.VALORICMSFRETE; }
        }

        public decimal? VALORPISFRETE
        {
            get { return this.BD_OrcamentoItem.VALORPISFRETE; }
        }

        public decimal? VALORCOFINSFRETE
        {
            get { return this.BD_OrcamentoItem.VALORCOFINSFRETE; }
        }

        public decimal? ALIQINTERNAICMSDESTINO
        {
            get { return this.BD_OrcamentoItem.ALIQINTERNAICMSDESTINO; }
        }

        public decimal? ALIQPARTICMSDESTINO
        {
            get { return this.BD_OrcamentoItem.ALIQPARTICMSDESTINO; }
        }

        public decimal? VALORPARTICMSORIGEM
        {
            get { return this.BD_OrcamentoItem.VALORPARTICMSORIGEM; }
        }

        public decimal? VALORPARTICMSDESTINO
        {
            get { return this.BD_OrcamentoItem.VALORPARTICMSDESTINO; }
        }

        public decimal? ALIQFCP
        {
            get { return this.BD_OrcamentoItem.ALIQFCP; }
        }

        public decimal? VALORFCP
        {
            get { return this.BD_OrcamentoItem.VALORFCP; }
        }

        /// <summary>
        /// This is a non-nullable bool taken from the item. RL_Produto exposes an ISBALCAO of type
        /// bool? that comes from the product class record instead.
        /// </summary>
        public bool ISBALCAO
        {
            get { return this.BD_OrcamentoItem.ISBALCAO; }
        }

        public decimal? ALIQST
        {
            get { return this.BD_OrcamentoItem.ALIQST; }
        }

        public decimal? BASEICMSSTRET
        {
            get { return this.BD_OrcamentoItem.BASEICMSSTRET; }
        }

        public decimal? VALORICMSSTRET
        {
            get { return this.BD_OrcamentoItem.VALORICMSSTRET; }
        }

        public decimal? BASEFCPSTRET
        {
            get { return this.BD_OrcamentoItem.BASEFCPSTRET; }
        }

        public decimal? ALIQFCPSTRET
        {
            get { return this.BD_OrcamentoItem.ALIQFCPSTRET; }
        }

        public decimal? VALORFCPSTRET
        {
            get { return this.BD_OrcamentoItem.VALORFCPSTRET; }
        }

        public decimal? ALIQREDBASEICMSEFET
        {
            get { return this.BD_OrcamentoItem.ALIQREDBASEICMSEFET; }
        }

        public decimal? BASEICMSEFET
        {
            get { return this.BD_OrcamentoItem.BASEICMSEFET; }
        }

        public decimal? ALIQICMSEFET
        {
            get { return this.BD_OrcamentoItem.ALIQICMSEFET; }
        }

        public decimal? VALORICMSEFET
        {
            get { return this.BD_OrcamentoItem.VALORICMSEFET; }
        }

        /// <summary>
        /// CFOP and CST are strings passed through as-is, without trimming or validation.
        /// </summary>
        public string CFOP
        {
            get { return this.BD_OrcamentoItem.CFOP; }
        }

        public string CST
        {
            get { return this.BD_OrcamentoItem.CST; }
        }

        public decimal? ALIQPISRF
        {
            get { return this.BD_OrcamentoItem.ALIQPISRF; }
        }

        public decimal? VALORPISRF
        {
            get { return this.BD_OrcamentoItem.VALORPISRF; }
        }

        public decimal? ALIQCOFINSRF
        {
            get { return this.BD_OrcamentoItem.ALIQCOFINSRF; }
        }

        public decimal? VALORCOFINSRF
        {
            get { return this.BD_OrcamentoItem.VALORCOFINSRF; }
        }

        public decimal? ALIQCSLLRF
        {
            get { return this.BD_OrcamentoItem.ALIQCSLLRF; }
        }

        public decimal? VALORCSLLRF
        {
            get { return this.BD_OrcamentoItem.VALORCSLLRF; }
        }

        /// <summary>
        /// REDUCAOBASEICMS is a separate item column from ALIQREDBASEICMSEFET above; each is read
        /// on its own and neither is derived from the other.
        /// </summary>
        public decimal? REDUCAOBASEICMS
        {
            get { return this.BD_OrcamentoItem.REDUCAOBASEICMS; }
        }
    }
}
