/*
 * Exposes stock operations by forwarding each call to a single DAOEstoque instance created with
 * the service object, so the class keeps no other state and imposes no call order of its own. Most
 * methods pass their arguments through unchanged and differ only in how a failure is rethrown:
 * wrapped in a new Exception with a fixed prefix, or replaced by whatever Excecao.lancarExcecao or
 * Excecao.lancarExcecaoInnerException returns. A few methods add logic of their own: reservation
 * rows are resolved into bobina records, bobinas already linked to notas with certain statuses are
 * filtered out with help from ServicoFaturamento, and new requisições take their key from a
 * ServicoGeral counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    /// <summary>
    /// Each new instance builds its own DAOEstoque, while the helper services used inside some
    /// methods are created fresh on every call rather than held as fields.
    /// </summary>
    public class ServicoEstoque
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned, so every method below works
        /// through the same DAO object for the lifetime of this service.
        /// </summary>
        private DAOEstoque daoEstoque;

        /// <summary>
        /// Because the DAO is constructed here, any exception from the DAOEstoque constructor
        /// surfaces when the service is created rather than on its first query.
        /// </summary>
        public ServicoEstoque()
        {
            this.daoEstoque = new DAOEstoque();
        }

        /// <summary>
        /// Returns the single record the DAO yields for the product/edição pair; on failure the
        /// original exception becomes the InnerException of a new one whose message is the prefix
        /// plus the original text, so a DAO message "timeout" reaches the caller as "- erro no
        /// EstoqueDiponivel (ServicoEstoque): timeout".
        /// </summary>
        public BD_EstoqueDisponivel getEstoqueDisponivelByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return this.daoEstoque.getEstoqueDisponivelByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                // Passing ex as the inner exception keeps its original type and stack trace
                // reachable; the concatenated message alone would carry only the text.
                throw new Exception("- erro no EstoqueDiponivel (ServicoEstoque): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Takes the same product/edição key as the method above but yields one decimal instead of
        /// a record; on failure the exception returned by Excecao.lancarExcecao is what gets
        /// thrown, so the type callers see depends on that helper.
        /// </summary>
        public decimal scalarEstoqueDisponivel(int idProd, int idEdicao)
        {
            try
            {
                return this.daoEstoque.scalarEstoqueDisponivel(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Rows are selected by movement id alone, and the DAO's list is returned as-is, with no
        /// copy, filter or sort applied here.
        /// </summary>
        public List<BD_Estoque> getEstoqueByIdmov(int idmov)
        {
            try
            {
                return this.daoEstoque.getEstoqueByIdmov(idmov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// efeito is forwarded without trimming or checks, so null, empty or differently cased text
        /// reaches the DAO exactly as given.
        /// </summary>
        public List<BD_Estoque> getEstoqueByProdEdicaoEfeito(int idProd, int idEdicao, string efeito)
        {
            try
            {
               return daoEstoque.getEstoqueByProdEdicaoEfeito(idProd, idEdicao, efeito);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keyed only by idVen; the overload-like method below adds the reposição flag to narrow
        /// the same query.
        /// </summary>
        public List<SC_EstoquePersonalizado> getEstoquePersonalizadoByIdVen(int idVen)
        {
            try
            {
                return daoEstoque.getEstoquePersonalizadoByIdVen(idVen);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same idVen key as getEstoquePersonalizadoByIdVen plus the isReposicao flag, which is
        /// handed to a separate DAO method rather than filtered here.
        /// </summary>
        public List<SC_EstoquePersonalizado> getEstoquePersonalizadoByIdVenIsReposicao(int idVen, bool isReposicao)
        {
            try
            {
                return daoEstoque.getEstoquePersonalizadoByIdVenIsReposicao(idVen, isReposicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes no parameters, so which rows count as pending is decided entirely by the DAO;
        /// errors go through lancarExcecaoInnerException rather than lancarExcecao.
        /// </summary>
        public List<SC_EstoquePrensa> getEstoquePrensaByPendentesPrensa()
        {
            try
            {
                return daoEstoque.getEstoquePrensaByPendentesPrensa();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Product/edição lookup forwarded unchanged; the result type is specific to this query and
        /// is not shared with the other balcão methods.
        /// </summary>
        public List<SC_NotaAEmbarcarBalcao> getNotaAEmbarcarBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return daoEstoque.getNotaAEmbarcarBalcaoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same product/edição key style as the other lookups, returning a list of
        /// SC_SaldoImplantado rows from the DAO.
        /// </summary>
        public List<SC_SaldoImplantado> getSaldoImplantadoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return daoEstoque.getSaldoImplantadoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds idLocalEstoque as a third key to the product/edição pair and returns the DAO's
        /// decimal unchanged.
        /// </summary>
        public decimal scalarEstoqueSaldoAtualByProdEdicaoLocal(int idProd, int idEdicao, int idLocalEstoque)
        {
            try
            {
                return daoEstoque.scalarEstoqueSaldoAtualByProdEdicaoLocal(idProd, idEdicao, idLocalEstoque);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Uses the prefixed-message wrapping like getEstoqueDisponivelByProdEdicao, so a DAO error
        /// "x" surfaces as "- erro ao atualizar estoque CONFIRMADO (ServicoEstoque): x" with the
        /// original kept as InnerException.
        /// </summary>
        public void setEstoqueUpdateConfirmado(int idMov, bool isConfirmado)
        {
            try
            {
                daoEstoque.setEstoqueUpdateConfirmado(idMov, isConfirmado);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar estoque CONFIRMADO (ServicoEstoque): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Both ids go to the DAO in the given order, idMovAtual first and idMovNovo second;
        /// swapping the arguments would swap source and target.
        /// </summary>
        public void setEstoqueUpdateTrocaIdmov(int idMovAtual, int idMovNovo)
        {
            try
            {
                daoEstoque.setEstoqueUpdateTrocaIdmov(idMovAtual, idMovNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The decimal pedido is written against the row identified by the idPed/idSeqItem pair; no
        /// range check is done here, so zero or negative values are passed on as given.
        /// </summary>
        public void updateEstoquePedidoByIdPedIdSeq(int idPed, int idSeqItem, decimal pedido)
        {
            try
            {
                daoEstoque.updateEstoquePedidoByIdPedIdSeq(idPed, idSeqItem, pedido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Mirrors setEstoqueUpdateTrocaIdmov but for nota ids: the old id comes first and the new
        /// one second.
        /// </summary>
        public void updateEstoqueIdNotaByIdNota(int idNotaAntigo, int idNotaNovo)
        {
            try
            {
                daoEstoque.updateEstoqueIdNotaByIdNota(idNotaAntigo, idNotaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The product/edição pair plus efeitoAntigo select the rows and efeitoNovo is the value
        /// passed for them; neither string is validated here.
        /// </summary>
        public void updateEstoqueEfeitoByProdEdicaoEfeito(int idProd, int idEdicao, string efeitoAntigo, string efeitoNovo)
        {
            try
            {
                daoEstoque.updateEstoqueEfeitoByProdEdicaoEfeito(idProd, idEdicao, efeitoAntigo, efeitoNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike setEstoqueUpdateConfirmado, this variant also forwards a dataApuracao and errors
        /// go through Excecao.lancarExcecao instead of the prefixed message.
        /// </summary>
        public void updateEstoqueUpdateConfirmadoPendentes(int idMov, bool isConfirmado, DateTime dataApuracao)
        {
            try
            {
                daoEstoque.updateEstoqueUpdateConfirmadoPendentes(idMov, isConfirmado, dataApuracao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Broadest of the movement-based deletes: only idMov is passed, whereas the next two
        /// methods add an efeito or a not-confirmed condition.
        /// </summary>
        public void deleteEstoqueByIdMov(int idMov)
        {
            try
            {
                daoEstoque.deleteEstoqueByIdMov(idMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Narrows the delete by idMov to a single efeito string, forwarded unchanged.
        /// </summary>
        public void deleteEstoqueByIdMovEfeito(int idMov, string efeito)
        {
            try
            {
                daoEstoque.deleteEstoqueByIdMovEfeito(idMov, efeito);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same idMov key as deleteEstoqueByIdMov, but routed to a DAO method whose name restricts
        /// it to unconfirmed rows.
        /// </summary>
        public void deleteEstoqueByIdMovNaoConfirmado(int idMov)
        {
            try
            {
                daoEstoque.deleteEstoqueByIdMovNaoConfirmado(idMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Deletes by product/edição/efeito rather than by movement, so rows from several movements
        /// can be affected in one call.
        /// </summary>
        public void deleteEstoqueByProdEdicaoEfeito(int idProd, int idEdicao, string efeito)
        {
            try
            {
                daoEstoque.deleteEstoqueByProdEdicaoEfeito(idProd, idEdicao, efeito);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Every argument is forwarded in the same order, including nulls for localEstoque, idMov
        /// and idSeqItem; confirmado is a short here, while setEstoqueUpdateConfirmado takes a
        /// bool, and the int returned by the DAO is passed straight back.
        /// </summary>
        public int insertEstoque(int? localEstoque, string efeito, DateTime dataApuracao, int? idMov, int? idSeqItem, int idProd, int idEdicao, decimal quantEntrada, decimal quantSaida, decimal quantSaldo, decimal quantPedido, short confirmado)
        {
            try
            {
                return this.daoEstoque.insertEstoque(localEstoque, efeito, dataApuracao, idMov, idSeqItem, idProd, idEdicao, quantEntrada, quantSaida, quantSaldo, quantPedido, confirmado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void insertEstoqueByNotaItem(int idNota, DateTime dataApuracao, string efeito, short confirmado)
        {
            try
            {
                daoEstoque.insertEstoqueByNotaItemEntradas(idNota, dataApuracao, efeito, confirmado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same signature as insertEstoqueByNotaItemSaidas; the two differ only in which DAO method
        /// receives the nota id, date, efeito and confirmation value.
        /// </summary>
        public void insertEstoqueByNotaItemEntradas(int idNota, DateTime dataApuracao, string efeito, short confirmado)
        {
            try
            {
                daoEstoque.insertEstoqueByNotaItemEntradas(idNota, dataApuracao, efeito, confirmado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Counterpart of insertEstoqueByNotaItemEntradas that routes the same four arguments to
        /// the DAO's saídas method.
        /// </summary>
        public void insertEstoqueByNotaItemSaidas(int idNota, DateTime dataApuracao, string efeito, short confirmado)
        {
            try
            {
                daoEstoque.insertEstoqueByNotaItemSaidas(idNota, dataApuracao, efeito, confirmado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Two overloads share this name: this one queries by product/edição and wraps errors with
        /// a fixed message, while the next adds idmov to the DAO call and uses
        /// Excecao.lancarExcecao.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByDisponiveis(int idProd, int idEdicao)
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaByDisponivel(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter lista de bobinas disponiveis por idprod e idedicao (ServicoEstoque): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The extra idmov argument is passed as a third key to the DAO's
        /// getEstoqueBobinaByDisponivel overload.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByDisponiveis(int idProd, int idEdicao, int idmov)
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaByDisponivel(idProd, idEdicao, idmov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Resolves each reservation for the movement into its bobina record, keeping one list
        /// entry per reservation in the order the reservations were returned.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByReservadas(int idMov)
        {
            try
            {
                // Goes through the public getReservaBobinaByIdMov, so a failure there is already
                // wrapped once before this method's own catch wraps it again.
                List<BD_ReservaBobina> listaReservaBobina = getReservaBobinaByIdMov(idMov);
                List<BD_EstoqueBobina> listaBobinas = new List<BD_EstoqueBobina>();
                foreach (BD_ReservaBobina reserva in listaReservaBobina)
                {
                    // Each reservation triggers one DAO query for all bobinas of its
                    // product/edição, then FirstOrDefault picks the one with the same IDBOB; when
                    // none matches, null is added, so reservations (5,2,B1) and (5,2,B9) with only
                    // B1 on file give [B1 record, null] after two queries.
                    listaBobinas.Add(daoEstoque.getEstoqueBobinaByIdProdEdicao(reserva.IDPROD, reserva.IDEDICAO).FirstOrDefault(a => a.IDBOB == reserva.IDBOB));
                }
                return listaBobinas;
            }
            catch (Exception ex)
            {
                // Because of the double wrap, a reservation lookup failure "x" arrives as "- erro
                // ao obter lista de bobinas disponiveis por idprod e idedicao (ServicoEstoque): -
                // erro ao obter ReservaBobina por idMov (ServicoEstoque): x".
                throw new Exception("- erro ao obter lista de bobinas disponiveis por idprod e idedicao (ServicoEstoque): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the bobinas linked to a whole movement, with no item filter; the next method
        /// adds one.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmov(int idMov)
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaByIdmov(idMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Movement plus item key; the same DAO query is the starting list for
        /// getEstoqueBobinaByIdMovIdItemNaoTemNota.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmovIditem(int idMov, int idItem)
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaByIdmovIditem(idMov, idItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Starts from the bobinas of a movement item and removes those that also appear under any
        /// nota returned for that movement whose status is not E, D, C or P.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdMovIdItemNaoTemNota(int idMov, int idItem)
        {
            try
            {
                // This list is mutated in place by RemoveAll below and then returned, so the
                // caller receives the filtered DAO list itself.
                List<BD_EstoqueBobina> listaBobinas = daoEstoque.getEstoqueBobinaByIdmovIditem(idMov, idItem);

                // A new ServicoFaturamento is created on every call; the notas it returns are
                // keyed by this movement id.
                ServicoFaturamento servFaturamento = new ServicoFaturamento();
                List<BD_Nota> listaNotaReservada = servFaturamento.getNotaByNotaDestino(idMov);
                // Keeps notas whose CODSTATUSMOV is none of the four codes; a null status differs
                // from all of them and is therefore kept, and if nothing remains the bobina list
                // comes back unchanged.
                listaNotaReservada = listaNotaReservada.FindAll(row => row.CODSTATUSMOV != "E" && row.CODSTATUSMOV != "D" && row.CODSTATUSMOV != "C" && row.CODSTATUSMOV != "P");

                // Grouping by product/edição means each distinct pair is queried once per nota
                // instead of once per bobina, e.g. bobinas B1 and B2 both of (5,2) form one group.
                var groupByProd = listaBobinas.GroupBy(row => new { row.IDPROD, row.IDEDICAO }).ToList();

                List<BD_EstoqueBobina> listaBobReservada = new List<BD_EstoqueBobina>();

                // Runs groups × notas DAO queries: two product/edição groups and three notas cost
                // six calls, each using the nota's IDNOTA as the movement id.
                foreach (var item in groupByProd)
                {
                    foreach (BD_Nota nota in listaNotaReservada)
                    {
                        listaBobReservada.AddRange(daoEstoque.getEstoqueBobinaByIdmovProdEdicao(nota.IDNOTA, item.Key.IDPROD, item.Key.IDEDICAO));
                    }
                }

                // A bobina is dropped when any collected record matches all three of IDBOB, IDPROD
                // and IDEDICAO; with B1 and B2 of (5,2) and B2 found under a kept nota, only B1 is
                // returned.
                listaBobinas.RemoveAll(row => listaBobReservada.Count(res => res.IDBOB == row.IDBOB && res.IDPROD == row.IDPROD && res.IDEDICAO == row.IDEDICAO) > 0);

                return listaBobinas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Public form of the DAO query that getEstoqueBobinaByIdMovIdItemNaoTemNota calls directly
        /// for each nota.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmovProdEdicao(int idMov, int idProd, int idEdicao)
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaByIdmovProdEdicao(idMov, idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Parameterless control query; the rows returned are decided by the DAO.
        /// </summary>
        public List<SC_EstoqueBobinaControle> getEstoqueBobinaControleScriptByControleBobina()
        {
            try
            {
                return this.daoEstoque.getEstoqueBobinaControleScriptByControleBobina();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// peso may be null and is passed as given; the int result comes straight from the DAO and
        /// errors go through lancarExcecaoInnerException.
        /// </summary>
        public int insertEstoqueBobina(int idProd, int idEdicao, decimal? peso, bool isFaturado)
        {
            try
            {
                return this.daoEstoque.insertEstoqueBobina(idProd, idEdicao, peso, isFaturado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// The bobina is identified by the full product/edição/bobina triple, the same triple
        /// getEstoqueBobinaByReservadas matches on.
        /// </summary>
        public void deleteEstoqueBobinaByProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                daoEstoque.deleteEstoqueBobinaByProdEdicaoBob(idProd, idEdicao, idBob);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// idPed and IdSeqItem are nullable and forwarded as-is, so passing nulls sends nulls to
        /// the DAO for that bobina.
        /// </summary>
        public void updateEstoqueBobinaPedidoByProdEdicaoBob(int idProd, int idEdicao, int idBob, int? idPed, int? IdSeqItem)
        {
            try
            {
                daoEstoque.updateEstoqueBobinaPedidoByProdEdicaoBob(idProd, idEdicao, idBob, idPed, IdSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Wraps failures with its own prefix; when called from getEstoqueBobinaByReservadas that
        /// message ends up nested inside the caller's message.
        /// </summary>
        public List<BD_ReservaBobina> getReservaBobinaByIdMov(int idMov)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaByIdMov(idMov);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter ReservaBobina por idMov (ServicoEstoque): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds the item id to the movement key; returns BD_ReservaBobina records rather than the
        /// SC_ script rows of the methods further down.
        /// </summary>
        public List<BD_ReservaBobina> getReservaBobinaByIdMovIdItem(int idMov, int idItem)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaByIdMovIdItem(idMov, idItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lists every reservation for one bobina triple, so a bobina reserved under several
        /// movements yields several entries.
        /// </summary>
        public List<BD_ReservaBobina> getReservaBobinaByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaByIdProdEdicaoBob(idProd, idEdicao, idBob);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Combines the bobina triple with movement and item and returns a single record, whatever
        /// the DAO yields when no row matches.
        /// </summary>
        public BD_ReservaBobina getReservaBobinaByIdProdEdicaoBobIdMovItem(int idProd, int idEdicao, int idBob, int idMov, int idItem)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaByIdProdEdicaoBobIdMovItem(idProd, idEdicao, idBob, idMov, idItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Script-row variant of getReservaBobinaByIdMov, returning SC_ReservaBobina instead of
        /// BD_ReservaBobina and rethrowing via Excecao.lancarExcecao.
        /// </summary>
        public List<SC_ReservaBobina> getReservaBobinaScriptByIdMov(int idMov)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaScriptByIdMov(idMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Named ByIdMovItem here but forwards to the DAO's ByIdMovIdItem method with the same two
        /// arguments.
        /// </summary>
        public List<SC_ReservaBobina> getReservaBobinaScriptByIdMovItem(int idMov, int idItem)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaScriptByIdMovIdItem(idMov, idItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Narrows the movement's script rows to one product/edição pair.
        /// </summary>
        public List<SC_ReservaBobina> getReservaBobinaScriptByIdMovProdutoEdicao(int idMov, int idProd, int idEdicao)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaScriptByIdMovProdutoEdicao(idMov, idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Script rows for a single bobina triple, parallel to getReservaBobinaByIdProdEdicaoBob.
        /// </summary>
        public List<SC_ReservaBobina> getReservaBobinaScriptByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaScriptByIdProdEdicaoBob(idProd, idEdicao, idBob);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same triple key as above but returns SC_ReservaBobinaControle rows from a separate DAO
        /// query.
        /// </summary>
        public List<SC_ReservaBobinaControle> getReservaBobinaScriptControleByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                return this.daoEstoque.getReservaBobinaScriptControleByIdProdEdicaoBob(idProd, idEdicao, idBob);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Besides the bobina triple and movement/item, the reservation carries idEmp and a
        /// movimento string, both forwarded unchecked.
        /// </summary>
        public void insertReservaBobina(int idEmp, int idProd, int idEdicao, int idBob, int idMov, int idItem, string movimento)
        {
            try
            {
                this.daoEstoque.insertReservaBobina(idEmp, idProd, idEdicao, idBob, idMov, idItem, movimento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Removes reservations by bobina triple, so every movement's reservation of that bobina is
        /// affected, unlike deleteReservaBobinaByIdMov.
        /// </summary>
        public void deleteReservaBobinaByProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                this.daoEstoque.deleteReservaBobinaByProdEdicaoBob(idProd, idEdicao, idBob);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Removes all reservations of one movement regardless of bobina.
        /// </summary>
        public void deleteReservaBobinaByIdMov(int idMov)
        {
            try
            {
                this.daoEstoque.deleteReservaBobinaByIdMov(idMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Parameterless listing whose errors go through lancarExcecaoInnerException.
        /// </summary>
        public List<SC_EstoqueBalcao> getEstoqueBalcaoByTodos()
        {
            try
            {
                return daoEstoque.getEstoqueBalcaoByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Product/edição lookup returning pedido rows for the balcão query.
        /// </summary>
        public List<SC_PedidoEstoqueBalcao> getPedidoEstoqueBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return daoEstoque.getPedidoEstoqueBalcaoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same key as the previous method but returns BD_OrcamentoEstoqueBobina records from its
        /// own DAO query.
        /// </summary>
        public List<BD_OrcamentoEstoqueBobina> getOrcamentoEstoqueBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return daoEstoque.getOrcamentoEstoqueBalcaoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns a single minimum-stock record for the product/edição pair as the DAO yields it.
        /// </summary>
        public BD_EstoqueMinimo getEstoqueMinimoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                return daoEstoque.getEstoqueMinimoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Deletes the minimum-stock entry for the pair; errors use lancarExcecaoInnerException
        /// like insertEstoqueMinimo.
        /// </summary>
        public void deleteEstoqueMinimoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                daoEstoque.deleteEstoqueMinimoByProdEdicao(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// The quantity is forwarded without range checks, so zero or negative values reach the
        /// DAO.
        /// </summary>
        public void insertEstoqueMinimo(int idProd, int idEdicao, decimal quantEstoqueMinimo)
        {
            try
            {
                daoEstoque.insertEstoqueMinimo(idProd, idEdicao, quantEstoqueMinimo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Header of a saída avulsa keyed by idMov, carrying historico, user code and date; items
        /// are added separately with insertSaidaAvulsaItem under the same idMov.
        /// </summary>
        public void insertSaidaAvulsa(int idMov, string historico, string codUsuario, DateTime data)
        {
            try
            {
                daoEstoque.insertSaidaAvulsa(idMov, historico, codUsuario, data);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Items are keyed by idMov plus idMovItem, so the caller supplies the item sequence;
        /// nothing here generates it.
        /// </summary>
        public void insertSaidaAvulsaItem(int idMov, int idMovItem, int idProd, int idEdicao, decimal quantidade)
        {
            try
            {
                daoEstoque.insertSaidaAvulsaItem(idMov, idMovItem, idProd, idEdicao, quantidade);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Single requisição by id.
        /// </summary>
        public BD_Requisicao getRequisicaoByIdRequisicao(int idRequisicao)
        {
            try
            {
                return daoEstoque.getRequisicaoByIdRequisicao(idRequisicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idTipo is a short here and in the other requisição methods, and it selects which pending
        /// list the DAO returns.
        /// </summary>
        public List<BD_Requisicao> getRequisicaoByPendentesTipo(short idTipo)
        {
            try
            {
                return daoEstoque.getRequisicaoByPendentesTipo(idTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Obtains a key from ServicoGeral before inserting, then returns the int the DAO produces
        /// from that insert.
        /// </summary>
        public int insertRequisicao(string numeroRequisicao, DateTime dataCriacao, string codUsuario, short idTipo)
        {
            try
            {
                ServicoGeral servicoGeral = new ServicoGeral();
                // The key comes from setAutoInc with the name "IDMOV" and is consumed before the
                // insert runs.
                int iRetaguardaRequisicao = servicoGeral.setAutoInc("IDMOV");

                // The counter value is passed as the first argument ahead of the caller's fields.
                return daoEstoque.insertRequisicao(iRetaguardaRequisicao, numeroRequisicao, dataCriacao, codUsuario, idTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Passes completion date, competência date and received flag together for one requisição.
        /// </summary>
        public void updateRequisicaoConfirmacaoRequisicaoByIdRequisicao(int idRequisicao, DateTime dataTermino, DateTime dataCompetencia, bool isRecebido)
        {
            try
            {
                daoEstoque.updateRequisicaoConfirmacaoRequisicaoByIdRequisicao(idRequisicao, dataTermino, dataCompetencia, isRecebido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the DAO's maximum number for a tipo as a string, not a number.
        /// </summary>
        public string scalarRequisicaoMaxNumByIdTipo(short idTipo)
        {
            try
            {
               return daoEstoque.scalarRequisicaoMaxNumByIdTipo(idTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Item rows for one requisição.
        /// </summary>
        public List<SC_RequisicaoItem> getRequisicaoItemScriptByIdRequisicao(int idRequisicao)
        {
            try
            {
                return daoEstoque.getRequisicaoItemScriptByIdRequisicao(idRequisicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Item rows selected by competência date instead of requisição id.
        /// </summary>
        public List<SC_RequisicaoItem> getRequisicaoItemScriptByDataCompetencia(DateTime dataCompetencia)
        {
            try
            {
                return daoEstoque.getRequisicaoItemScriptByDataCompetencia(dataCompetencia);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// quantidadeRecebida may be null at insert time;
        /// updateRequisicaoItemQuantRecebidaByReqItem later writes a non-null value for the same
        /// requisição/item pair.
        /// </summary>
        public void insertRequisicaoItem(int idRequisicao, int idRequisicaoItem, int idProd, int idEdicao, decimal quantidadeSolicitada, decimal? quantidadeRecebida)
        {
            try
            {
                daoEstoque.insertRequisicaoItem(idRequisicao, idRequisicaoItem, idProd, idEdicao, quantidadeSolicitada, quantidadeRecebida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Identified by the requisição/item pair used at insert.
        /// </summary>
        public void updateRequisicaoItemQuantRecebidaByReqItem(int idRequisicao, int idRequisicaoItem, decimal quantidadeRecebida)
        {
            try
            {
                daoEstoque.updateRequisicaoItemQuantRecebidaByReqItem(idRequisicao, idRequisicaoItem, quantidadeRecebida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// This method and the next call the same DAO query with isBalcão true and differ only in
        /// the second argument, 3 here and 4 below.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByBalcaoProducao()
        {
            try
            {
                return daoEstoque.getEstoqueConferenciaScriptByIsBalcaoLocalEstoque(true, 3);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same query as getEstoqueConferenciaScriptByBalcaoProducao with 4 as the second argument.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByBalcaoExpedicao()
        {
            try
            {
                return daoEstoque.getEstoqueConferenciaScriptByIsBalcaoLocalEstoque(true, 4);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Both branches pass false and 3; the flag only decides which DAO query runs, and inside
        /// the true branch the value handed on is always true.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByPersonalizadoProducao(bool isApenasReposicao)
        {
            try
            {
                if (isApenasReposicao)
                {
                    return daoEstoque.getEstoqueConferenciaScriptByIsBalcaoLocalEstoqueReposicao(false, 3, isApenasReposicao);
                }

                return daoEstoque.getEstoqueConferenciaScriptByIsBalcaoLocalEstoque(false, 3);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Uses a dedicated DAO query with the literal argument 1.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByInsumo()
        {
            try
            {
                return daoEstoque.getEstoqueConferenciaScriptByInsumo(1);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
