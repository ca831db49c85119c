/*
 * Reads products from the PRODUTOes set of ConexaoEntity.uNIPRODEntities and returns them in two
 * shapes. The BD_Produto methods load the matching PRODUTO entities with ToList and then pass each
 * one to getProdutoByPK in memory. The SC_ProdutoPesq methods go through
 * preencherProdutoScriptPesq, which builds the result, including descriptions from related tables,
 * inside the query. consultarProdutoByDiversos holds the multi-filter shared by
 * getProdutoByDiversos and getProdutoScriptPesqByDiversos, so both select the same rows for the
 * same arguments. Each public method catches any exception and throws what Excecao.lancarExcecao
 * returns.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        #region PRODUTO

        /// <summary>
        /// Cada filtro com -1 fica desligado, como em getProdutoScriptEdicaoByDiversos; a
        /// subcategoria precisa estar ativa ou ausente.
        /// </summary>
        private IQueryable<PRODUTO> consultarProdutoByDiversos(UNIPRODEntities uNIPRODEntities, int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo)
        {
            // Convert.ToBoolean maps 0 to false and any other value to true, so ativo 0 asks for
            // inactive products and 1 for active ones. For -1 it gives true, but the ativo == -1
            // test below switches the comparison off, so that value is never used.
            bool? ativoTemp = Convert.ToBoolean(ativo);

            // Each filter tests the captured parameter first, so a -1 argument turns that clause
            // into true. Example: idClasse 4, idPapel -1, altura 30.5, largura -1, idSubCategoria
            // -1 and ativo 1 keep active class-4 products of height 30.5, with any paper and any
            // width. The last clause always applies: a product with no subcategory passes, and one
            // with a subcategory passes only if that subcategory's ATIVO is true. Nothing runs
            // until the caller enumerates the IQueryable.
            return uNIPRODEntities.PRODUTOes.Where(row => (idClasse == -1 || row.IDCLASSE == idClasse)
                && (idPapel == -1 || row.IDPAPEL == idPapel)
                && (altura == -1 || row.ALTURA == altura)
                && (largura == -1 || row.LARGURA == largura)
                && (idSubCategoria == -1 || row.IDSUBCATEGORIA == idSubCategoria)
                && (ativo == -1 || ativoTemp == row.ATIVO)
                && (row.PRODSUBCATEGORIA.ATIVO == true || row.PRODSUBCATEGORIA == null));
        }

        /// <summary>
        /// The whole projection is part of the query and ToList runs it once, so the description
        /// fields come from the related rows (class, category, paper, unit and others) in the same
        /// query, without loading each entity.
        /// </summary>
        private List<SC_ProdutoPesq> preencherProdutoScriptPesq(IQueryable<PRODUTO> listaProduto)
        {
            return listaProduto.Select(row => new SC_ProdutoPesq
            {
                NOMECAIXAINSUMO = row.PRODUTOCAIXA.NOMEFANTASIA,
                DESCCATEGORIA = row.PRODCATEGORIA.DESCRICAO,
                DESCCLASSE = row.PRODCLASSE.DESCRICAO,
                ISBALCAO = row.PRODCLASSE.ISBALCAO,
                ISCOMERCIAL = row.PRODCLASSE.ISCOMERCIAL,
                ISCOMLOGO = row.PRODCLASSE.ISCOMLOGO,
                ISPADRAO = row.PRODCLASSE.ISPADRAO,
                DESCFORMAFISCAL = row.PRODFORMAFISCAL.DESCRICAO,
                DESCLOCALESTOQUE = row.LOCALESTOQUE.DESCRICAO,
                DESCPAPEL = row.PRODPAPEL.DESCRICAO,
                DESCPAPELGRAMATURA = row.PRODPAPELGRAMATURA.DESCRICAO,
                NOMEPAPELINSUMO = row.PRODUTOINSUMO.NOMEFANTASIA,
                IDPROD = row.IDPROD,
                IDPRODCOV = row.IDPRODCOV,
                NOMEFANTASIA = row.NOMEFANTASIA,
                DESCRICAO = row.DESCRICAO,
                ATIVO = row.ATIVO,
                MULTIPLO = row.MULTIPLO,
                PESOBRUTO = row.PESOBRUTO,
                PESOLIQUIDO = row.PESOLIQUIDO,
                ALTURA = row.ALTURA,
                LARGURA = row.LARGURA,
                GRAMATURA = row.GRAMATURA,
                IDCATEGORIA = row.IDCATEGORIA,
                IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                IDCLASSE = row.IDCLASSE,
                IDPRODTRIBUTACAO = row.IDPRODTRIBUTACAO,
                IDCENTROCUSTO = row.IDCENTROCUSTO,
                IDPAPEL = row.IDPAPEL,
                IDPAPELGRAMATURA = row.IDPAPELGRAMATURA,
                IDPRODINSULMO = row.IDPRODINSULMO,
                IDLOCALESTOQUE = row.IDLOCALESTOQUE,
                CODUND = row.CODUND,
                COMPRAVENDA = row.COMPRAVENDA,
                CODFORMAFISCAL = row.CODFORMAFISCAL,
                CODNCM = row.CODNCM,
                CODREDUZIDO = row.CODREDUZIDO,
                ESTOQUEMINIMO = row.ESTOQUEMINIMO,
                ISINVENTARIAVEL = row.ISINVENTARIAVEL,
                CODUSUARIOCRIACAO = row.CODUSUARIOCRIACAO,
                DATACRIACAO = row.DATACRIACAO,
                ISCALANDRADA = row.ISCALANDRADA,
                QUANTIDADEPORVOLUME = row.QUANTIDADEPORVOLUME,
                CODIGOPROD = row.CODIGOPROD,
                DESCSUBCATEGORIA = row.PRODSUBCATEGORIA.DESCRICAO,
                DESCTRIBUTACAO = row.PRODTRIBUTACAO.DESCRICAO,
                DESCUND = row.PRODUND.DESCRICAO
            }).ToList();
        }

        /// <summary>
        /// ToList loads the filtered PRODUTO entities first, so getProdutoByPK, a C# method, runs
        /// in memory on each loaded entity and not inside the query.
        /// </summary>
        public List<BD_Produto> getProdutoByDiversos(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo)
        {
            try
            {
                return consultarProdutoByDiversos(ConexaoEntity.uNIPRODEntities, idClasse, idPapel, altura, largura, idSubCategoria, ativo)
                    .ToList().Select(getProdutoByPK).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Insumos de papel (categoria ISINSUMOPAPEL) que não estão mais ativos.
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoPapelAntigo()
        {
            try
            {
                // ATIVO != true keeps rows whose ATIVO is false or null, so this set and the ATIVO
                // == true set of getProdutoByInsumoPapel together cover every paper-input product.
                return ConexaoEntity.uNIPRODEntities.PRODUTOes.Where(row => row.PRODCATEGORIA.ISINSUMOPAPEL == true && row.ATIVO != true)
                    .ToList().Select(getProdutoByPK).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Insumos de papel ativos (categoria ISINSUMOPAPEL).
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoPapel()
        {
            try
            {
                // ATIVO == true leaves out rows whose ATIVO is null as well as those where it is
                // false.
                return ConexaoEntity.uNIPRODEntities.PRODUTOes.Where(row => row.PRODCATEGORIA.ISINSUMOPAPEL == true && row.ATIVO == true)
                    .ToList().Select(getProdutoByPK).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Insumos de caixa ativos (categoria ISINSUMOCAIXA).
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoCaixa()
        {
            try
            {
                // Same shape as getProdutoByInsumoPapel, but it filters on the category's
                // ISINSUMOCAIXA flag.
                return ConexaoEntity.uNIPRODEntities.PRODUTOes.Where(row => row.PRODCATEGORIA.ISINSUMOCAIXA == true && row.ATIVO == true)
                    .ToList().Select(getProdutoByPK).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O produto feito do insumo idProdInsumo exclusivo da empresa idEmpExclusivo; null se não houver.
        /// </summary>
        public BD_Produto getProdutoByProdInsumoEmpExclusivo(int idProdInsumo, int idEmpExclusivo)
        {
            try
            {
                // FirstOrDefault gives null when no product matches, and that null is what reaches
                // getProdutoByPK. If several match, the query has no ordering, so the database
                // decides which one comes back.
                return getProdutoByPK(ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.IDPRODINSULMO == idProdInsumo && row.IDEMPEXCLUSIVO == idEmpExclusivo));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_ProdutoPesq> getProdutoScriptPesqByTodos()
        {
            try
            {
                // Passes the unfiltered set, so every product is returned, active or not and
                // whatever the state of its subcategory, unlike the consultarProdutoByDiversos
                // path.
                return preencherProdutoScriptPesq(ConexaoEntity.uNIPRODEntities.PRODUTOes);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_ProdutoPesq> getProdutoScriptPesqByDiversos(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo)
        {
            try
            {
                // Same filter as getProdutoByDiversos, but the projection runs inside the query
                // instead of converting loaded entities one by one.
                return preencherProdutoScriptPesq(consultarProdutoByDiversos(ConexaoEntity.uNIPRODEntities, idClasse, idPapel, altura, largura, idSubCategoria, ativo));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
