/*
 * Sits between the forms and the data access objects: each public method calls a DAO or another
 * service and either returns the rows as they come or builds relation objects (RL_...) with one
 * extra lookup per row. One DAOFormsPadrao is created in the constructor and shared by all calls.
 * DAOComercial, DAOProducao, ServicoGeral and ServicoProducao are created fresh inside the methods
 * that use them. The duplicate-interaction script queries all pass through one private filter that
 * keeps only rows for the companies the caller supplies. Every method catches any exception and
 * rethrows it, either as a new Exception whose message puts a prefix before the inner message, or
 * through Excecao.lancarExcecao.
 */
using CamadaDados.DAO;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.Servicos
{
    public class ServicoFormsPadrao
    {
        /// <summary>
        /// The instance methods share this DAO for the whole life of the service object, because
        /// the constructor assigns it once.
        /// </summary>
        private DAOFormsPadrao daoFormsPadrao;

        public ServicoFormsPadrao()
        {
            daoFormsPadrao = new DAOFormsPadrao();
        }

        /// <summary>
        /// Wraps each release row of the origin in an RL_Liberacao and attaches its permission when
        /// the row has one. The result has the same count and order as the rows the DAO returns.
        /// </summary>
        public List<RL_Liberacao> getLiberacaoRelByOrigem(int idOrigem, string descOrigem)
        {
            try
            {
                // This service is created on every call and is used only to look up permissions
                // inside the loop.
                ServicoGeral servicoGeral = new ServicoGeral();

                List<RL_Liberacao> lista = new List<RL_Liberacao>();
                List<BD_Liberacao> listabd = daoFormsPadrao.getLiberacaoByOrigem(idOrigem, descOrigem);
                foreach (var item in listabd)
                {
                    RL_Liberacao rl = new RL_Liberacao();
                    rl.BD_Liberacao = item;
                    // Rows without IDPERMISSAO leave BD_Permissao at its default. Each row that
                    // has a permission costs one lookup, so 10 such rows mean 10 calls to
                    // getPermissaoByIdPermissao.
                    if (rl.BD_Liberacao.IDPERMISSAO.HasValue)
                    {
                        rl.BD_Permissao = servicoGeral.getPermissaoByIdPermissao(rl.BD_Liberacao.IDPERMISSAO.Value);
                    }
                    lista.Add(rl);
                }

                return lista;

            }
            catch (Exception ex) { throw new Exception("- erro ao obter relLiberacao pela origem (ServicoFormsPadrao): " + ex.Message, ex); }
        }
        /// <summary>
        /// Returns the raw rows with no permission lookup, for callers that do not need the
        /// RL_Liberacao wrapper.
        /// </summary>
        public List<BD_Liberacao> getLiberacaoByOrigem(int idOrigem, string descOrigem)
        {
            try
            {
                return daoFormsPadrao.getLiberacaoByOrigem(idOrigem, descOrigem);

            }
            catch (Exception ex) { throw new Exception("- erro ao obter liberacao pela origem (ServicoFormsPadrao): " + ex.Message, ex); }
        }

        /// <summary>
        /// The nullable arguments go to the DAO unchanged, and nothing is checked at this level.
        /// </summary>
        public void setLiberacao(int? idOrigem, string descOrigem, string motivo, DateTime? dataCriacao, string codUsuario, int? idPermissao)
        {
            try
            {
                daoFormsPadrao.setLiberacao(idOrigem, descOrigem, motivo, dataCriacao, codUsuario, idPermissao);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir liberacao (ServicoFormsPadrao): " + ex.Message, ex); }
        }

        public List<BD_DupInteracao> getDupInteracaoByIdDup(int idDup)
        {
            try
            {
                return daoFormsPadrao.getDupInteracaoByIdDup(idDup);

            }
            catch (Exception ex) { throw new Exception("- erro ao obter dupinteracao por idDup (ServicoFormsPadrao): " + ex.Message, ex); }
        }

        /// <summary>
        /// Unlike the idDup variant, failures here go through Excecao.lancarExcecao, and the
        /// exception it returns is what gets thrown.
        /// </summary>
        public List<BD_DupInteracao> getDupInteracaoByIdCliente(int idCliente)
        {
            try
            {
                return daoFormsPadrao.getDupInteracaoByIdCliente(idCliente);

            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Fetches the client's script rows, then keeps only those whose company is allowed (see
        /// filtraEmpresaDupInteracaoScript).
        /// </summary>
        public List<SC_DupInteracao> getDupInteracaoScriptByCliente(int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_DupInteracao> lista = daoFormsPadrao.getDupInteracaoScriptByCliente(idCliente);
                lista = filtraEmpresaDupInteracaoScript(lista, listaEmpresaValida);
                return lista;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Runs the same company filter over the rows the DAO returns for the date range.
        /// </summary>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAuto(DateTime dataInico, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_DupInteracao> lista = daoFormsPadrao.getDupInteracaoScriptByPeriodoNaoAuto(dataInico, dataFim);
                lista = filtraEmpresaDupInteracaoScript(lista, listaEmpresaValida);
                return lista;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }
        /// <summary>
        /// Same as the period query, with the DAO narrowing to one client before the company filter
        /// runs.
        /// </summary>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAutoCliente(DateTime dataInico, DateTime dataFim, int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_DupInteracao> lista = daoFormsPadrao.getDupInteracaoScriptByPeriodoNaoAutoCliente(dataInico, dataFim, idCliente);
                lista = filtraEmpresaDupInteracaoScript(lista, listaEmpresaValida);
                return lista;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Same as the period query, with the DAO narrowing to one user code before the company
        /// filter runs.
        /// </summary>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAutoUsuario(DateTime dataInico, DateTime dataFim, String codUsuario, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_DupInteracao> lista = daoFormsPadrao.getDupInteracaoScriptByPeriodoNaoAutoUsuario(dataInico, dataFim, codUsuario);
                lista = filtraEmpresaDupInteracaoScript(lista, listaEmpresaValida);
                return lista;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Keeps a row when its IDEMP is among the allowed companies or when IDEMP is null.
        /// Example: allowed companies 1 and 3, rows with IDEMP 1, 2 and null, so the rows with 1
        /// and null remain. An empty allowed list leaves only the null-company rows.
        /// </summary>
        private List<SC_DupInteracao> filtraEmpresaDupInteracaoScript(List<SC_DupInteracao> listaSC_DupInteracao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // If listaEmpresaValida is null, Select throws ArgumentNullException, which the
                // catch passes to Excecao.lancarExcecao.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // The explicit null test is what keeps company-less rows. Without it,
                // GetValueOrDefault would turn null into 0, and such rows would survive only when
                // 0 is an allowed id.
                listaSC_DupInteracao = listaSC_DupInteracao.Where(row => (listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null)).ToList();
                return listaSC_DupInteracao;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Here the interaction type is a string, while the order and invoice variants take a
        /// short.
        /// </summary>
        public void setDupInteracao(int idDup, string historico, DateTime dataCriacao, string codUsuario, string tipo)
        {
            try
            {
                daoFormsPadrao.insertDupInteracao(idDup, historico, dataCriacao, codUsuario, tipo);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir dupinteracao (ServicoFormsPadrao): " + ex.Message, ex); }
        }


        /// <summary>
        /// Returns the DAO's rows for the order as they come.
        /// </summary>
        public List<BD_PedInteracao> getPedInteracaoByIdPed(int idPed)
        {
            try
            {
                return daoFormsPadrao.getPedInteracaoByIdPed(idPed);

            }
            catch (Exception ex) { throw new Exception("- erro ao obter PedInteracao por idPed (ServicoFormsPadrao): " + ex.Message, ex); }
        }
        public List<BD_PedInteracao> getPedInteracaoByIdCliente(int idCliente)
        {
            try
            {
                return daoFormsPadrao.getPedInteracaoByIdCliente(idCliente);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Passes the short type code straight to the DAO.
        /// </summary>
        public void setPedInteracao(int idPed, string historico, DateTime dataCriacao, string codUsuario, short tipo)
        {
            try
            {
                daoFormsPadrao.setPedInteracao(idPed, historico, dataCriacao, codUsuario, tipo);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir pedinteracao (ServicoFormsPadrao): " + ex.Message, ex); }
        }
        /// <summary>
        /// Removal by order id is done entirely by the DAO.
        /// </summary>
        public void deletePedInteracaoByIdPed(int idPed)
        {
            try
            {
                daoFormsPadrao.deletePedInteracaoByIdPed(idPed);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }


        /// <summary>
        /// Returns the DAO's rows for the invoice as they come.
        /// </summary>
        public List<BD_NotaInteracao> getNotaInteracaoByIdNota(int idNota)
        {
            try
            {
                return daoFormsPadrao.getNotaInteracaoByIdNota(idNota);

            }
            catch (Exception ex) { throw new Exception("- erro ao obter NotaInteracao por idNota (ServicoFormsPadrao): " + ex.Message, ex); }
        }

        public List<BD_NotaInteracao> getNotaInteracaoByIdCliente(int idCliente)
        {
            try
            {
                return daoFormsPadrao.getNotaInteracaoByIdCliente(idCliente);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// The list of invoice ids goes to the DAO as given, with no filtering here.
        /// </summary>
        public List<SC_NotaInteracao> getNotaInteracaoScriptByListaIdNota(List<int> listaIdNota)
        {
            try
            {
                return daoFormsPadrao.getNotaInteracaoScriptByListaIdNota(listaIdNota);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex, null); }
        }

        /// <summary>
        /// Calls the same DAO insert with the same arguments as insertNotaInteracao. Only the
        /// method name differs.
        /// </summary>
        public void setNotaInteracao(int idNota, string historico, DateTime dataCriacao, string codUsuario, short tipo)
        {
            try
            {
                daoFormsPadrao.insertNotaInteracao(idNota, historico, dataCriacao, codUsuario, tipo);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir NotaInteracao (ServicoFormsPadrao): " + ex.Message, ex); }
        }
        public void insertNotaInteracao(int idNota, string historico, DateTime dataCriacao, string codUsuario, short tipo)
        {
            try
            {
                daoFormsPadrao.insertNotaInteracao(idNota, historico, dataCriacao, codUsuario, tipo);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir NotaInteracao (ServicoFormsPadrao): " + ex.Message, ex); }
        }




        /// <summary>
        /// Builds product search results. Products whose subcategory is set but not active are
        /// dropped. Standard-class products, when BD_Edicao is among the requested tables, become
        /// one row per active edition linked to them in the client configuration. Every other
        /// product becomes one row with no edition.
        /// </summary>
        public List<RL_ProdutoPesquisa> getProdutoPesquisaRel(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo, List<RL_ProdutoPesquisa.TABELAS> listaTabelas)
        {
            try
            {
                List<RL_ProdutoPesquisa> listaRel = new List<RL_ProdutoPesquisa>();
                ServicoProducao servicoProducao = new ServicoProducao();
                DAOComercial daoComercial = new DAOComercial();

                // Loaded once before the loop and reused for every product.
                List<BD_ClienteProdEdicao> listaClienteProdEdicao = daoComercial.getClienteProdEdicaoByIdCliente("585"); // Configuração para um cliente específico, onde ao buscar produtos padrões, as edições do resultado devem ser filtradas, pois não teriam sentido exibir diversas edições de um produto

                // These includes are needed because the loop reads BD_ProdSubCategoria and
                // BD_ProdClasse on each product.
                List<RL_Produto.TABELAS> includes = new List<RL_Produto.TABELAS>()
                {
                    RL_Produto.TABELAS.BD_ProdPapel,
                    RL_Produto.TABELAS.BD_ProdSubCategoria,
                    RL_Produto.TABELAS.BD_ProdClasse
                };
                List<RL_Produto> listaRelProduto = servicoProducao.getProdutoRelByDiversos(idClasse, idPapel, altura, largura, idSubCategoria, ativo, includes);
                foreach (RL_Produto itemProdutoRel in listaRelProduto)
                {
                    List<RL_ProdutoPesquisa> listaRelTmp = new List<RL_ProdutoPesquisa>();
                    // ATIVO that is false or null causes the skip. Products with no IDSUBCATEGORIA
                    // always pass this check.
                    if (itemProdutoRel.IDSUBCATEGORIA != null && itemProdutoRel.BD_ProdSubCategoria.ATIVO != true)
                    {
                        continue;
                    }

                    // Example: a standard product with 3 linked editions, one of them inactive,
                    // yields 2 rows. A standard product with no link yields no row at all.
                    if (itemProdutoRel.BD_ProdClasse.ISPADRAO == true && listaTabelas.Contains(RL_ProdutoPesquisa.TABELAS.BD_Edicao)) // Configuração para um cliente específico, onde ao buscar produtos padrões, as edições do resultado devem ser filtradas, pois não teria sentido exibir diversas edições de um produto
                    {
                        // Where is lazy, so the filter runs once for Count and again for the
                        // foreach.
                        IEnumerable<BD_ClienteProdEdicao> listaProdEdicao = listaClienteProdEdicao.Where(row => row.IDPRD == itemProdutoRel.IDPROD);
                        if (listaProdEdicao != null && listaProdEdicao.Count() > 0)
                        {
                            foreach (BD_ClienteProdEdicao item in listaProdEdicao)
                            {
                                RL_ProdutoPesquisa rel = new RL_ProdutoPesquisa();
                                rel.RL_Produto = itemProdutoRel;

                                // One edition query per link. Editions that are missing or not
                                // active are dropped, so the RL_ProdutoPesquisa built for them is
                                // discarded.
                                BD_Edicao edicao = daoComercial.getEdicaoByIdEdicao(item.IDEDICAO);
                                if (edicao != null && edicao.ATIVO == true)
                                {
                                    rel.BD_Edicao = edicao;
                                    listaRelTmp.Add(rel);
                                }
                            }
                        }
                    }
                    else
                    {
                        // BD_Edicao stays unset on this row.
                        RL_ProdutoPesquisa rel = new RL_ProdutoPesquisa();
                        rel.RL_Produto = itemProdutoRel;
                        listaRelTmp.Add(rel);
                    }

                    if (listaRelTmp != null)
                    {
                        listaRel.AddRange(listaRelTmp);
                    }
                }

                return listaRel;
            }
            catch (Exception ex) { throw new Exception("- erro ao obter pesquisa produto (ServicoFormsPadrao): " + ex.Message, ex); }
        }




        /// <summary>
        /// Pairs each price-table row of the product with its price region, keeping the order of
        /// the price-table rows.
        /// </summary>
        public List<RL_PrecoOficial> getPrecoOficialRelByIdProd(int idProd)
        {
            try
            {
                DAOComercial daoComercial = new DAOComercial();

                List<RL_PrecoOficial> listaRel = new List<RL_PrecoOficial>();
                List<BD_PrecoTabela> listaPrecoTabela = daoComercial.getPrecoTabelaByIdProd(idProd);
                foreach (BD_PrecoTabela item in listaPrecoTabela)
                {
                    RL_PrecoOficial rel = new RL_PrecoOficial();
                    rel.BD_PrecoTabela = item;

                    // One region query per price row. The result is stored as returned, with no
                    // null check.
                    BD_PrecoRegiao precoRegiao = daoComercial.getPrecoRegiaoByIdRegiaoPreco(item.IDREGIAOPRECO);
                    rel.BD_PrecoRegiao = precoRegiao;

                    listaRel.Add(rel);
                }
                return listaRel;

            }
            catch (Exception ex) { throw new Exception("- erro ao obter PrecoOficial por idProd (ServicoFormsPadrao): " + ex.Message, ex); }
        }


        /// <summary>
        /// Returns the active editions linked in the client configuration to any active product
        /// that matches the filters.
        /// </summary>
        public List<BD_Edicao> getEdicaoByPadraoDiversos(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria)
        {
            try
            {
                List<BD_Edicao> lista = new List<BD_Edicao>();
                DAOProducao daoProducao = new DAOProducao();
                DAOComercial daoComercial = new DAOComercial();

                // Passes 1 as the active flag, so only products the DAO treats as active are
                // considered.
                List<BD_Produto> listaProduto = daoProducao.getProdutoByDiversos(idClasse, idPapel, altura, largura, idSubCategoria, 1);
                List<BD_ClienteProdEdicao> listaClienteProdEdicao = daoComercial.getClienteProdEdicaoByIdCliente("585"); // Configuração para um cliente específico, onde ao buscar produtos padrões, as edições do resultado devem ser filtradas, pois não teriam sentido exibir diversas edições de um produto
                // The loop walks the links, not the products, so the output follows the order of
                // the link list. An edition linked to two matching products is added twice.
                foreach (BD_ClienteProdEdicao prodEdicao in listaClienteProdEdicao)
                {
                    // Linear search of the product list for each link.
                    if (listaProduto.FirstOrDefault(row => row.IDPROD == prodEdicao.IDPRD) != null)
                    {
                        BD_Edicao edicao = daoComercial.getEdicaoByIdEdicao(prodEdicao.IDEDICAO);
                        if (edicao != null && edicao.ATIVO == true)
                        {
                            lista.Add(edicao);
                        }
                    }
                }

                return lista;
            }
            catch (Exception ex) { throw new Exception("- erro ao obter edicao por Diversos (ServicoComercial): " + ex.Message, ex); }
        }

        /// <summary>
        /// Fetches active editions for the file code, then keeps those marked as logo with a
        /// positive IDEDICAO.
        /// </summary>
        public List<BD_Edicao> getEdicaoByLogoCodArquivo(int codArquivo)
        {
            try
            {
                DAOComercial daoComercial = new DAOComercial();
                // ISLOGO == true also drops rows where ISLOGO is null.
                return daoComercial.getEdicaoByCodArquivoAtivo(codArquivo).Where(row => row.ISLOGO == true && row.IDEDICAO > 0).ToList();
            }
            catch (Exception ex) { throw new Exception("- erro ao obter edicao por codArquivo (ServicoComercial): " + ex.Message, ex); }
        }
    }
}
