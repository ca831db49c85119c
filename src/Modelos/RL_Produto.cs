/*
 * Gathers a BD_Produto, a second BD_Produto held as BD_ProdutoInsumo, and ten lookup records into
 * one flat, read-only row. Each related object sits in a private field that is filled through its
 * navigation property's setter. Each flattened property reads one column from the matching object.
 * When a field is null, its navigation getter returns a new empty instance, so a product with no
 * category, unit or insumo still answers every property without throwing. Nothing here loads data
 * or checks that the IDs on BD_Produto match the lookup objects assigned, so whoever fills the row
 * must keep them consistent.
 */
using System;

namespace CamadaDados.Modelos
{

    public class RL_Produto
    {
        /// <summary>
        /// Null until assigned; the getter's fallback object is never cached in this field.
        /// </summary>
        private BD_CentroCusto bD_CentroCusto;

        /// <summary>
        /// Every navigation property in this class follows this pattern: while the field is null,
        /// each read returns a fresh empty object, and otherwise it returns the stored object.
        /// Changes made to the fallback are therefore lost.
        /// </summary>
        public BD_CentroCusto BD_CentroCusto
        {
            get
            {
                if (bD_CentroCusto == null)
                    return new BD_CentroCusto();

                return bD_CentroCusto;
            }
            set { bD_CentroCusto = value; }
        }

        /// <summary>
        /// Each DESC property renames one lookup's DESCRICAO so that several descriptions can share
        /// a row. For example, DESCCENTROCUSTO and DESCLOCALESTOQUE both read a DESCRICAO, but from
        /// different objects.
        /// </summary>
        public string DESCCENTROCUSTO
        {
            get { return this.BD_CentroCusto.DESCRICAO; }
        }

        private BD_LocalEstoque bD_LocalEstoque;

        public BD_LocalEstoque BD_LocalEstoque
        {
            get
            {
                if (bD_LocalEstoque == null)
                    return new BD_LocalEstoque();

                return bD_LocalEstoque;
            }
            set { bD_LocalEstoque = value; }
        }

        public string DESCLOCALESTOQUE
        {
            get { return this.BD_LocalEstoque.DESCRICAO; }
        }

        private BD_ProdCategoria bD_ProdCategoria;

        public BD_ProdCategoria BD_ProdCategoria
        {
            get
            {
                if (bD_ProdCategoria == null)
                    return new BD_ProdCategoria();

                return bD_ProdCategoria;
            }
            set { bD_ProdCategoria = value; }
        }

        public string DESCPRODCATEGORIA
        {
            get { return this.BD_ProdCategoria.DESCRICAO; }
        }


        private BD_ProdClasse bD_ProdClasse;

        public BD_ProdClasse BD_ProdClasse
        {
            get
            {
                if (bD_ProdClasse == null)
                    return new BD_ProdClasse();

                return bD_ProdClasse;
            }
            set { bD_ProdClasse = value; }
        }

        public string DESCPRODCLASSE
        {
            get { return this.BD_ProdClasse.DESCRICAO; }
        }

        /// <summary>
        /// Comes from the class record rather than from the product and stays bool?.
        /// RL_OrcamentoItem.ISBALCAO instead reads a non-nullable flag from the item.
        /// </summary>
        public bool? ISBALCAO
        {
            get { return this.BD_ProdClasse.ISBALCAO; }
        }

        private BD_ProdFormaFiscal bD_ProdFormaFiscal;

        public BD_ProdFormaFiscal BD_ProdFormaFiscal
        {
            get
            {
                if (bD_ProdFormaFiscal == null)
                    return new BD_ProdFormaFiscal();

                return bD_ProdFormaFiscal;
            }
            set { bD_ProdFormaFiscal = value; }
        }

        public string DESCFORMAFISCAL
        {
            get { return this.BD_ProdFormaFiscal.DESCRICAO; }
        }

        private BD_ProdPapel bD_ProdPapel;

        public BD_ProdPapel BD_ProdPapel
        {
            get
            {
                if (bD_ProdPapel == null)
                    return new BD_ProdPapel();

                return bD_ProdPapel;
            }
            set { bD_ProdPapel = value; }
        }

        public string DESCPAPEL
        {
            get { return this.BD_ProdPapel.DESCRICAO; }
        }


