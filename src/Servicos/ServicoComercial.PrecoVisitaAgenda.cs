/*
 * Exposes seller, extra-value, price table, special price, price region, price adjustment,
 * neighbourhood, periodicity, visit and agenda operations, nearly all of them as thin
 * pass-throughs to the shared dAOComercial object. Most methods forward their arguments unchanged
 * and return that object's result. A few list reads also sort the rows in memory.
 * getOutrosValoresRelByIdMov is the only method that assembles related records row by row. Every
 * method catches any exception: most rethrow whatever Excecao.lancarExcecao returns, and four wrap
 * it in a new Exception whose message names the operation and whose InnerException is the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        /// <summary>
        /// Returns the sellers from dAOComercial.getVendedorByApenasExternos as a new list sorted
        /// by NOME. OrderBy is stable, so sellers with equal names keep the order the data object
        /// gave them.
        /// </summary>
        public List<BD_Vendedor> getVendedorByApenasExternos()
        {
            try
            {
                return dAOComercial.getVendedorByApenasExternos().OrderBy(row => row.NOME).ToList();
            }
            catch (Exception e)
            {
                // Throws the exception Excecao.lancarExcecao builds from the caught one, so
                // callers receive that result rather than the raw exception. The same catch closes
                // most methods below.
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_Vendedor> getVendedorByRepresentantes()
        {
            try
            {
                // Sorts by NOME in memory after loading, exactly like getVendedorByApenasExternos,
                // but over the rows of getVendedorByRepresentantes.
                return dAOComercial.getVendedorByRepresentantes().OrderBy(row => row.NOME).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_Vendedor> getVendedorByInternosExternos()
        {
            try
            {
                // Applies the same in-memory NOME ordering to the rows of
                // getVendedorByInternosExternos.
                return dAOComercial.getVendedorByInternosExternos().OrderBy(row => row.NOME).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Produces a seller list for selection: the given sellers sorted by NOME, with a
        /// placeholder entry put in front of them.
        /// </summary>
        private List<BD_Vendedor> addVendedorTodos(List<BD_Vendedor> listaBD_Vendedor)
        {
            try
            {
                // Reassigning the parameter to the result of OrderBy(...).ToList() creates a new
                // list, so the Insert below never changes the caller's list. A null argument makes
                // OrderBy throw, and the catch passes that exception to Excecao.
                listaBD_Vendedor = listaBD_Vendedor.OrderBy(row => row.NOME).ToList();
                listaBD_Vendedor.Insert(0, new BD_Vendedor
                {
                    IDVEN = -1,
                    NOME = "TODOS"
                });

                return listaBD_Vendedor;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Builds one RL_ItemOutrosValores for each row from dAOComercial.getOutrosValoresByIdmov.
        /// Each one gets its type and, through that type, its location and use records. The three
        /// nullable ids are forwarded unchanged; which null combinations work is decided by the
        /// data object. Each row costs one type query plus up to two more. For 3 rows whose types
        /// set both LOCAL and UTILIZACAO, that is 1 + 3 + 6 = 10 calls.
        /// </summary>
        public List<RL_ItemOutrosValores> getOutrosValoresRelByIdMov(int? idOrc, int? idPed, int? idNota)
        {
            try
            {
                List<RL_ItemOutrosValores> listaRetorno = new List<RL_ItemOutrosValores>();
                foreach (BD_ItemOutrosValores objeto in dAOComercial.getOutrosValoresByIdmov(idOrc, idPed, idNota))
                {
                    RL_ItemOutrosValores itemOutrosValores = new RL_ItemOutrosValores();
                    itemOutrosValores.BD_ItemOutrosValores = objeto;

                    // Looks up the type by the row's IDTIPOOUTROSVALORES. When nothing is found,
                    // the wrapper only gets BD_ItemOutrosValores; the type, location and use
                    // properties are not assigned.
                    BD_ItemOutrosValoresTipo itemOutrosValoresTipo = dAOComercial.getOutrosValoresTipoByIdTipo(objeto.IDTIPOOUTROSVALORES);
                    if (itemOutrosValoresTipo != null)
                    {
                        itemOutrosValores.BD_ItemOutrosValoresTipo = itemOutrosValoresTipo;
                        // LOCAL is nullable and is cast to int only after this check. A null LOCAL
                        // leaves BD_ItemOutrosValoresLocal unassigned.
                        if (itemOutrosValores.BD_ItemOutrosValoresTipo.LOCAL != null)
                        {
                            itemOutrosValores.BD_ItemOutrosValoresLocal = dAOComercial.getOutrosValoresLocalByIdLocal((int)itemOutrosValores.BD_ItemOutrosValoresTipo.LOCAL);
                        }
                        // UTILIZACAO gets the same guard as LOCAL. The two lookups are
                        // independent, so a type may yield a location, a use, both or neither.
                        if (itemOutrosValores.BD_ItemOutrosValoresTipo.UTILIZACAO != null)
                        {
                            itemOutrosValores.BD_ItemOutrosValoresUtilizacao = dAOComercial.getOutrosValoresUtilizacaoByIdUtilizacao((int)itemOutrosValores.BD_ItemOutrosValoresTipo.UTILIZACAO);
                        }
                    }

                    // Rows are added whether or not their type was found. The result therefore has
                    // exactly one entry per source row, in the data object's order.
                    listaRetorno.Add(itemOutrosValores);
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                // Unlike most methods here, this one wraps the failure in a plain Exception. Its
                // message prefixes the operation name to the inner message, and the original
                // exception is kept as InnerException.
                throw new Exception("- erro ao obter RL_OutrosValores por IdMov (ServicoComercial): " + e.Message, e);
            }
        }

        public void deleteItemOutrosValoresByIdOrc(int idOrc)
        {
            try
            {
                // Deletes by the quote id alone and returns nothing, so the caller cannot learn
                // here how many rows were affected.
                dAOComercial.deleteItemOutrosValoresByIdOrc(idOrc);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deleteItemOutrosValoresByIdPed(int idPed)
        {
            try
            {
                // Works like deleteItemOutrosValoresByIdOrc but keyed by the order id.
                dAOComercial.deleteItemOutrosValoresByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Resolves the state from its sigla, loads every price table row for the product, and
        /// returns the first row whose IDREGIAOPRECO equals the state's region. It returns null
        /// when no row matches. Example: product 10 has rows for regions 1 and 2, and the state
        /// belongs to region 2, so the region-2 row is returned.
        /// </summary>
        public BD_PrecoTabela getPrecoTabelaByIdProdEstado(int idProd,string codEstado)
        {
            try
            {
                BD_Estado estado = dAOComercial.getEstadoBySigla(codEstado);
                // The region filter runs in memory over all the product's rows, not in the query.
                // getPrecoTabelaByIdProdIdRegiao can be used when the region id is already known.
                return dAOComercial.getPrecoTabelaByIdProd(idProd).FirstOrDefault(row => row.IDREGIAOPRECO == estado.IDREGIAOPRECO);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoTabela> getPrecoTabelaByIdProd(int idProd)
        {
            try
            {
                // Returns the data object's list unchanged, with no sorting, unlike the seller
                // reads above.
                return dAOComercial.getPrecoTabelaByIdProd(idProd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarPrecoTabelaCountByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                // Returns the data object's count of price table rows for the region as an int.
                return dAOComercial.scalarPrecoTabelaCountByIdRegiaoPreco(idRegiaoPreco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoTabela> getPrecoTabelaScriptByIdProd(Int32 idProd)
        {
            try
            {
                // Passes the product id through and returns the SC_PrecoTabela rows as the data
                // object orders them.
                return dAOComercial.getPrecoTabelaScriptByIdProd(idProd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoTabela> getPrecoTabelaScriptByAtivos()
        {
            try
            {
                // Takes no filter argument; the selection of rows is entirely the data object's.
                return dAOComercial.getPrecoTabelaScriptByAtivos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoTabela> getPrecoTabelaScriptByAtivosIsComercial()
        {
            try
            {
                // Differs from getPrecoTabelaScriptByAtivos only in which data object query it
                // calls.
                return dAOComercial.getPrecoTabelaScriptByAtivosIsComercial();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_PrecoTabela getPrecoTabelaByIdProdIdRegiao(Int32 idProd, Int32 idRegiaoPreco)
        {
            try
            {
                // Returns the row found for the product and region pair, with the region supplied
                // directly rather than derived from a state as in getPrecoTabelaByIdProdEstado.
                return dAOComercial.getPrecoTabelaByIdProdIdRegiao(idProd, idRegiaoPreco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoTabela> getPrecoTabelaBySubCatPapelGramaturaClasse(Int32 idSubCategoria,
                                                                                  Int32 idPapelGramatura,
                                                                                  Int32 idClasse)
        {
            try
            {
                // Arguments go in the order subcategory, paper weight, class. The price adjustment
                // methods below take paper weight before subcategory.
                return dAOComercial.getPrecoTabelaBySubCatPapelGramaturaClasse(idSubCategoria,
                                                                                  idPapelGramatura,
                                                                                  idClasse);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertPrecoTabela(Int32 idprd, Int32 idRegiaoPreco, Decimal? faixa01, Int32? limitefaixa, Decimal? faixa02, String unidade)
        {
            try
            {
                // Forwards all six values unchanged. faixa01, limitefaixa and faixa02 are nullable
                // and can be passed as null. Any check that they agree with each other is left to
                // the data object.
                dAOComercial.insertPrecoTabela(idprd, idRegiaoPreco, faixa01, limitefaixa, faixa02, unidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updatePrecoTabelaDetalhesByIdProdIdRegiao(Int32 idProd, Int32 idRegiaoPreco, Decimal? faixa01, Int32? limitefaixa, Decimal? faixa02, String unidade)
        {
            try
            {
                // Sends the two bands, the band limit and the unit for the row keyed by product
                // and region.
                dAOComercial.updatePrecoTabelaDetalhesByIdProdIdRegiao(idProd, idRegiaoPreco, faixa01, limitefaixa, faixa02, unidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updatePrecoTabelaFaixasByIdProdIdRegiao(Int32 idProd, Int32 idRegiaoPreco, Decimal? faixa01, Decimal? faixa02)
        {
            try
            {
                // Sends only the two band values. Limit and unit are not passed, so this is the
                // call to use when just the prices change.
                dAOComercial.updatePrecoTabelaFaixasByIdProdIdRegiao(idProd, idRegiaoPreco, faixa01, faixa02);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deletePrecoTabelaByIdRegiaoPreco(Int32 idRegiaoPreco)
        {
            try
            {
                // Passes only the region id, whereas deletePrecoTabelaByIdRegiaoPrecoIdProd also
                // narrows by product.
                dAOComercial.deletePrecoTabelaByIdRegiaoPreco(idRegiaoPreco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deletePrecoTabelaByIdRegiaoPrecoIdProd(Int32 idRegiaoPreco, Int32 idProd)
        {
            try
            {
                // Argument order is region first, then product, the reverse of the update methods
                // above.
                dAOComercial.deletePrecoTabelaByIdRegiaoPrecoIdProd(idRegiaoPreco, idProd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_PrecoEspecial getPrecoEspecialByIdClienteProduto(Int32 idCliente, Int32 idProd)
        {
            try
            {
                // The data object receives the product first and the client second, the reverse of
                // this method's own parameters. Callers use this method's order: client, then
                // product.
                return dAOComercial.getPrecoEspecialByIdClienteProduto(idProd, idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoEspecial> getPrecoEspacialBySubCatPapelGramaturaClasse(Int32 idSubCategoria,
                                                                                  Int32 idPapelGramatura,
                                                                                  Int32 idClasse)
        {
            try
            {
                // The method and data object name use the spelling Espacial; both are called as
                // they stand.
                return dAOComercial.getPrecoEspacialBySubCatPapelGramaturaClasse(idSubCategoria,
                                                                                  idPapelGramatura,
                                                                                  idClasse);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoEspecial> getPrecoEspecialScriptByIdCliente(Int32 idCliente)
        {
            try
            {
                // Returns the special price script rows for one client, in the data object's
                // order.
                return dAOComercial.getPrecoEspecialScriptByIdCliente(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        
        public SC_PrecoEspecial getPrecoEspecialScriptByIdClienteProduto(Int32 idProd, Int32 idCliente)
        {
            try
            {
                // Takes product first and client second, and forwards them in that same order,
                // unlike getPrecoEspecialByIdClienteProduto.
                return dAOComercial.getPrecoEspecialScriptByIdClienteProduto(idProd, idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoEspecialClienteApp> getPrecoEspecialScriptClienteAppByTodos()
        {
            try
            {
                // Takes no filter; the rows returned are entirely the data object's choice.
                return dAOComercial.getPrecoEspecialScriptClienteAppByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updatePrecoEspecialPrecoByIdProdCliente(int idProd, int idCliente, decimal preco)
        {
            try
            {
                // Updates by the product and client pair with a non-nullable price.
                // updatePrecoEspecialPrecoByIdPrecoEspecial instead keys on the row id and accepts
                // null.
                dAOComercial.updatePrecoEspecialPrecoByIdProdCliente(idProd, idCliente, preco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updatePrecoEspecialPrecoByIdPrecoEspecial(int idPrecoEspecial, decimal? preco)
        {
            try
            {
                // preco is nullable here, so null can be sent as the new price.
                dAOComercial.updatePrecoEspecialPrecoByIdPrecoEspecial(idPrecoEspecial, preco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertPrecoEspecial(int idProd, int idCliente, decimal? preco)
        {
            try
            {
                // Forwards product, client and a nullable price. A duplicate check for an existing
                // pair is not made here.
                dAOComercial.insertPrecoEspecial(idProd, idCliente, preco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deletePrecoEspecialByIdProdCliente(int idProd, int idCliente)
        {
            try
            {
                // Deletes by the product and client pair, in product-then-client order.
                dAOComercial.deletePrecoEspecialByIdProdCliente(idProd, idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_PrecoRegiao getPrecoRegiaoByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                // Returns the single region record for the id as the data object supplies it.
                return dAOComercial.getPrecoRegiaoByIdRegiaoPreco(idRegiaoPreco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoRegiao> getPrecoRegiaoByTodos()
        {
            try
            {
                // Unlike the seller and lookup lists, this list is not sorted here.
                return dAOComercial.getPrecoRegiaoByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updatePrecoRegiaoNomeByIdRegiaoPreco(int idRegiaoPreco, string nomeRegiao)
        {
            try
            {
                // Changes only the region name, keyed by id.
                dAOComercial.updatePrecoRegiaoNomeByIdRegiaoPreco(idRegiaoPreco, nomeRegiao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deletePrecoRegiaoByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                // Deletes the region record only. The price table rows for that region are removed
                // by deletePrecoTabelaByIdRegiaoPreco, which this method does not call.
                dAOComercial.deletePrecoRegiaoByIdRegiaoPreco(idRegiaoPreco);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertPrecoRegiao(string nomeRegiao)
        {
            try
            {
                // Only a name is passed; the region id is assigned outside this method.
                dAOComercial.insertPrecoRegiao(nomeRegiao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoReajuste> getPrecoReajusteByMaiorDataCriacao(DateTime dataCriacao)
        {
            try
            {
                // The creation date is passed straight through; the comparison applied to it is
                // the data object's.
                return dAOComercial.getPrecoReajusteByMaiorDataCriacao(dataCriacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_PrecoReajuste> getPrecoReajusteByPapelGramSubCatClasseCriacao(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime dataCriacao)
        {
            try
            {
                // Arguments go paper weight first, then subcategory and class, the reverse of the
                // first two in the price table and special price filters.
                return dAOComercial.getPrecoReajusteByPapelGramSubCatClasseCriacao(idPapelGramatura, idSubCategoria, idClasse, dataCriacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_PrecoReajuste> getPrecoReajusteScriptByProdAtivoCriacao(DateTime dataCriacao)
        {
            try
            {
                // Filters by creation date alone; any restriction to active products belongs to
                // the data object's query.
                return dAOComercial.getPrecoReajusteScriptByProdAtivoCriacao(dataCriacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertPrecoReajuste(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime? dataCriacao, decimal? percentual)
        {
            try
            {
                // dataCriacao and percentual are nullable and are forwarded as given.
                dAOComercial.insertPrecoReajuste(idPapelGramatura, idSubCategoria, idClasse, dataCriacao, percentual);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deletePrecoReajusteByPapelSubCatClasseCriacao(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime dataCriacao)
        {
            try
            {
                // Uses the same paper weight, subcategory, class, date order as
                // insertPrecoReajuste, so one key tuple can be reused for both calls.
                dAOComercial.deletePrecoReajusteByPapelSubCatClasseCriacao(idPapelGramatura, idSubCategoria, idClasse, dataCriacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TipoBairro> getTipoBairroByTodos()
        {
            try
            {
                // Sorts by DESCRICAO in memory and, on failure, wraps the exception with an
                // operation-specific message instead of using Excecao.
                return dAOComercial.getTipoBairroByTodos().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter TipoBairro todos (ServicoComercial): " + e.Message, e);
            }
        }

        public List<BD_TipoRua> getTipoRuaByTodos()
        {
            try
            {
                // Applies the same DESCRICAO ordering and message-wrapping catch as
                // getTipoBairroByTodos.
                return dAOComercial.getTipoRuaByTodos().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter TipoRua todos (ServicoComercial): " + e.Message, e);
            }
        }

        public List<BD_Periodicidade> getPeriocidadeByTodos()
        {
            try
            {
                // Orders by MESES, then by DIAS among equal months. Example: rows (1 month, 15
                // days), (0, 15) and (1, 0) come out as (0, 15), (1, 0), (1, 15).
                return dAOComercial.getPeriocidadeByTodos().OrderBy(row => row.MESES).ThenBy(row => row.DIAS).ToList();
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter Periodicidade todos (ServicoComercial): " + e.Message, e);
            }
        }

        public BD_Periodicidade getPeriocidadeByIdPeriodicidade(int idPeriodicidade)
        {
            try
            {
                // The single-record read uses the Excecao catch, unlike the list read above.
                return dAOComercial.getPeriocidadeByIdPeriodicidade(idPeriodicidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_BairroPorDia getBairroPorDiaByIdBairro(int idBairro)
        {
            try
            {
                // Returns the record for one neighbourhood id.
                return dAOComercial.getBairroPorDiaByIdBairro(idBairro);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_BairroPorDia> getBairroPorDiaByTodos()
        {
            try
            {
                // The list is not sorted here.
                return dAOComercial.getBairroPorDiaByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_BairroPorDia> getBairroPorDiaScriptByTodos()
        {
            try
            {
                // Returns the script rows as the data object orders them.
                return dAOComercial.getBairroPorDiaScriptByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void setBairroPorDiaUpdateDetalhes(int idBairro, int? diaSemana, int? idven)
        {
            try
            {
                // diaSemana and idven are nullable and forwarded as given. The row is identified
                // by idBairro only.
                dAOComercial.setBairroPorDiaUpdateDetalhes(idBairro, diaSemana, idven);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertBairroPorDia(int idBairro, int? diaSemana, int? idven)
        {
            try
            {
                // Takes the same three values as setBairroPorDiaUpdateDetalhes. Whether a row for
                // idBairro already exists is not checked here.
                dAOComercial.insertBairroPorDia(idBairro, diaSemana, idven);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deleteBairroPorDiaByIdBairro(int idBairro)
        {
            try
            {
                // Deletes by neighbourhood id alone.
                dAOComercial.deleteBairroPorDiaByIdBairro(idBairro);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_Visita getVisitaByIdVisita(int idVisita)
        {
            try
            {
                // Returns the single visit for the id.
                return dAOComercial.getVisitaByIdVisita(idVisita);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Visita> getVisitaScriptByDataUsuario(DateTime data,string codUsuario)
        {
            try
            {
                // Filters by a date and a user code, both forwarded unchanged.
                return dAOComercial.getVisitaScriptByDataUsuario(data,codUsuario);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Visita> getVisitaScriptByIdCliente(string idCliente)
        {
            try
            {
                // The client id is a string here, while the count and insert methods take an int?
                // idCliente alongside a string idClienteAlvo.
                return dAOComercial.getVisitaScriptByIdCliente(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Visita> getVisitaScriptByIdClienteNaoIndefinido(string idCliente)
        {
            try
            {
                // Same string client key as getVisitaScriptByIdCliente; only the data object query
                // differs.
                return dAOComercial.getVisitaScriptByIdClienteNaoIndefinido(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Visita> getVisitaScriptByIdClienteBackground(string idCliente)
        {
            try
            {
                // Same client key and forwarding as the other client visit reads.
                return dAOComercial.getVisitaScriptByIdClienteBackground(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarVisitaCountByJaExiste(int? idCliente, string idClienteAlvo, DateTime horario)
        {
            try
            {
                // Returns the data object's count for the client, target client and time.
                // insertVisita makes no such check itself, so a caller that must avoid duplicate
                // visits calls this first and inserts only when it returns zero.
                return dAOComercial.scalarVisitaCountByJaExiste(idCliente, idClienteAlvo, horario);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertVisita(DateTime data, int? idCliente, string idClienteAlvo, string nomeContato, string descricao,
                                 decimal? valor, DateTime horario, int? idAgendaVisita, int? idTipoVisita,
                                 int? idTipoResumo, int? idVen, string codUsuario)
        {
            try
            {
                // Forwards all twelve values positionally in declaration order, so swapping two
                // same-typed arguments, such as idTipoVisita and idTipoResumo, would go unnoticed
                // by the compiler.
                dAOComercial.insertVisita(data, idCliente, idClienteAlvo, nomeContato, descricao, valor, horario, idAgendaVisita, idTipoVisita, idTipoResumo, idVen, codUsuario);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void setVisitaUpdateDetalhes(int idVisita, string nomeContato, string descricao,int? idTipoVisita,int? idTipoResumo)
        {
            try
            {
                // Changes only contact name, description, visit type and summary type. Date, time,
                // value and seller are not passed, so they cannot be changed through this method.
                dAOComercial.setVisitaUpdateDetalhes(idVisita,nomeContato,descricao,idTipoVisita,idTipoResumo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_VisitaTipo> getVisitaTipoByTodos()
        {
            try
            {
                // The parameterless overload sends no active filter.
                return dAOComercial.getVisitaTipoByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_VisitaTipo> getVisitaTipoByTodos(bool? ativo)
        {
            try
            {
                // This overload forwards a nullable active flag. What a null filter means is
                // decided by the data object.
                return dAOComercial.getVisitaTipoByTodos(ativo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_VisitaTipoResumo> getVisitaTipoResumoByTodos()
        {
            try
            {
                // Returns the summary types as the data object orders them.
                return dAOComercial.getVisitaTipoResumoByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_VisitaAgenda getVisitaAgendaByIdAgenda(int idAgendaVisita)
        {
            try
            {
                // Returns the single agenda entry for the id.
                return dAOComercial.getVisitaAgendaByIdAgenda(idAgendaVisita);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_VisitaAgenda> getVisitaAgendaScriptByIdCliente(string idCliente)
        {
            try
            {
                // Takes the client as a string, like the visit script reads.
                return dAOComercial.getVisitaAgendaScriptByIdCliente(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_VisitaAgenda> getVisitaAgendaScriptByIdClienteAberto(string idCliente)
        {
            try
            {
                // Uses the same client key as getVisitaAgendaScriptByIdCliente but calls the
                // open-entries query.
                return dAOComercial.getVisitaAgendaScriptByIdClienteAberto(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_VisitaAgenda> getVisitaAgendaScriptByIdVenDataFimAberto(int? idVen, DateTime dataFim)
        {
            try
            {
                // idVen is nullable and forwarded as given, together with the end date.
                return dAOComercial.getVisitaAgendaScriptByIdVenDataFimAberto(idVen,dataFim);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_VisitaAgenda> getVisitaAgendaScriptByIdVenPeriodoAberto(int? idVen, DateTime dataFim, DateTime dataInicio)
        {
            try
            {
                // The end date comes before the start date in both this signature and the
                // forwarded call, so callers pass dataFim first.
                return dAOComercial.getVisitaAgendaScriptByIdVenPeriodoAberto(idVen, dataFim, dataInicio);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_VisitaAgendaFocoCliente> getVisitaAgendaScriptFocoClienteByIdClienteBackground(string idCliente)
        {
            try
            {
                return dAOComercial.getVisitaAgendaScriptFocoClienteByIdClienteBackground(idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public DateTime? scalarVisitaAgendaMaxDataPeriodica(int? idCliente, string idClienteAlvo)
        {
            try
            {
                // Returns a nullable date, so callers must handle null, for example when the data
                // object finds no periodic entry.
                return dAOComercial.scalarVisitaAgendaMaxDataPeriodica(idCliente, idClienteAlvo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarVisitaAgendaCountPeriodica(int? idCliente, string idClienteAlvo)
        {
            try
            {
                // Takes the same int? client and string target pair as
                // scalarVisitaAgendaMaxDataPeriodica and returns a plain int count.
                return dAOComercial.scalarVisitaAgendaCountPeriodica(idCliente,idClienteAlvo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertVisitaAgenda(DateTime data, int idVen, int? idCliente, string idClienteAlvo, string nomeContato, string descricao,
                                 decimal? valor, DateTime horario, string codUsuarioCriacao, int? idTipoVisita, bool isPeriodico)
        {
            try
            {
                // Forwards all eleven values positionally. Unlike insertVisita, idVen is required
                // here and isPeriodico is a plain bool.
                dAOComercial.insertVisitaAgenda(data, idVen, idCliente, idClienteAlvo, nomeContato, descricao, valor, horario, codUsuarioCriacao, idTipoVisita,isPeriodico);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void setVisitaAgendaUpdateDetalhes(int idAgendaVisita, DateTime data, int idVen,string nomeContato, string descricao,
                                 decimal? valor, DateTime horario, int? idTipoVisita)
        {
            try
            {
                // Takes no client arguments, so an entry's client cannot be changed through this
                // method. Date, seller, contact, description, value, time and type are sent.
                dAOComercial.setVisitaAgendaUpdateDetalhes(idAgendaVisita, data, idVen,nomeContato, descricao, valor, horario, idTipoVisita);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deleteAgendaByDataIdVen(DateTime data, int idVen)
        {
            try
            {
                // Deletes by the combination of date and seller, passing both unchanged. The
                // date's time part, if any, is forwarded as it is.
                dAOComercial.deleteAgendaByDataIdVen(data,idVen);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
