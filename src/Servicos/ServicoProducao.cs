/*
 * Gives callers one service object for the production area's data: products and their related
 * records, production orders with their launches, coils and time entries, performance records,
 * operators, production lines, speeds, conformity reports and lookup lists. Most public methods
 * forward their arguments unchanged to the same-named method of the one DAOProducao built in the
 * constructor and return its result. They differ mainly in how a failure is rethrown: through
 * Excecao.lancarExcecao, through Excecao.lancarExcecaoInnerException, or as a new Exception whose
 * message gets a fixed prefix and whose InnerException is the original. The only real assembly
 * logic is preencherProdutoRel, which builds an RL_Produto by fetching just the related tables
 * asked for. The product-relation searches send each fetched row through it.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;

namespace CamadaDados.Servicos
{
    /// <summary>
    /// Keeps no state apart from the DAO field. Every method is a single synchronous call that
    /// either returns what the data layer produced or throws; nothing is cached, retried or
    /// reordered here.
    /// </summary>
    public class ServicoProducao
    {
        /// <summary>
        /// The data-access object shared by every method except getPeriodoApuracaoByTodos, which
        /// builds its own DAOCompra. It is assigned once in the constructor and never reassigned,
        /// so all calls made on one service instance go through the same DAO instance.
        /// </summary>
        DAOProducao dAOProducao;

        /// <summary>
        /// The DAO is created eagerly. Any exception from DAOProducao's constructor is raised here,
        /// outside the try/catch blocks the other methods use, and so reaches the caller without
        /// any prefix or Excecao handling.
        /// </summary>
        public ServicoProducao()
        {
            dAOProducao = new DAOProducao();
        }

        #region CENTRO CUSTO

        /// <summary>
        /// Returns the cost-centre list exactly as the DAO built it. The catch hands the original
        /// exception to Excecao.lancarExcecao and throws the exception object that call returns;
        /// most methods below repeat this pattern.
        /// </summary>
        public List<BD_CentroCusto> getCentroCustoByTodasAtivo()
        {
            try
            {
                return dAOProducao.getCentroCustoByTodasAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region LOCAL ESTOQUE

        /// <summary>
        /// Obtém o local de Estoque do id desejado.
        /// </summary>
        /// <param name="idLocalEstoque">Id do local estoque a ser pesquisado.</param>
        public BD_LocalEstoque getLocalEstoqueByIdLocalEstoque(int idLocalEstoque)
        {
            try
            {
                // The variable starts as null and is immediately overwritten by the DAO result.
                // The method therefore returns exactly what the DAO yields for idLocalEstoque,
                // null included, and adds no not-found handling of its own.
                BD_LocalEstoque bD_LocalEstoque = null;
                bD_LocalEstoque = dAOProducao.getLocalEstoqueByIdLocalEstoque(idLocalEstoque);
                return bD_LocalEstoque;
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Takes no filter, unlike the by-id lookup above. preencherProdutoRel uses only the by-id
        /// DAO call; this list is for callers that need every stock location.
        /// </summary>
        public List<BD_LocalEstoque> getLocalEstoqueByTodos()
        {
            try
            {
                return dAOProducao.getLocalEstoqueByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region "PRODUTO"

        /// <summary>
        /// Builds an RL_Produto around one product row and fills its related records. A null
        /// tabelas loads every relation; a non-null list loads only the relations it contains. An
        /// empty list therefore loads none, and duplicates change nothing because Contains is
        /// tested once per relation. Example: with tabelas holding BD_ProdClasse and BD_ProdUnd and
        /// a product whose IDCLASSE is 5, only getProdClasseByIdClasse(5) and getProdUndByCodUnd
        /// run, and the other nine relation properties stay unset.
        /// </summary>
        RL_Produto preencherProdutoRel(BD_Produto bD_Produto, List<RL_Produto.TABELAS> tabelas)
        {
            try
            {
                // The result is created before the null test. A null product therefore still
                // yields a non-null RL_Produto with nothing filled, never a null return.
                RL_Produto rL_Produto = new RL_Produto();
                if (bD_Produto != null)
                {
                    // The product is stored first because every lookup below reads its keys back
                    // through rL_Produto.BD_Produto.
                    rL_Produto.BD_Produto = bD_Produto;
                    // BD_CentroCusto
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_CentroCusto))
                    {
                        // The (int) cast is reached only after the null test. A product with no
                        // IDCENTROCUSTO leaves BD_CentroCusto unset instead of throwing
                        // InvalidOperationException on the cast.
                        if (rL_Produto.BD_Produto.IDCENTROCUSTO != null)
                        {
                            rL_Produto.BD_CentroCusto = dAOProducao.getCentroCustoByIdCentroCusto((int)rL_Produto.BD_Produto.IDCENTROCUSTO);
                        }
                    }
                    // BD_LocalEstoque
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_LocalEstoque))
                    {
                        // Same gate for the stock location. A product with IDLOCALESTOQUE null
                        // keeps BD_LocalEstoque unset even when that relation was requested.
                        if (rL_Produto.BD_Produto.IDLOCALESTOQUE != null)
                        {
                            rL_Produto.BD_LocalEstoque = dAOProducao.getLocalEstoqueByIdLocalEstoque((int)rL_Produto.BD_Produto.IDLOCALESTOQUE);
                        }
                    }
                    // BD_ProdCategoria
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdCategoria))
                    {
                        if (rL_Produto.BD_Produto.IDCATEGORIA != null)
                        {
                            // Uses the same DAO lookup that getProdCategoriaByIdCategoria exposes
                            // publicly, keyed by the product's IDCATEGORIA.
                            rL_Produto.BD_ProdCategoria = dAOProducao.getProdCategoriaByIdCategoria((int)rL_Produto.BD_Produto.IDCATEGORIA);
                        }
                    }
                    // BD_ProdClasse
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdClasse))
                    {
                        if (rL_Produto.BD_Produto.IDCLASSE != null)
                        {
                            rL_Produto.BD_ProdClasse = dAOProducao.getProdClasseByIdClasse((int)rL_Produto.BD_Produto.IDCLASSE);
                        }
                    }
                    // BD_ProdFormaFiscal
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdFormaFiscal))
                    {
                        // The fiscal-form key is a string, so both null and "" skip the lookup. A
                        // whitespace-only code is not caught by IsNullOrEmpty and is still sent to
                        // getFormaFiscalByCodFormaFiscal.
                        if (!string.IsNullOrEmpty(rL_Produto.BD_Produto.CODFORMAFISCAL))
                        {
                            rL_Produto.BD_ProdFormaFiscal = dAOProducao.getFormaFiscalByCodFormaFiscal(rL_Produto.BD_Produto.CODFORMAFISCAL);
                        }
                    }
                    // BD_ProdPapel
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdPapel))
                    {
                        if (rL_Produto.BD_Produto.IDPAPEL != null)
                        {
                            // Paper and grammage are fetched independently, each from its own key.
                            // One can be loaded while the other is skipped, depending on tabelas
                            // and on which keys are set.
                            rL_Produto.BD_ProdPapel = dAOProducao.getProdPapelByIdPapel((int)rL_Produto.BD_Produto.IDPAPEL);
                        }
                    }
                    // BD_ProdPapelGramatura
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdPapelGramatura))
                    {
                        if (rL_Produto.BD_Produto.IDPAPELGRAMATURA != null)
                        {
                            rL_Produto.BD_ProdPapelGramatura = dAOProducao.getPapelGramaturaByIdPapelGramatura((int)rL_Produto.BD_Produto.IDPAPELGRAMATURA);
                        }
                    }
                    // BD_ProdSubCategoria
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdSubCategoria))
                    {
                        // Same lookup that getProdSubCategoriaByIdSubCategoria exposes; here the
                        // id comes from the product row.
                        if (rL_Produto.BD_Produto.IDSUBCATEGORIA != null)
                        {
                            rL_Produto.BD_ProdSubCategoria = dAOProducao.getProdSubCategoriaByIdSubCategoria((int)rL_Produto.BD_Produto.IDSUBCATEGORIA);
                        }
                    }
                    // BD_ProdTributacao
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdTributacao))
                    {
                        // Unlike the keys above, a missing IDPRODTRIBUTACAO does not skip the
                        // lookup. It is replaced by 0, so whenever this relation is requested the
                        // DAO is called. With no tax id, BD_ProdTributacao receives whatever the
                        // DAO returns for id 0.
                        rL_Produto.BD_ProdTributacao = dAOProducao.getProdTributacaoByIdProdTributacao(rL_Produto.BD_Produto.IDPRODTRIBUTACAO ?? 0);
                    }
                    // BD_ProdUnd
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdUnd))
                    {
                        // CODUND is passed on without a null or empty check. The unit lookup
                        // therefore runs for every product whose relations include BD_ProdUnd,
                        // even one with no unit code.
                        rL_Produto.BD_ProdUnd = dAOProducao.getProdUndByCodUnd(rL_Produto.BD_Produto.CODUND);
                    }
                    // BD_ProdutoInsumo
                    if (tabelas == null || tabelas.Contains(RL_Produto.TABELAS.BD_ProdutoInsumo))
                    {
                        // The input product is read with the same getProdutoByIdProd used for main
                        // products, and a null IDPRODINSULMO becomes 0, so the call always runs
                        // when requested. Only the bare BD_Produto is fetched; its own relations
                        // are not filled, which keeps this from recursing.
                        rL_Produto.BD_ProdutoInsumo = dAOProducao.getProdutoByIdProd(rL_Produto.BD_Produto.IDPRODINSULMO ?? 0);
                    }
                }
                return rL_Produto;
            }
            catch (Exception erro)
            {
                // There is no per-relation error handling. One failing lookup abandons the whole
                // object, and the new exception keeps the original as InnerException and prefixes
                // its message. Callers that wrap again therefore stack prefixes.
                throw new Exception("- erro ao preencher RL_Produto (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Pesquisa e preenche relacionado com o id do produto.
        /// </summary>
        /// <param name="idProd">Id do produto a ser pesquisado.</param>
        public RL_Produto getProdutoByIdProd(int idProd, List<RL_Produto.TABELAS> tabelas)
        {
            try
            {
                // Busca produto
                BD_Produto bD_Produto = dAOProducao.getProdutoByIdProd(idProd);
                // Two steps: fetch the product row, then let preencherProdutoRel load the
                // requested relations. If the DAO returns null for idProd, the caller still
                // receives an empty, non-null RL_Produto. Because preencherProdutoRel already
                // wraps its own failures, a failing relation lookup produces the message "- erro
                // ao preencher RL_Produto por idProd (ServicoProducao): - erro ao preencher
                // RL_Produto (ServicoProducao): " followed by the original text.
                return preencherProdutoRel(bD_Produto, tabelas);
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao preencher RL_Produto por idProd (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Obtém produto do id desejado.
        /// </summary>
        /// <param name="idProd">Id do produto a ser pesquisado.</param>
        public BD_Produto getProdutoByIdProd(int idProd)
        {
            try
            {
                // This overload returns the bare BD_Produto and fetches no related records. Call
                // the two-argument overload when related tables are needed.
                return dAOProducao.getProdutoByIdProd(idProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém produto por código reduzido.
        /// </summary>
        public BD_Produto getProdutoByCodReduzido(string codReduzido)
        {
            try
            {
                // codReduzido is forwarded exactly as given, null or empty included. Nothing is
                // trimmed or validated at this layer.
                return dAOProducao.getProdutoByCodReduzido(codReduzido);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Pesquisa e preenche RL_Produto por diversos parâmetros. 
        /// </summary>
        public List<RL_Produto> getProdutoRelByDiversos(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo,
            List<RL_Produto.TABELAS> tabelas)
        {
            try
            {
                List<RL_Produto> rL_Produtos = new List<RL_Produto>();
                // All six filters go into one DAO query. Each returned row is then expanded by
                // preencherProdutoRel, which makes up to 11 more DAO calls per product when
                // tabelas is null. For example, 20 matching products can cost 1 + 11 × 20 = 221
                // calls.
                List<BD_Produto> bD_Produtos = dAOProducao.getProdutoByDiversos(idClasse, idPapel, altura, largura, idSubCategoria, ativo);
                // Rows are expanded in the order the DAO returned them, and the output keeps that
                // order. If any expansion throws, the partly built list is dropped and nothing is
                // returned.
                foreach (var bD_Produto in bD_Produtos)
                {
                    RL_Produto rL_Produto = preencherProdutoRel(bD_Produto, tabelas);
                    rL_Produtos.Add(rL_Produto);
                }
                return rL_Produtos;
            }
            catch (Exception erro)
            {
                // Failures from preencherProdutoRel arrive already prefixed, so the final message
                // carries this prefix followed by that one.
                throw new Exception("- erro ao preencher RL_Produto por Diversos (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Obtém os produtos insumos do tipo pape antigo.
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoPapelAntigo()
        {
            try
            {
                // getProdutoByInsumoPapelAntigo and getProdutoByInsumoPapel call different DAO
                // methods and share no logic here. A change to one does not affect the other, and
                // their results are never merged.
                return dAOProducao.getProdutoByInsumoPapelAntigo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os produtos insumos do tipo pape.
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoPapel()
        {
            try
            {
                return dAOProducao.getProdutoByInsumoPapel();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os produtos insumos do tipo caixa.
        /// </summary>
        public List<BD_Produto> getProdutoByInsumoCaixa()
        {
            try
            {
                // Returns the DAO list unchanged. No paper-related filter from the neighbouring
                // insumo methods is applied.
                return dAOProducao.getProdutoByInsumoCaixa();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém um produto filho de um ProdInsulto de um EmpExclusivo.
        /// </summary>
        public BD_Produto getProdutoByProdInsumoEmpExclusivo(int idProdInsumo,int idEmpExclusivo)
        {
            try
            {
                // Both ids are forwarded in the order idProdInsumo, idEmpExclusivo. Both are int,
                // so swapping them at a call site still compiles.
                return dAOProducao.getProdutoByProdInsumoEmpExclusivo(idProdInsumo,idEmpExclusivo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Returns the flat SC_ProdutoPesq projection with no filter, unlike the filtered variant
        /// below. No per-product relation lookups happen.
        /// </summary>
        public List<SC_ProdutoPesq> getProdutoScriptPesqByTodos()
        {
            try
            {
                return dAOProducao.getProdutoScriptPesqByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Takes the same six filters as getProdutoRelByDiversos but returns flat SC_ProdutoPesq
        /// rows straight from the DAO. Listing screens that use it avoid the 1 + 11N lookups of the
        /// relational version.
        /// </summary>
        public List<SC_ProdutoPesq> getProdutoScriptPesqByDiversos(int idClasse, int idPapel, decimal altura, decimal largura,
            int idSubCategoria, int ativo)
        {
            try
            {
                return dAOProducao.getProdutoScriptPesqByDiversos(idClasse, idPapel, altura, largura, idSubCategoria, ativo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os dados do produto para cadastro dos produtos do cliente
        /// </summary>
        public List<SC_ProdutoClienteApp> getProdutoScriptClienteAppByAtivo()
        {
            try
            {
                // Parameterless pass-through. Any selection implied by the method name happens
                // inside the DAO, not in this layer.
                return dAOProducao.getProdutoScriptClienteAppByAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// The filter order idClasse, idPapel, altura, largura, idSubCategoria, ativo must match
        /// the DAO call exactly. altura and largura are both decimal and four others are int, so a
        /// swap compiles silently.
        /// </summary>
        public List<SC_ProdutoEdicao> getProdutoScriptEdicaoByDiversos(int idClasse, int idPapel, decimal altura, decimal largura,
            int idSubCategoria, int ativo)
        {
            try
            {
                return dAOProducao.getProdutoScriptEdicaoByDiversos(idClasse, idPapel, altura, largura, idSubCategoria, ativo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém um produto do tipo Insumo por dimensões.
        /// </summary>
        public int? scalarProdutoInsumoByLarguraPapelGramatura(decimal largura, int idPapel, decimal gramatura)
        {
            try
            {
                // The int? result is returned as is, so a null from the DAO reaches the caller.
                // Check HasValue before using it as a product id.
                return dAOProducao.scalarProdutoInsumoByLarguraPapelGramatura(largura, idPapel, gramatura);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Pesquisa se existe produto cadastrado com o mesmo código de produto de outro id produto escolhido pelo usuário.
        /// </summary>
        /// <param name="idProd">Id do produto para a pesquisa poder excluí-lo da Query.</param>
        /// <param name="codigoProd">Código do produto a ser pesquisado.</param>
        public int? scalarProdutoCountByCodigoProd(int idProd, string codigoProd)
        {
            try
            {
                // The count comes back as int? and unchanged. A lifted comparison such as count >
                // 0 is false when the value is null, so in such a check a null count behaves the
                // same as no other product with codigoProd.
                return dAOProducao.scalarProdutoCountByCodigoProd(idProd, codigoProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém o IdEmpExclusivo do IdProd.
        /// </summary>
        /// <param name="idProd">Id do Produto a ser pesquisado.</param>
        public int? scalarProdutoIdEmpExclusivoByIdProd(int idProd)
        {
            try
            {
                // Returns the DAO's int? unchanged. This layer applies no default, so a null
                // IdEmpExclusivo reaches the caller as null.
                return dAOProducao.scalarProdutoIdEmpExclusivoByIdProd(idProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém o IdProdInsumo do IdProd.
        /// </summary>
        /// <param name="idProd">Id do Produto a ser pesquisado.</param>
        public int? scalarProdutoIdProdInsumoByIdProd(int idProd)
        {
            try
            {
                // Forwarded as int? without defaulting. Unlike preencherProdutoRel, which turns a
                // null IDPRODINSULMO into 0, this method leaves null as null.
                return dAOProducao.scalarProdutoIdProdInsumoByIdProd(idProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um produto
        /// </summary>
        /// <returns>Retorna o Id do produto inserido.</returns>
        public int insertProduto(string nomefantasia, string descricao, bool? ativo, decimal?
            multiplo, decimal? pesobruto, decimal? pesoliquido, decimal? altura, decimal? largura, int? gramatura,
            int? idcategoria, int? idsubcategoria, int? idclasse, int? idprodtributacao, int? idcentrocusto, int? idpapel,
            int? idpapelgramatura, int? idprodinsumo, int? idlocalestoque, string codund, short? compravenda,
            string codformafiscal, string codncm, bool? isinventariavel, string codusuariocriacao, DateTime? datacriacao,
            bool? iscalandrada, decimal? quantidadeporvolume, string codigoprod, int? idgrupocomissao, bool isfaturafranquia, string codCEST, int? idEmpExclusivo, int? idProdCaixa)
        {
            try
            {
                // The 33 parameters are forwarded by position in declaration order, and many
                // neighbours share a type, such as the run of int? ids from idcategoria to
                // idlocalestoque. Reordering them here still compiles but feeds values into the
                // wrong DAO parameters. The new product id is whatever the DAO returns, and
                // failures go through lancarExcecaoInnerException.
                return dAOProducao.insertProduto(nomefantasia, descricao, ativo, multiplo, pesobruto, pesoliquido, altura, largura, gramatura,
                    idcategoria, idsubcategoria, idclasse, idprodtributacao, idcentrocusto, idpapel, idpapelgramatura, idprodinsumo, idlocalestoque,
                    codund, compravenda, codformafiscal, codncm, isinventariavel, codusuariocriacao, datacriacao, iscalandrada, quantidadeporvolume,
                    codigoprod, idgrupocomissao, isfaturafranquia, codCEST, idEmpExclusivo, idProdCaixa);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Atualiza o produto.
        /// </summary>
        public void updateProduto(int idProd, int? idprodcov, string nomefantasia, string descricao, bool? ativo, decimal?
            multiplo, decimal? pesobruto, decimal? pesoliquido, decimal? altura, decimal? largura, int? gramatura,
            int? idcategoria, int? idsubcategoria, int? idclasse, int? idprodtributacao, int? idcentrocusto, int? idpapel,
            int? idpapelgramatura, int? idprodinsumo, int? idlocalestoque, string codund, short? compravenda,
            string codformafiscal, string codncm, string codreduzido, bool? isinventariavel, bool? iscalandrada, decimal?
            quantidadeporvolume, string codigoprod, int? idgrupocomissao, bool isfaturafranquia, string codCEST, int? idEmpExclusivo, int? idProdCaixa)
        {
            try
            {
                // The parameter list differs from insertProduto's. It adds idProd, idprodcov and
                // codreduzido, and it has no codusuariocriacao or datacriacao, so no creation user
                // or date is passed on update. The 34 arguments are positional; keep their order
                // aligned with the DAO signature.
                dAOProducao.updateProduto(idProd, idprodcov, nomefantasia, descricao, ativo, multiplo, pesobruto, pesoliquido, altura, largura, gramatura,
                    idcategoria, idsubcategoria, idclasse, idprodtributacao, idcentrocusto, idpapel, idpapelgramatura, idprodinsumo, idlocalestoque,
                    codund, compravenda, codformafiscal, codncm, codreduzido, isinventariavel, iscalandrada, quantidadeporvolume,
                    codigoprod, idgrupocomissao, isfaturafranquia, codCEST, idEmpExclusivo, idProdCaixa);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Atualiza o IdProdCaixa do Produto pelo IdProd.
        /// </summary>
        public void updateProdutoCaixaByIdProd(int idProd, int? idProdCaixa)
        {
            try
            {
                // A null idProdCaixa is accepted and forwarded as null. This layer does not reject
                // it or substitute a value.
                dAOProducao.updateProdutoCaixaByIdProd(idProd, idProdCaixa);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza o IdProdInsumo do Produto pelo IdProd.
        /// </summary>
        public void updateProdutoPapelInsumoByIdProd(int idProd, int? idProdPapelInsumo)
        {
            try
            {
                // A narrow single-field update. Unlike the full insertProduto and updateProduto,
                // it rethrows through lancarExcecao rather than lancarExcecaoInnerException.
                dAOProducao.updateProdutoPapelInsumoByIdProd(idProd, idProdPapelInsumo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region PRODUTO CLASSE

        /// <summary>
        /// Obtém a classe do produto do id desejado.
        /// </summary>
        /// <param name="idClasse">Id da classe do produto a ser pesquisado.</param>
        public BD_ProdClasse getProdClasseByIdClasse(int idClasse)
        {
            try
            {
                // This is the same DAO call preencherProdutoRel makes for BD_ProdClasse, exposed
                // for callers that need only the class record.
                return dAOProducao.getProdClasseByIdClasse(idClasse);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Unlike most methods, this one wraps failures in a new Exception instead of calling
        /// Excecao. Callers see "- erro ao obter classe do produto todas (ServicoProducao): " plus
        /// the original message, with the original as InnerException.
        /// </summary>
        public List<BD_ProdClasse> getProdClasseByTodasAtiva()
        {
            try
            {
                return dAOProducao.getProdClasseByTodasAtiva();
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao obter classe do produto todas (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Same return type as getProdClasseByTodasAtiva, but failures go through
        /// Excecao.lancarExcecao. The two class lists therefore report errors in different shapes.
        /// </summary>
        public List<BD_ProdClasse> getProdClasseByTodasAtivaIsComercial()
        {
            try
            {
                return dAOProducao.getProdClasseByTodasAtivaIsComercial();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Returns the DAO's int? for idClasse unchanged. When it is null, no fallback to idClasse
        /// itself is applied here.
        /// </summary>
        public int? scalarProdClasseIdClasseSemLogoByIdClasse(int idClasse)
        {
            try
            {
                return dAOProducao.scalarProdClasseIdClasseSemLogoByIdClasse(idClasse);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region "FORMA FISCAL"

        /// <summary>
        /// Obtém as formad fiscais cadastradas no sistema.
        /// </summary>
        public List<BD_ProdFormaFiscal> getFormaFiscalByTodas()
        {
            try
            {
                // Lists every fiscal form. The lookup of a single form by code through
                // getFormaFiscalByCodFormaFiscal happens only inside preencherProdutoRel.
                return dAOProducao.getFormaFiscalByTodas();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region PAPEL

        /// <summary>
        /// Obtém os papéis ativos.
        /// </summary>
        public List<BD_ProdPapel> getProdPapelByTodosAtivo()
        {
            try
            {
                return dAOProducao.getProdPapelByTodosAtivo();
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao obter papel todos (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Obtém as gramaturas ativa.
        /// </summary>
        public List<BD_ProdPapelGramatura> getPapelGramaturaByAtivo()
        {
            try
            {
                // Returns active grammages for every paper at once. Use getPapelGramaturaByIdPapel
                // to restrict the list to one paper.
                return dAOProducao.getPapelGramaturaByAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as Gramaturas ativas pelo Id do papel.
        /// </summary>
        public List<BD_ProdPapelGramatura> getPapelGramaturaByIdPapel(int idPapel)
        {
            try
            {
                // idPapel is forwarded unchecked, so 0 or a negative id reaches the DAO as given.
                return dAOProducao.getPapelGramaturaByIdPapel(idPapel);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region TRIBUTACAO

        /// <summary>
        /// Obtém as tributaçãos ativas
        /// </summary>
        public List<BD_ProdTributacao> getProdTributacaoByAtivos()
        {
            try
            {
                // Lists tax rules for selection. preencherProdutoRel instead fetches a single rule
                // by id, sending 0 when the product has none.
                return dAOProducao.getProdTributacaoByAtivos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region PROD GRUPO COMISSAO

        /// <summary>
        /// Obtém os produtos grupo comissao ativos.
        /// </summary>
        public List<BD_ProdGrupoComissao> getProdGrupoComissaoByTodos()
        {
            try
            {
                // Returns the list as the DAO produced it; no filtering or sorting is added.
                return dAOProducao.getProdGrupoComissaoByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region UNIDADE

        /// <summary>
        /// Obtém as unidades ativas.
        /// </summary>
        public List<BD_ProdUnd> getProdUndByTodos()
        {
            try
            {
                // Lists units. The single-unit lookup that preencherProdutoRel uses is keyed by
                // the string CODUND, not by a numeric id.
                return dAOProducao.getProdUndByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region CATEGORIA

        /// <summary>
        /// Obtém a categoria do id desejado.
        /// </summary>
        public BD_ProdCategoria getProdCategoriaByIdCategoria(int idCategoria)
        {
            try
            {
                // The same DAO call preencherProdutoRel makes when BD_ProdCategoria is requested
                // and the product's IDCATEGORIA is set.
                return dAOProducao.getProdCategoriaByIdCategoria(idCategoria);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as categorias ativas.
        /// </summary>
        public List<BD_ProdCategoria> getProdCategoriaByAtivas()
        {
            try
            {
                // Nothing is cached, so each call goes back to the DAO.
                return dAOProducao.getProdCategoriaByAtivas();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region PROD SUB CATEGORIA

        /// <summary>
        /// Obtém a sub categoria do produto do id desejado.
        /// </summary>
        /// <param name="idSubCategoria">Id da sub categoria do produto a ser pesquisado.</param>
        public BD_ProdSubCategoria getProdSubCategoriaByIdSubCategoria(int idSubCategoria)
        {
            try
            {
                // The same lookup preencherProdutoRel uses for BD_ProdSubCategoria; here the id
                // comes from the caller instead of a product row.
                return dAOProducao.getProdSubCategoriaByIdSubCategoria(idSubCategoria);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Another list method with its own failure wrapper. Its prefix is "- erro ao obter
        /// SubCategoria do produto todas (ServicoProducao): " and the original is kept as
        /// InnerException.
        /// </summary>
        public List<BD_ProdSubCategoria> getProdSubCategoriaByTodasAtiva()
        {
            try
            {
                return dAOProducao.getProdSubCategoriaByTodasAtiva();
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao obter SubCategoria do produto todas (ServicoProducao): " + erro.Message, erro);
            }
        }

        #endregion

        #region VELOCIDADE PRODUCAO

        /// <summary>
        /// Obtém o peso medio da bobina pela largura.
        /// </summary>
        /// <param name="largura">Largura a ser pesquisada.</param>
        public decimal getBobPesoMedio(decimal largura)
        {
            try
            {
                // Reads one record by width and returns only its PESOMEDIO, mapping null to 0. A
                // record with PESOMEDIO null gives 0m; one holding 350.5 gives 350.5. The record
                // is dereferenced without a null test, so if the DAO yields null the member access
                // throws NullReferenceException, which the catch wraps with the prefix.
                return dAOProducao.getBobPesoMedioByLargura(largura).PESOMEDIO ?? 0;
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao obter peso medio da bobina (ServicoProducao): " + erro.Message, erro);
            }
        }

        /// <summary>
        /// Obtém o peso máximo da bobina pela largura.
        /// </summary>
        /// <param name="largura">Largura a ser pesquisada.</param>
        public decimal getBobPesoMaximo(decimal largura)
        {
            try
            {
                // Queries the same getBobPesoMedioByLargura record as getBobPesoMedio and takes
                // PESOMAXIMO from it, again mapping null to 0. A caller needing both values runs
                // two identical DAO queries, one per method.
                return dAOProducao.getBobPesoMedioByLargura(largura).PESOMAXIMO ?? 0;
            }
            catch (Exception erro)
            {
                throw new Exception("- erro ao obter peso medio da bobina (ServicoProducao): " + erro.Message, erro);
            }
        }

        #endregion

        #region ORDEM PRODUCAO

        #region BD_STATUS PROD ITEM

        public BD_StatusProdItem getStatusProdItem(string codStatus)
        {
            try
            {
                // The public name drops the ByCodStatus suffix of the DAO method it calls.
                // codStatus is forwarded as given, null included.
                return dAOProducao.getStatusProdItemByCodStatus(codStatus);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        /// <summary>
        /// Obtém a Ordem de Producao pelos campos;
        /// </summary>
        /// <param name="idProd">Id do produto.</param>
        /// <param name="idEdicao">Id do Edicao.</param>
        public List<BD_OrdemProducao> getOrdemProducaoByIdProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // Returns a list, so one idProd and idEdicao pair can map to several orders. The
                // service neither picks one nor treats an empty list specially.
                return dAOProducao.getOrdemProducaoByIdProdEdicao(idProd, idEdicao);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém a OrdemProducao e tabela relacionada
        /// </summary>
        public List<SC_OrdemProducao> getOrdemProducaoScriptByIdCliente(int idCliente)
        {
            try
            {
                // SC_OrdemProducao rows for one client come back unchanged. Here idCliente is an
                // int, whereas the conformity-report methods below take it as a string.
                return dAOProducao.getOrdemProducaoScriptByIdCliente(idCliente);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém o SC_OrdemProducaoDetalhe para a impressão da OP
        /// </summary>
        public SC_OrdemProducaoDetalhe getOrdemProducaoDetalhesByIdOrdem(int idOrdem)
        {
            try
            {
                // Returns a single detail object, not a list. Whatever the DAO yields for an
                // unknown idOrdem, null included, reaches the caller.
                return dAOProducao.getOrdemProducaoDetalhesByIdOrdem(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém o SC_OrdemProducaoDetalhe para detalhar se o item do pedido gerou OP em aberto
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByPedidoItem(int idPed, int idSeqItem)
        {
            try
            {
                // Keyed by the order number plus the item sequence. Both are int and forwarded in
                // the order idPed, idSeqItem.
                return dAOProducao.getOrdemProducaoDetalhesByPedidoItem(idPed, idSeqItem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as  OPs em aberto.
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // dataInicio and dataFim are forwarded with any time-of-day part intact. This
                // layer neither rounds them to whole days nor checks that dataInicio precedes
                // dataFim.
                return dAOProducao.getOrdemProducaoDetalhesByEmAbertoPeriodo(dataInicio, dataFim);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Uses the same idProd and idEdicao key pair as getOrdemProducaoByIdProdEdicao, but
        /// returns SC_OrdemProducaoDetalhe rows.
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return dAOProducao.getOrdemProducaoDetalhesByEmAbertoProdEdicao(idProd, idEdicao);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Filters on one production line id. getControleTintaByEmAbertoLinhaProd takes the same
        /// kind of line filter for its SC_ControleTinta rows.
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoLinhaProd(int idLinhaProdutiva)
        {
            try
            {
                return dAOProducao.getOrdemProducaoDetalhesByEmAbertoLinhaProd(idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Filters by idStatusSepCliche alone, with no date bounds. The next method adds a date
        /// range to the same filter.
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByControleSylerel(int idStatusSepCliche)
        {
            try
            {
                return dAOProducao.getOrdemProducaoDetalhesByControleSylerel(idStatusSepCliche);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Same status filter plus dataRecebimentoInicio and dataRecebimentoFim, forwarded in that
        /// order without any range check.
        /// </summary>
        public List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByStatusSeparacaoPeridodo(int idStatusSepCliche, DateTime dataRecebimentoInicio, DateTime dataRecebimentoFim)
        {
            try
            {
                return dAOProducao.getOrdemProducaoDetalhesByStatusSeparacaoPeridodo(idStatusSepCliche, dataRecebimentoInicio, dataRecebimentoFim);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém a pesquisa da Ordem de Producao pelo IdCliente.
        /// </summary>
        public List<SC_OrdemProducaoPesq> getOrdemProducaoPesqByIdCliente(int idCliente)
        {
            try
            {
                // One client's order search rows, returned unchanged. No period limit is applied
                // here.
                return dAOProducao.getOrdemProducaoPesqByIdCliente(idCliente);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém a pesquisa da Ordem de Producao pelo periodo da data de criação.
        /// </summary>
        public List<SC_OrdemProducaoPesq> getOrdemProducaoPesqByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // The period bounds go to the DAO untouched. An inverted range is not rejected at
                // this layer.
                return dAOProducao.getOrdemProducaoPesqByPeriodo(dataInicio, dataFim);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém a SC_OrdemDesempenhoProducao de uma data em específico. 
        /// </summary>
        public List<SC_OrdemDesempenhoProducao> getOrdemDesempenhoProducaoByDataFimProd(DateTime dataFimProd)
        {
            try
            {
                // Takes a single date, dataFimProd, rather than a range, and forwards its full
                // DateTime value.
                return dAOProducao.getOrdemDesempenhoProducaoByDataFimProd(dataFimProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        public List<SC_ControleTinta> getControleTintaByEmAbertoLinhaProd(int idLinhaProdutiva)
        {
            try
            {
                // Ink-control rows for one production line, returned as the DAO built them.
                return dAOProducao.getControleTintaByEmAbertoLinhaProd(idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza o Status da Ordem de Producao.
        /// </summary>
        public void updateOrdemProducaoIdStatusOrdem(int idOrdem, int idStatusOrdem)
        {
            try
            {
                // Writes idStatusOrdem as given. updateOrdemProducaoGeral can also change the
                // status together with the other order fields.
                dAOProducao.updateOrdemProducaoIdStatusOrdem(idOrdem, idStatusOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Sets the separation status and dataRecebimentoSylerel together in one DAO call. The
        /// signature allows null for the date.
        /// </summary>
        public void updateOrdemProducaoIdStatusSepCliche(int idOrdem, int idStatusSepCliche, DateTime? dataRecebimentoSylerel)
        {
            try
            {
                dAOProducao.updateOrdemProducaoIdStatusSepCliche(idOrdem, idStatusSepCliche, dataRecebimentoSylerel);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }
        
        /// <summary>
        /// Atualiza geral da Ordem de Producao.
        /// </summary>
        public void updateOrdemProducaoGeral(int idOrdem, DateTime? dataFimProd, string tempoGasto, string codUsuarioBaixa, int? idStatusOrdem,
            decimal? quantidadeProduzida, decimal? pesoDespedicio, int? volumes, int? idLinhaProdutiva, DateTime? dataLimiteBaixa,
            DateTime? dataInicioProd, string tempoPrevisto, int? idOperador, int? idOperadorCoord, string observacao)
        {
            try
            {
                // Fifteen positional arguments with several same-typed runs. tempoGasto,
                // tempoPrevisto, codUsuarioBaixa and observacao are all strings, and
                // idStatusOrdem, idLinhaProdutiva, idOperador and idOperadorCoord are all int?, so
                // a swap compiles silently. Time values travel as strings, with no parsing or
                // format check here.
                dAOProducao.updateOrdemProducaoGeral(idOrdem, dataFimProd, tempoGasto, codUsuarioBaixa, idStatusOrdem,
                    quantidadeProduzida, pesoDespedicio, volumes, idLinhaProdutiva, dataLimiteBaixa, dataInicioProd,
                    tempoPrevisto, idOperador, idOperadorCoord, observacao);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza o serviço do papel insumo da Ordem de Producao - Usado no Fechamento de OP para a ligação com o serviço de consumo de papel.
        /// </summary>
        public void updateOrdemProducaoIdInsumoPapel(int idOrdem, int idInsumoPapel)
        {
            try
            {
                // Takes idInsumoPapel as a plain int, whereas insertOrdemProducao and
                // insertOrdemProdLanc accept it as int?.
                dAOProducao.updateOrdemProducaoIdInsumoPapel(idOrdem, idInsumoPapel);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere Ordem de Producao e retorna o Id da OP.
        /// </summary>
        public int insertOrdemProducao(int? idCliente, int? idProd, int? idEdicao, int? idLinhaProdutiva, DateTime? dataCriacao, DateTime? dataLimiteBaixa,
            DateTime? dataInicioProd, DateTime? dataFimProd, string tempoPrevisto, string tempoGasto, decimal? quantidadeAProduzir, decimal?
            quantidadeProd, int? volumes, decimal? pesoDespedicio, string numerosPedidos, int? idInsumoPapel, int? idOperador, int? idOperadorCoord,
            decimal? precoMedio, string observacao, string codUsuarioCriacao, string codUsuarioBaixa, int? idStatusOrdem, int? idStatusSepCliche, string tempoPrevistoTotal)
        {
            try
            {
                // Returns the new order's id as the DAO yields it. All 25 arguments are forwarded
                // by position, and failures go through lancarExcecaoInnerException. This layer
                // opens no transaction around the insert; attaching items, launches or coils
                // afterwards means separate calls made by the caller.
                return dAOProducao.insertOrdemProducao(idCliente, idProd, idEdicao, idLinhaProdutiva, dataCriacao, dataLimiteBaixa,
                    dataInicioProd, dataFimProd, tempoPrevisto, tempoGasto, quantidadeAProduzir, quantidadeProd, volumes,
                    pesoDespedicio, numerosPedidos, idInsumoPapel, idOperador, idOperadorCoord, precoMedio, observacao, codUsuarioCriacao, codUsuarioBaixa,
                    idStatusOrdem, idStatusSepCliche, tempoPrevistoTotal);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        #endregion

        #region ORDEM RELAC

        /// <summary>
        /// Returns the raw BD_OrdemRelac rows. getOrdemRelacScriptByIdOrdem below returns the SC_
        /// projection for the same idOrdem.
        /// </summary>
        public List<BD_OrdemRelac> getOrdemRelacByIdOrdem(int idOrdem)
        {
            try
            {
                return dAOProducao.getOrdemRelacByIdOrdem(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém a relação de Orderm com os pedidos
        /// </summary>
        public List<SC_OrdemRelac> getOrdemRelacScriptByIdOrdem(int idOrdem)
        {
            try
            {
                // Same key as the raw query above; only the row type differs.
                return dAOProducao.getOrdemRelacScriptByIdOrdem(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere uma relação de Ordem com os itens do pedido.
        /// </summary>
        public void insertOrdemRelac(int idPed, int idSeqItem, int idOrdem)
        {
            try
            {
                // The argument order is idPed, idSeqItem, idOrdem, with the order id last, unlike
                // most methods here. All three are int, so a misordered call still compiles.
                // Nothing is returned.
                dAOProducao.insertOrdemRelac(idPed, idSeqItem, idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region ORDEM PROD LANC

        /// <summary>
        /// Obtém o lançamento de uma ordem específica
        /// </summary>
        public BD_OrdemProdLanc getOrdemProdLancByIdOrdemIdOrdemLanc(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // A launch is addressed by the pair idOrdem and idOrdemLanc, not by idOrdemLanc
                // alone. The methods below that target one launch all take both ids.
                return dAOProducao.getOrdemProdLancByIdOrdemIdOrdemLanc(idOrdem, idOrdemLanc);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os lançamentos de uma ordem.
        /// </summary>
        public List<SC_OrdemProdLanc> getOrdemProdLancScriptByIdOrdem(int idOrdem)
        {
            try
            {
                // All launches of one order as SC_ rows. The single-launch variants need
                // idOrdemLanc as well.
                return dAOProducao.getOrdemProdLancScriptByIdOrdem(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Same pair key as getOrdemProdLancByIdOrdemIdOrdemLanc, but returns a list of SC_ rows
        /// instead of one BD_ row.
        /// </summary>
        public List<SC_OrdemProdLanc> getOrdemProdLancScriptByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                return dAOProducao.getOrdemProdLancScriptByOrdemLancamento(idOrdem, idOrdemLanc);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um lançamento da ordem de producao.
        /// </summary>
        public void insertOrdemProdLanc(int idOrdem, int idOrdemLanc, int? idLinhaProdutiva, int? idOperador,
            int? idOperadorCoord, int? idInsumoPapel, string tempoPrevisto, string tempoGasto, DateTime? dataFimProd, decimal?
            quantidadeProduzida, decimal? pesoDesperdicio, string observacao, int? volume, string codUsuarioCriacao, decimal pesoPapelConsumido)
        {
            try
            {
                // The caller supplies idOrdemLanc; nothing here computes the next launch number,
                // and nothing is returned. pesoPapelConsumido is a non-nullable decimal, so every
                // call must pass a value.
                dAOProducao.insertOrdemProdLanc(idOrdem, idOrdemLanc, idLinhaProdutiva, idOperador, idOperadorCoord,
                    idInsumoPapel, tempoPrevisto, tempoGasto, dataFimProd, quantidadeProduzida, pesoDesperdicio, observacao, volume,
                    codUsuarioCriacao, pesoPapelConsumido);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Deleta um lançamento da ordem de producao.
        /// </summary>
        public void deleteOrdemProdLancByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // Removes only the launch. deleteTempoProducaoByOrdemLancamento takes the same key
                // pair and is not called from here.
                dAOProducao.deleteOrdemProdLancByOrdemLancamento(idOrdem, idOrdemLanc);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza um lançamento da ordem de producao.
        /// </summary>
        public void updateOrdemProdLancByOrdemLancamento(int idOrdem, int idOrdemLanc, int? idLinhaProdutiva, int? idOperador,
            int? idOperadorCoord, int? idInsulmoPapel, string observacao, DateTime? dataFimProd, decimal? quantidadeProduzida,
            decimal? pesoDesperdicio, int? volume, string tempoPrevisto, string tempoGasto, decimal pesoPapelConsumido)
        {
            try
            {
                // The argument order differs from insertOrdemProdLanc's. observacao comes right
                // after idInsulmoPapel, and tempoPrevisto and tempoGasto come near the end instead
                // of after the insumo id. There is also no codUsuarioCriacao.
                dAOProducao.updateOrdemProdLancByOrdemLancamento(idOrdem, idOrdemLanc, idLinhaProdutiva, idOperador, idOperadorCoord,
                    idInsulmoPapel, observacao, dataFimProd, quantidadeProduzida, pesoDesperdicio, volume, tempoPrevisto, tempoGasto,pesoPapelConsumido);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region ORDEM BOBINA RELAC

        /// <summary>
        /// Obtém as bobinas aplicadas em uma Ordem e tabela relacionada.
        /// </summary>
        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByIdOrdem(int idOrdem)
        {
            try
            {
                // Includes every coil linked to idOrdem. The next method is the variant named for
                // excluding the reserve ones.
                return dAOProducao.getOrdemBobinaRelacScriptByIdOrdem(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as bobinas aplicadas em uma Ordem sem as bobinas de reserva.
        /// </summary>
        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByIdOrdemSemReserva(int idOrdem)
        {
            try
            {
                return dAOProducao.getOrdemBobinaRelacScriptByIdOrdemSemReserva(idOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as bobinas aplicadas em uma Ordem.
        /// </summary>
        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // Narrows the coil list to one launch using the idOrdem and idOrdemLanc pair.
                return dAOProducao.getOrdemBobinaRelacScriptByLancamento(idOrdem, idOrdemLanc);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere a bobina na Ordem e atualiza a bobia para baixa de estoque.
        /// </summary>
        public void insertOrdemBobinaRelac(int idOrdem, int idOrdemLanc, int idProd, int idEdicao, int idBob)
        {
            try
            {
                // A coil is identified by the triple idProd, idEdicao, idBob and attached to the
                // launch identified by idOrdem and idOrdemLanc. The five ints are positional, so
                // order matters, and failures go through lancarExcecaoInnerException.
                dAOProducao.insertOrdemBobinaRelac(idOrdem, idOrdemLanc, idProd, idEdicao, idBob);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Remove a Bobina da Ordem e atualiza a bobia para retornar no estoque.
        /// </summary>
        public void deleteOrdemBobinaRelac(int idProd, int idEdicao, int idBob)
        {
            try
            {
                // Removal takes only the coil triple, without idOrdem or idOrdemLanc, so the call
                // does not name the order the coil is detached from.
                dAOProducao.deleteOrdemBobinaRelac(idProd, idEdicao, idBob);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        #endregion

        #region ORDEM PROD STATUS

        /// <summary>
        /// Obtém a descrição do Status da Ordem de Producao.
        /// </summary>
        /// <param name="idStatusOrdem">Id do Status da Ordem.</param>
        public string scalarOrdemProdStatusDescricao(int idStatusOrdem)
        {
            try
            {
                // Returns the description string exactly as the DAO yields it. An unknown
                // idStatusOrdem gets no default text here.
                return dAOProducao.scalarOrdemProdStatusDescricao(idStatusOrdem);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }
        #endregion

        #region ORDEM PROD SEPARACAO CLICHE

        /// <summary>
        /// Obtém a descrição do Status do Cliche (Status na Sylerel) da Ordem de Producao.
        /// </summary>
        /// <param name="idStatusSeparacao">Id do Status do Cliche (Status na Sylerel) da Ordem.</param>
        public string scalarOrdemProdSeparacaoClicheDescricao(int idStatusSeparacao)
        {
            try
            {
                // Same shape as scalarOrdemProdStatusDescricao, but keyed by the separation status
                // id that updateOrdemProducaoIdStatusSepCliche writes.
                return dAOProducao.scalarOrdemProdSeparacaoClicheDescricao(idStatusSeparacao);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region VELOCIDADE_PRODUCAO

        /// <summary>
        /// Obtém a velocidade de Producao do Id de velocidade.
        /// </summary>
        /// <param name="idVelocidade">Id da velocidade que deseja obter.</param>
        public BD_VelocidadeProducao getVelocidadeProducaoByIdVelocidade(int idVelocidade)
        {
            try
            {
                // Returns one BD_VelocidadeProducao as the DAO yields it; no not-found handling is
                // added.
                return dAOProducao.getVelocidadeProducaoByIdVelocidade(idVelocidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as velocidades de Producao tabeladas do sistema.
        /// </summary>
        public List<SC_VelocidadeProducao> getVelocidadeProducaoScriptByTodos()
        {
            try
            {
                // The full speed table as SC_ rows, with no filter.
                return dAOProducao.getVelocidadeProducaoScriptByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém uma Velocidade de Producao relacionada à Sub Categoria
        /// </summary>
        /// <param name="idSubCategoria">Id da sub categoria que deseja obter a velocidade de produção.</param>
        public List<SC_VelocidadeProducao> getVelocidadeProducaoScriptByIdSubCategoria(int idSubCategoria)
        {
            try
            {
                // Returns a list even though the key is a single subcategory, since one
                // subcategory can have several width and height entries.
                return dAOProducao.getVelocidadeProducaoScriptByIdSubCategoria(idSubCategoria);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza uma velocidade da producao pelo Id da velocidade informada.
        /// </summary>
        public void updateVelocidadeProducaoByIdVelocidade(int idVelocidade, int idSubCategoria, int largura, int altura, decimal velocidade)
        {
            try
            {
                // largura and altura are int here, while product dimensions elsewhere in this
                // class are decimal. The caller has to convert them, and any fractional part is
                // the caller's concern.
                dAOProducao.updateVelocidadeProducaoByIdVelocidade(idVelocidade, idSubCategoria, largura, altura, velocidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere uma velocidade da producao.
        /// </summary>
        public int insertVelocidadeProducao(int idSubCategoria, int largura, int altura, decimal velocidade)
        {
            try
            {
                // Returns the id the DAO assigns to the new speed row. Its parameter order is
                // largura before altura.
                return dAOProducao.insertVelocidadeProducao(idSubCategoria, largura, altura, velocidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Apaga uma a velocidade da producao pelo Id da Velocidade da producao.
        /// </summary>
        /// <param name="idVelocidade">Id da velocidade da producao a ser excluída.</param>
        public void deleteVelocidadeProducaoByIdVelocidade(int idVelocidade)
        {
            try
            {
                // Deletes by idVelocidade alone.
                dAOProducao.deleteVelocidadeProducaoByIdVelocidade(idVelocidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtem velocidade de Producao
        /// </summary>
        public decimal scalarProdVelocidade(int idSubCategoria, int altura,int largura)
        {
            try
            {
                // The argument order here is altura, largura, the reverse of
                // insertVelocidadeProducao and updateVelocidadeProducaoByIdVelocidade, which take
                // largura, altura. All are int, so a swapped call compiles and queries the wrong
                // dimensions.
                return dAOProducao.scalarProdVelocidade(idSubCategoria, altura, largura);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Pesquisa se id da Velocidade já existe no sistema.
        /// </summary>
        public int scalarVelocidadeProducaoCountByJaExiste(int idSubCategoria, int altura, int largura, int idVelocidade)
        {
            try
            {
                // Also takes altura before largura, with idVelocidade last. It returns a plain int
                // count, unlike scalarProdutoCountByCodigoProd, which returns int?.
                return dAOProducao.scalarVelocidadeProducaoCountByJaExiste(idSubCategoria, altura, largura, idVelocidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region TEMPO PRODUCAO

        /// <summary>
        /// Obtém o tempo de Producao do Id do tempo de producao.
        /// </summary>
        /// <param name="idTempoProd">Id do tempo de producao que deseja obter.</param>
        public BD_TempoProducao getTempoProducaoByIdTempoProd(int idTempoProd)
        {
            try
            {
                // Returns one BD_TempoProducao as the DAO yields it.
                return dAOProducao.getTempoProducaoByIdTempoProd(idTempoProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os tempos de Producao do sistema.
        /// </summary>
        public List<SC_TempoProducao> getTempoProducaoScriptByTodos()
        {
            try
            {
                // Every time entry as SC_ rows, with no date or line filter.
                return dAOProducao.getTempoProducaoScriptByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os tempos de Producao do sistema por data.
        /// </summary>
        public List<SC_TempoProducao> getTempoProducaoScriptByDataPeriodo(DateTime dataInicio, DateTime dataFim, bool isGeral,int idLinhaProdutiva)
        {
            try
            {
                // isGeral and idLinhaProdutiva are forwarded alongside the period. How they
                // combine with the dates is decided in the DAO.
                return dAOProducao.getTempoProducaoScriptByDataPeriodo(dataInicio, dataFim,isGeral,idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um tempo de Producao.
        /// </summary>
        public int insertTempoProducao(int idTempoProdTipo, DateTime? dataInicio, DateTime? dataFim, string observacao,
            int? idLinhaProdutiva, string codUsuarioCriacao, int? idTempoProdGeral,int? idOrdem,int? idOrdemLanc, bool? isGeral, string tempoPrevisto)
        {
            try
            {
                // A time entry carries both idTempoProdGeral and the idOrdem and idOrdemLanc pair
                // as nullable values. This layer does not enforce which combination is set. It
                // returns the new id.
                return dAOProducao.insertTempoProducao(idTempoProdTipo, dataInicio, dataFim, observacao, idLinhaProdutiva, codUsuarioCriacao, idTempoProdGeral, idOrdem, idOrdemLanc, isGeral,tempoPrevisto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Apaga um tempo de Producao pelo id do tempo de Producao.
        /// </summary>
        /// <param name="idTempoProd">Id do tempo de producao a ser excluído.</param>
        public void deleteTempoProducaoByIdTempoProd(int idTempoProd)
        {
            try
            {
                // Failures here go through lancarExcecaoInnerException, like the by-geral delete
                // below but unlike the by-launch delete.
                dAOProducao.deleteTempoProducaoByIdTempoProd(idTempoProd);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Apaga um tempo de Producao pelo id do tempo de Producao Geral.
        /// </summary>
        public void deleteTempoProducaoByIdTempoProdGeral(int idTempoProdGeral)
        {
            try
            {
                // Deletes by idTempoProdGeral, the key that insertTempoProducao accepts as a
                // nullable link.
                dAOProducao.deleteTempoProducaoByIdTempoProdGeral(idTempoProdGeral);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Apaga um tempo de producao pela OP e o Lançamento.
        /// </summary>
        public void deleteTempoProducaoByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // Keyed by the launch pair idOrdem and idOrdemLanc. Failures use lancarExcecao,
                // unlike the two deletes above.
                dAOProducao.deleteTempoProducaoByOrdemLancamento(idOrdem, idOrdemLanc);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza um tempo da Producao pelo Id do tempo informado.
        /// </summary>
        public void updateTempoProducaoByIdTempoProd(int idTempoProd, int idTempoProdTipo, DateTime? dataInicio, DateTime?
            dataFim, string observacao, int? idLinhaProdutiva, string tempoPrevisto)
        {
            try
            {
                // Updates one entry by id, including idTempoProdTipo and idLinhaProdutiva.
                dAOProducao.updateTempoProducaoByIdTempoProd(idTempoProd, idTempoProdTipo, dataInicio, dataFim, observacao, idLinhaProdutiva, tempoPrevisto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Atualiza um tempo da Producao pelo Id do tempo geral informado.
        /// </summary>
        public void updateTempoProducaoByIdTempoProdGeral(int idTempoProdGeral, int idTempoProdTipo, DateTime? dataInicio, DateTime?
            dataFim, string observacao, string tempoPrevisto)
        {
            try
            {
                // Takes no idLinhaProdutiva, unlike the by-id and by-launch updates.
                dAOProducao.updateTempoProducaoByIdTempoProdGeral(idTempoProdGeral, idTempoProdTipo, dataInicio, dataFim, observacao, tempoPrevisto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Atualiza um tempo da Producao pela OP e o Lançamento.
        /// </summary>
        public void updateTempoProducaoByOrdemLancamento(int idOrdem,int idOrdemLanc, DateTime? dataInicio, DateTime?
            dataFim, string observacao, int? idLinhaProdutiva, string tempoPrevisto)
        {
            try
            {
                // Takes no idTempoProdTipo, unlike the two updates above. Failures use
                // lancarExcecao rather than lancarExcecaoInnerException.
                dAOProducao.updateTempoProducaoByOrdemLancamento(idOrdem, idOrdemLanc, dataInicio, dataFim, observacao, idLinhaProdutiva, tempoPrevisto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region REL_CONFORMIDADE

        /// <summary>
        /// Obtém Relatórios de Não Conformidade/Reclamações pelo Cliente.
        /// </summary>
        public List<SC_RelConformidade> getRelConformidadeScriptByIdCliente(string idCliente)
        {
            try
            {
                // idCliente is a string here, while the order queries above take an int client id.
                return dAOProducao.getRelConformidadeScriptByIdCliente(idCliente);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém Relatório de Não Conformidade/Reclamação do id pesq informado.
        /// </summary>
        /// <param name="idRelConformidade">Id do relatório na tabela SC_RelConformidade.</param>
        public SC_RelConformidadePesq getRelConformidadeScriptPesqByIdRelConformidade(int idRelConformidade)
        {
            try
            {
                // Returns one SC_RelConformidadePesq, not a list.
                return dAOProducao.getRelConformidadeScriptPesqByIdRelConformidade(idRelConformidade);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as visualizações de Relatorio Conformidade pesq pelo id cliente.
        /// </summary>
        /// <param name="idCliente">Id do Cliente desejado.</param>
        public List<SC_RelConformidadePesq> getRelConformidadeScriptPesqByIdCliente(string idCliente)
        {
            try
            {
                // Uses the same string client key as getRelConformidadeScriptByIdCliente but
                // returns the search projection.
                return dAOProducao.getRelConformidadeScriptPesqByIdCliente(idCliente);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as visualizações de Relatorio Conformidade pesq pelo período.
        /// </summary>
        /// <param name="dataInicio">Data de início desejada.</param>
        /// <param name="dataFim">Data Fim desejada.</param>
        /// <param name="idTipo">Id tipo desejado.</param>
        public List<SC_RelConformidadePesq> getRelConformidadeScriptPesqByPeriodoTipo(DateTime dataInicio, DateTime dataFim, int idTipo)
        {
            try
            {
                // idTipo is an int here, while insertRelConformidade and updateRelConformidade
                // take it as short?.
                return dAOProducao.getRelConformidadeScriptPesqByPeriodoTipo(dataInicio, dataFim, idTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza o Relatório de Conformidade/Não Conformidade do Id desejado.
        /// </summary>
        public void updateRelConformidade(int idRelConformidade, string idCliente, string resumo, short? idTipo)
        {
            try
            {
                // idTipo may be null. Nothing is validated against getRelConformidadeTipoByTodos
                // before the write.
                dAOProducao.updateRelConformidade(idRelConformidade, idCliente, resumo, idTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um Relatório de Conformidade/Não Conformidade.
        /// </summary>
        public int insertRelConformidade(string idCliente, string resumo, short? idTipo, DateTime dataHora, string codUsuario)
        {
            try
            {
                // dataHora is non-nullable, so every report is inserted with an explicit
                // timestamp. Returns the new id.
                return dAOProducao.insertRelConformidade(idCliente, resumo, idTipo, dataHora, codUsuario);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region REL_CONFORMIDADE_TIPO

        /// <summary>
        /// Obtém os tipos de relatórios de Não Conformidade/Reclamações.
        /// </summary>
        public List<BD_RelConformidadeTipo> getRelConformidadeTipoByTodos()
        {
            try
            {
                // The list of report types, unchanged.
                return dAOProducao.getRelConformidadeTipoByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region OPERADOR

        /// <summary>
        /// Obtém o operador do Id desejado.
        /// </summary>
        public BD_Operador getOperadorByIdOperador(int idOperador)
        {
            try
            {
                // Returns one operator as the DAO yields it.
                return dAOProducao.getOperadorByIdOperador(idOperador);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }
        /// <summary>
        /// Obtém os operadores ativos.
        /// </summary>
        public List<BD_Operador> getOperadorByAtivo()
        {
            try
            {
                // Active operators of every type. getOperadorByAtivoIdTipo narrows the list to one
                // type.
                return dAOProducao.getOperadorByAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os operadores ativos pelo idTipo.
        /// </summary>
        public List<BD_Operador> getOperadorByAtivoIdTipo(int idTipo)
        {
            try
            {
                // The type id matches the keys listed by getOperadorTipoByTodos.
                return dAOProducao.getOperadorByAtivoIdTipo(idTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os operadores.
        /// </summary>
        public List<BD_Operador> getOperadorByTodos()
        {
            try
            {
                // Includes inactive operators, unlike the two active-only lists above.
                return dAOProducao.getOperadorByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtem um script de operador
        /// </summary>
        public List<SC_Operador> getOperadorScriptByTodos()
        {
            try
            {
                // The SC_ projection of all operators.
                return dAOProducao.getOperadorScriptByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza um operador no Id do operador desejado.
        /// </summary>
        public void updateOperadorByIdOperador(int idOperador, string nome, bool ativo, int idTipo)
        {
            try
            {
                // ativo and idTipo are plain values, so every update sets both explicitly.
                dAOProducao.updateOperadorByIdOperador(idOperador, nome, ativo, idTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um operador.
        /// </summary>
        public int insertOperador(string nome, bool ativo, int idTipo)
        {
            try
            {
                // Returns the id of the new operator.
                return dAOProducao.insertOperador(nome, ativo, idTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region OPERADOR TIPO

        /// <summary>
        /// Obtém os tipos de operadoras cadastrados no banco.
        /// </summary>
        public List<BD_OperadorTipo> getOperadorTipoByTodos()
        {
            try
            {
                // Lists the operator types whose ids getOperadorByAtivoIdTipo and the operator
                // insert and update take.
                return dAOProducao.getOperadorTipoByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }
        #endregion

        #region LINHA PRODUTIVA

        /// <summary>
        /// Obtém a Linha Produtiva pelo o Id desejado.
        /// </summary>
        public BD_LinhaProdutiva getLinhaProdutivaByIdLinhaProdutiva(int idLinhaProdutiva)
        {
            try
            {
                // Returns one production line as the DAO yields it.
                return dAOProducao.getLinhaProdutivaByIdLinhaProdutiva(idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as linhas produtivas ativas.
        /// </summary>
        public List<BD_LinhaProdutiva> getLinhaProdutivaByAtiva()
        {
            try
            {
                // Active lines only. getLinhaProdutivaScriptByTodos returns all lines as SC_ rows.
                return dAOProducao.getLinhaProdutivaByAtiva();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém as linhas produtivas pelo seu Id do centro de custo.
        /// </summary>
        /// <param name="idCentroCusto">Id do centro de custo.</param>
        public List<BD_LinhaProdutiva> getLinhaProdutivaByIdCentroCusto(int idCentroCusto)
        {
            try
            {
                // Filters by one cost centre, the same kind of id getCentroCustoByTodasAtivo
                // lists.
                return dAOProducao.getLinhaProdutivaByIdCentroCusto(idCentroCusto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        public List<SC_LinhaProdutiva> getLinhaProdutivaScriptByTodos()
        {
            try
            {
                return dAOProducao.getLinhaProdutivaScriptByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém o id linha produtiva da ultima OrdemProducao
        /// </summary>
        public int scalarIdLinhaProdutivaByUltimaOrdemProducao()
        {
            try
            {
                // Returns a plain int, so the DAO must produce a value. Nothing here supplies a
                // default when no order exists.
                return dAOProducao.scalarIdLinhaProdutivaByUltimaOrdemProducao();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza uma Linha Produtiva.
        /// </summary>
        public void updateLinhaProdutivaByIdLinhaProdutiva(int idLinhaProdutiva, string nome, int? idCentroCusto, bool ativa,
            int? idOperador, string codLinhaProdutiva, string descricaoTecnica, int? idOperadorCoord, TimeSpan? horasDisponiveis)
        {
            try
            {
                // horasDisponiveis is a TimeSpan?, while production times elsewhere in this class
                // travel as strings. Failures use lancarExcecaoInnerException.
                dAOProducao.updateLinhaProdutivaByIdLinhaProdutiva(idLinhaProdutiva, nome, idCentroCusto, ativa, idOperador,
                    codLinhaProdutiva, descricaoTecnica, idOperadorCoord, horasDisponiveis);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        /// <summary>
        /// Insere uma Linha Produtiva.
        /// </summary>
        public int insertLinhaProdutiva(string nome, int? idCentroCusto, bool ativa, int? idOperador, string codLinhaProdutiva,
            string descricaoTecnica, int? idOperadorCoord, TimeSpan? horasDisponiveis)
        {
            try
            {
                // Same argument list as the update minus idLinhaProdutiva. Returns the new line's
                // id.
                return dAOProducao.insertLinhaProdutiva(nome, idCentroCusto, ativa, idOperador, codLinhaProdutiva, descricaoTecnica, idOperadorCoord, horasDisponiveis);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecaoInnerException(erro);
            }
        }

        #endregion

        #region TEMPO PRODUCAO TIPO

        /// <summary>
        /// Obtém um tempo do tipode Producao relativo ao id desejado.
        /// </summary>
        /// <param name="idTempoTipo">Id do tipo de tempo de producao que deseja obter.</param>
        public BD_TempoProducaoTipo getTempoProducaoTipoByIdTempoTipo(int idTempoTipo)
        {
            try
            {
                // Returns one time-type record as the DAO yields it.
                return dAOProducao.getTempoProducaoTipoByIdTempoTipo(idTempoTipo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém os tempos de Producao ativos no sistema.
        /// </summary>
        public List<BD_TempoProducaoTipo> getTempoProducaoTipoByAtivo()
        {
            try
            {
                // Active time types as BD_ rows; the two script methods below return SC_ rows.
                return dAOProducao.getTempoProducaoTipoByAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        public List<SC_TempoProducaoTipo> getTempoProducaoTipoScriptByTodos()
        {
            try
            {
                return dAOProducao.getTempoProducaoTipoScriptByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        public List<SC_TempoProducaoTipo> getTempoProducaoTipoScriptByAtivo()
        {
            try
            {
                return dAOProducao.getTempoProducaoTipoScriptByAtivo();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza um tempo de Producao pelo Id do tempo informado.
        /// </summary>
        public void updateTempoProducaoTipo(int idTempoProdTipo, string descricao, string tempoPrevisto, bool ativo)
        {
            try
            {
                // tempoPrevisto is a string here, as in the time-entry methods, with no format
                // check at this layer.
                dAOProducao.updateTempoProducaoTipo(idTempoProdTipo, descricao,tempoPrevisto, ativo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Insere um tempo de Producao.
        /// </summary>
        public int insertTempoProducaoTipo(string descricao, string tempoPrevisto, bool ativo)
        {
            try
            {
                // Returns the new time type's id.
                return dAOProducao.insertTempoProducaoTipo(descricao,tempoPrevisto, ativo);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region ESTOQUE PAPEL

        public List<SC_EstoquePapel> getEstoquePapelByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Reduces the company list to IDEMP values before querying, so only ids reach the
                // DAO, with order and duplicates kept. Companies with IDEMP 1, 3 and 3 become [1,
                // 3, 3], and an empty list becomes an empty id list. A null listaEmpresaValida
                // makes Select throw ArgumentNullException, which the catch hands to Excecao like
                // any DAO error.
                List<int> idsEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                return dAOProducao.getEstoquePapelByTodos(idsEmp);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }
        #endregion

        #region PERIODO APURACAO

        public List<BD_PeriodoApuracao> getPeriodoApuracaoByTodos()
        {
            try
            {
                // The periods come from a DAOCompra built anew on each call; the shared
                // dAOProducao is not involved.
                DAOCompra dao = new DAOCompra();
                return dao.getPeriodoApuracaoByTodos();
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region DESEMPENHO PRODUCAO

        /// <summary>
        /// Obtém um SC_DesempenhoProducao pelo IdDesempenho.
        /// </summary>
        public SC_DesempenhoProducao getDesempenhoProducaoScriptByIdDesempenho(int idDesempenho)
        {
            try
            {
                // Returns one SC_DesempenhoProducao by id.
                return dAOProducao.getDesempenhoProducaoScriptByIdDesempenho(idDesempenho);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém um SC_DesempenhoProducao pelo período.
        /// </summary>
        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // Filters by period alone; the variants below add operator, coordinator, line or
                // cost-centre ids.
                return dAOProducao.getDesempenhoProducaoScriptByPeriodo(dataInicio, dataFim);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém um SC_DesempenhoProducao pelo período.
        /// </summary>
        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodoOperador(DateTime dataInicio, DateTime dataFim, int idOperador)
        {
            try
            {
                // Same period filter plus one idOperador.
                return dAOProducao.getDesempenhoProducaoScriptByPeriodoOperador(dataInicio, dataFim, idOperador);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }


        /// <summary>
        /// Obtém um SC_DesempenhoProducao para o relatório.
        /// </summary>
        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByRelatorioRealizado(DateTime dataInicio, DateTime dataFim,
            int idOperador, int idOperadorCoord, int idLinhaProdutiva, int idCentroCusto)
        {
            try
            {
                // The four ids are forwarded in the order idOperador, idOperadorCoord,
                // idLinhaProdutiva, idCentroCusto. All are int, so a misordered call compiles.
                return dAOProducao.getDesempenhoProducaoScriptByRelatorioRealizado(dataInicio, dataFim, idOperador, idOperadorCoord, idLinhaProdutiva,idCentroCusto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }


        /// <summary>
        /// Obtém um SC_DesempenhoProducao para o relatório.
        /// </summary>
        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodoCoordLinhaCentro(DateTime dataInicio, DateTime dataFim,int idOperadorCoord, int idLinhaProdutiva,int idCentroCusto)
        {
            try
            {
                // The same filters as the report method above minus idOperador, in the order
                // idOperadorCoord, idLinhaProdutiva, idCentroCusto.
                return dAOProducao.getDesempenhoProducaoScriptByPeriodoCoordLinhaCentro(dataInicio, dataFim, idOperadorCoord, idLinhaProdutiva, idCentroCusto);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }


        /// <summary>
        /// Deleta um desempenho de processo.
        /// </summary>
        public void deleteDesempenhoProducaoByIdDesempenho(int idDesempenho)
        {
            try
            {
                // Deletes only the performance record. Its observation rows are removed by
                // deleteDesempenhoProducaoObsByIdDesempenho, which this method does not call.
                dAOProducao.deleteDesempenhoProducaoByIdDesempenho(idDesempenho);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza um desempenho de processo.
        /// </summary>
        public void updateDesempenhoProducaoByIdDesempenho(int idDesempenho, int idOperador, short? cumpriuMeta, DateTime? horaMaqLigada, DateTime?
            horaProdutiva, DateTime? horaDisponivel, decimal? pesoPerda, double? metaMinima, double? metaDesafio, double? metaRealizado, string codUsuarioCriacao, DateTime?
            data, int? idOperadorCoord, decimal? pesoRealizado, int? idLinhaProdutiva)
        {
            try
            {
                // Goals are double? while weights are decimal?, so values need the matching type.
                // All 15 arguments are positional.
                dAOProducao.updateDesempenhoProducaoByIdDesempenho(idDesempenho, idOperador, cumpriuMeta, horaMaqLigada, horaProdutiva,
                    horaDisponivel, pesoPerda, metaMinima, metaDesafio, metaRealizado, codUsuarioCriacao, data, idOperadorCoord, pesoRealizado,
                    idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Atualiza o Peso de Perda e no Relatório de Produtividade do realizado pelo o id desempenho.
        /// </summary>
        public void updateDesempenhoProducaoPerdaRealizadoByIdDesempenho(int idDesempenho, decimal pesoPerda, double metaRealizado, decimal pesoRealizado)
        {
            try
            {
                // Changes only pesoPerda, metaRealizado and pesoRealizado. All three are
                // non-nullable, so each call writes explicit values.
                dAOProducao.updateDesempenhoProducaoPerdaRealizadoByIdDesempenho(idDesempenho, pesoPerda, metaRealizado,
                    pesoRealizado);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Inserir um desempenho de processo.
        /// </summary>
        public int insertDesempenhoProducao(int idOperador, short? cumpriuMeta, DateTime? horaMaqLigada, DateTime?
            horaProdutiva, DateTime? horaDisponivel, decimal? pesoPerda, double? metaMinima, double? metaDesafio, double? metaRealizado,
            string codUsuarioCriacao, DateTime? data, int? idOperadorCoord, decimal? pesoRealizado, int? idLinhaProdutiva)
        {
            try
            {
                // Returns the new record's id. The argument list matches the update without
                // idDesempenho.
                return dAOProducao.insertDesempenhoProducao(idOperador, cumpriuMeta, horaMaqLigada, horaProdutiva,
                    horaDisponivel, pesoPerda, metaMinima, metaDesafio, metaRealizado, codUsuarioCriacao, data, idOperadorCoord, pesoRealizado, idLinhaProdutiva);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Verificar se a Data já existe na tabela de desempenho de processo.
        /// </summary>
        public int scalarDesempenhoProducaoCountByData(DateTime data)
        {
            try
            {
                // Counts by date alone and returns a plain int.
                return dAOProducao.scalarDesempenhoProducaoCountByData(data);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Verificar se a Data já existe na tabela de desempenho de processo e traz o idDesemp.
        /// </summary>
        public int? scalarDesempenhoProducaoIdDesempenhoByData(int idLinhaProdutiva,int idOperador,int idOperadorCoord,DateTime data)
        {
            try
            {
                // Returns int? unchanged, null included. Unlike the count above, it narrows by
                // line, operator and coordinator as well as date.
                return dAOProducao.scalarDesempenhoProducaoIdDesempenhoByData(idLinhaProdutiva,idOperador,idOperadorCoord,data);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion

        #region DESEMPENHO PRODUCAO OBS

        /// <summary>
        /// Obtém um BD_DesempenhoProducaoObs pelo IdDesempenhoObs.
        /// </summary>
        public BD_DesempenhoProducaoObs getDesempenhoProducaoObsByIdDesempenhoObs(int idDesempenhoObs)
        {
            try
            {
                // Returns one observation row by its own id.
                return dAOProducao.getDesempenhoProducaoObsByIdDesempenhoObs(idDesempenhoObs);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Obtém um BD_DesempenhoProducaoObs pelo IdDesempenho.
        /// </summary>
        public List<BD_DesempenhoProducaoObs> getDesempenhoProducaoObsByIdDesempenho(int idDesempenho)
        {
            try
            {
                // Returns every observation row attached to one idDesempenho.
                return dAOProducao.getDesempenhoProducaoObsByIdDesempenho(idDesempenho);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Deleta um desempenho de processo Obs pelo IdDesempenhoObs.
        /// </summary>
        public void deleteDesempenhoProducaoObsByIdDesempenhoObs(int idDesempenhoObs)
        {
            try
            {
                // Removes a single observation by its own id.
                dAOProducao.deleteDesempenhoProducaoObsByIdDesempenhoObs(idDesempenhoObs);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// Deleta um desempenho de processo Obs pelo IdDesempenho.
        /// </summary>
        public void deleteDesempenhoProducaoObsByIdDesempenho(int idDesempenho)
        {
            try
            {
                // Removes all observations of one idDesempenho in one call, unlike the single-row
                // delete above.
                dAOProducao.deleteDesempenhoProducaoObsByIdDesempenho(idDesempenho);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        /// <summary>
        /// inserir um desempenho de processo obs.
        /// </summary>
        public void insertDesempenhoProducaoObs(int idDesempenho, string observacao)
        {
            try
            {
                // Returns nothing, unlike insertDesempenhoProducao, which returns the new id. The
                // observation text is forwarded as given.
                dAOProducao.insertDesempenhoProducaoObs(idDesempenho, observacao);
            }
            catch (Exception erro)
            {
                throw Excecao.lancarExcecao(erro);
            }
        }

        #endregion
    }
}