        private BD_ProdPapelGramatura bD_ProdPapelGramatura;

        public BD_ProdPapelGramatura BD_ProdPapelGramatura
        {
            get
            {
                if (bD_ProdPapelGramatura == null)
                    return new BD_ProdPapelGramatura();

                return bD_ProdPapelGramatura;
            }
            set { bD_ProdPapelGramatura = value; }
        }

        public string DESCPAPELGRAMATURA
        {
            get { return this.BD_ProdPapelGramatura.DESCRICAO; }
        }

        private BD_ProdSubCategoria bD_ProdSubCategoria;

        public BD_ProdSubCategoria BD_ProdSubCategoria
        {
            get
            {
                if (bD_ProdSubCategoria == null)
                    return new BD_ProdSubCategoria();

                return bD_ProdSubCategoria;
            }
            set { bD_ProdSubCategoria = value; }
        }

        public string DESCSUBCATEGORIA
        {
            get { return this.BD_ProdSubCategoria.DESCRICAO; }
        }
        /// <summary>
        /// Taken from the subcategory object, not from BD_Produto, so it depends on which
        /// subcategory instance was assigned.
        /// </summary>
        public decimal? COMISSAO
        {
            get { return this.BD_ProdSubCategoria.COMISSAO; }
        }

        private BD_ProdTributacao bD_ProdTributacao;

        public BD_ProdTributacao BD_ProdTributacao
        {
            get
            {
                if (bD_ProdTributacao == null)
                    return new BD_ProdTributacao();

                return bD_ProdTributacao;
            }
            set { bD_ProdTributacao = value; }
        }

        public string DESCTRIBUTACAO
        {
            get { return this.BD_ProdTributacao.DESCRICAO; }
        }

        private BD_ProdUnd bD_ProdUnd;

        public BD_ProdUnd BD_ProdUnd
        {
            get
            {
                if (bD_ProdUnd == null)
                    return new BD_ProdUnd();

                return bD_ProdUnd;
            }
            set { bD_ProdUnd = value; }
        }

        public string DESCPRODUND
        {
            get { return this.BD_ProdUnd.DESCRICAO; }
        }

        /// <summary>
        /// The main product; most of the pass-through properties below read from it.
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
        /// With no product assigned, this and the other product columns report the values of a
        /// newly built BD_Produto.
        /// </summary>
        public int IDPROD
        {
            get { return this.BD_Produto.IDPROD; }
        }

        public int? IDPRODCOV
        {
            get { return this.BD_Produto.IDPRODCOV; }
        }

        public string NOMEFANTASIA
        {
            get { return this.BD_Produto.NOMEFANTASIA; }
        }

        public string DESCRICAO
        {
            get { return this.BD_Produto.DESCRICAO; }
        }

        public bool? ATIVO
        {
            get { return this.BD_Produto.ATIVO; }
        }

        public decimal? MULTIPLO
        {
            get { return this.BD_Produto.MULTIPLO; }
        }

        public decimal? PESOBRUTO
        {
            get { return this.BD_Produto.PESOBRUTO; }
        }

        public decimal? PESOLIQUIDO
        {
            get { return this.BD_Produto.PESOLIQUIDO; }
        }

        public decimal? ALTURA
        {
            get { return this.BD_Produto.ALTURA; }
        }

        public decimal? LARGURA
        {
            get { return this.BD_Produto.LARGURA; }
        }

        public int? GRAMATURA
        {
            get { return this.BD_Produto.GRAMATURA; }
        }

        public int? IDCATEGORIA
        {
            get { return this.BD_Produto.IDCATEGORIA; }
        }

        public int? IDSUBCATEGORIA
        {
            get { return this.BD_Produto.IDSUBCATEGORIA; }
        }

        public int? IDCLASSE
        {
            get { return this.BD_Produto.IDCLASSE; }
        }

        public int? IDPRODTRIBUTACAO
        {
            get { return this.BD_Produto.IDPRODTRIBUTACAO; }
        }

        public int? IDCENTROCUSTO
        {
            get { return this.BD_Produto.IDCENTROCUSTO; }
        }

        public int? IDPAPEL
        {
            get { return this.BD_Produto.IDPAPEL; }
        }

        public int? IDPAPELGRAMATURA
        {
            get { return this.BD_Produto.IDPAPELGRAMATURA; }
        }

        /// <summary>
        /// IDPRODINSULMO is read from the main product. It is a different member from IDPRODINSUMO
        /// further down, which reads IDPROD of BD_ProdutoInsumo, so the two agree only if the
        /// caller assigned a matching insumo object.
        /// </summary>
        public int? IDPRODINSULMO
        {
            get { return this.BD_Produto.IDPRODINSULMO; }
        }

        public int? IDLOCALESTOQUE
        {
            get { return this.BD_Produto.IDLOCALESTOQUE; }
        }

        public string CODUND
        {
            get { return this.BD_Produto.CODUND; }
        }

        /// <summary>
        /// Int16? keeps the product's column type as-is rather than widening it to int.
        /// </summary>
        public Int16? COMPRAVENDA
        {
            get { return this.BD_Produto.COMPRAVENDA; }
        }

        public string CODFORMAFISCAL
        {
            get { return this.BD_Produto.CODFORMAFISCAL; }
        }

        public string CODNCM
        {
            get { return this.BD_Produto.CODNCM; }
        }

        public string CODREDUZIDO
        {
            get { return this.BD_Produto.CODREDUZIDO; }
        }

        public decimal? ESTOQUEMINIMO
        {
            get { return this.BD_Produto.ESTOQUEMINIMO; }
        }

        public bool? ISINVENTARIAVEL
        {
            get { return this.BD_Produto.ISINVENTARIAVEL; }
        }

        public string CODUSUARIOCRIACAO
        {
            get { return this.BD_Produto.CODUSUARIOCRIACAO; }
        }

        public DateTime? DATACRIACAO
        {
            get { return this.BD_Produto.DATACRIACAO; }
        }

        public bool? ISCALANDRADA
        {
            get { return this.BD_Produto.ISCALANDRADA; }
        }

        public decimal? QUANTIDADEPORVOLUME
        {
            get { return this.BD_Produto.QUANTIDADEPORVOLUME; }
        }

        public string CODIGOPROD
        {
            get { return this.BD_Produto.CODIGOPROD; }
        }

        /// <summary>
        /// One of only two non-nullable members among the product pass-throughs, together with
        /// IDPROD. A missing value therefore shows up as the empty product's default, not as null.
        /// </summary>
        public bool ISFATURAFRANQUIA
        {
            get { return this.BD_Produto.ISFATURAFRANQUIA; }
        }

        public string CODCEST
        {
            get { return this.BD_Produto.CODCEST; }
        }

        public int? IDEMPEXCLUSIVO
        {
            get { return this.BD_Produto.IDEMPEXCLUSIVO; }
        }

        public int? IDGRUPOCOMISSAO
        {
            get { return this.BD_Produto.IDGRUPOCOMISSAO; }
        }

        /// <summary>
        /// A second BD_Produto slot, independent of bD_Produto; assigning one never fills the
        /// other.
        /// </summary>
        private BD_Produto bD_ProdutoInsumo;

        public BD_Produto BD_ProdutoInsumo
        {
            get
            {
                if (bD_ProdutoInsumo == null)
                    return new BD_Produto();

                return bD_ProdutoInsumo;
            }
            set { bD_ProdutoInsumo = value; }
        }

        /// <summary>
        /// The insumo columns read through the BD_ProdutoInsumo getter, so they use the same
        /// fallback. With no insumo assigned, their values come from an empty BD_Produto.
        /// </summary>
        public int IDPRODINSUMO
        {
            get { return BD_ProdutoInsumo.IDPROD; }
        }

        public string NOMEFANTASIAINSUMO
        {
            get { return BD_ProdutoInsumo.NOMEFANTASIA; }
        }

        public string DESCRICAOINSUMO
        {
            get { return BD_ProdutoInsumo.DESCRICAO; }
        }

        /// <summary>
        /// Lists eleven names: the ten lookup objects plus BD_ProdutoInsumo. The main BD_Produto is
        /// not a member.
        /// </summary>
        public enum TABELAS
        {
            BD_CentroCusto, BD_LocalEstoque, BD_ProdCategoria, BD_ProdClasse, BD_ProdFormaFiscal, BD_ProdPapel, BD_ProdPapelGramatura
            , BD_ProdSubCategoria, BD_ProdTributacao, BD_ProdUnd, BD_ProdutoInsumo
        }
    }
}
