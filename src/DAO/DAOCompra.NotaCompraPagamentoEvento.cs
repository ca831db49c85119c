/*
 * Reads and writes purchase invoices (NOTACOMPRA) and their payment, event and item rows through
 * Entity Framework, as one part of the partial DAOCompra class. Queries go through
 * ConexaoEntity.uNIPRODEntities, while inserts, deletes and SaveChanges go through
 * ConexaoEntity.uNIPRODEntitiesModificacao. The update methods fetch a row from the first context
 * and call SaveChanges on the second. Payment, event and item rows are copied into BD_ objects by
 * private mapping methods before they leave the class, and the item script queries hand an
 * unexecuted IQueryable to preencherNotaCompraItemScript. Every method catches any exception,
 * passes it to one of the two Excecao helpers and throws what that helper returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data.SqlClient;

namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
        //--------------------------------
        //--------NOTA COMPRA-------------
        //--------------------------------

        public int insertNotaCompra(int idemp, int? idcliente, string cnpjcpf, String nomeFornecedor, String numeronota, string codstatusmov, DateTime datacriacao, DateTime? dataemissao, DateTime? dataentregasefaz, DateTime? dataentregareal,
                                   decimal valorbruto, decimal valorliquido, decimal? pesobruto, decimal? pesoliquido, String infoadicionalfisco, String infocomplementar, String codusuariocriacao, int? volume, int? idmodfrete, string codigopbh, string naturezaoperacao, string chaveacesso, string nsuImportacao, bool isHomologado)
        {
            // Builds the invoice row from the parameters one to one. Nothing is validated or
            // defaulted here, so nullable parameters are stored as null, and any check on required
            // columns happens only at SaveChanges.
            try
            {
                NOTACOMPRA notacompra = new NOTACOMPRA
                {
                    IDEMP = idemp,
                    IDCLIENTE = idcliente,
                    CNPJCPF = cnpjcpf,
                    NOMEFORNECEDOR = nomeFornecedor,
                    NUMERONOTA = numeronota,
                    CODSTATUSMOV = codstatusmov,
                    DATACRIACAO = datacriacao,
                    DATAEMISSAO = dataemissao,
                    DATAENTREGASEFAZ = dataentregasefaz,
                    DATAENTREGAREAL = dataentregareal,
                    VALORBRUTO = valorbruto,
                    VALORLIQUIDO = valorliquido,
                    PESOBRUTO = pesobruto,
                    PESOLIQUIDO = pesoliquido,
                    INFOADICIONALFISCO = infoadicionalfisco,
                    INFOCOMPLEMENTAR = infocomplementar,
                    CODUSUARIOCRIACAO = codusuariocriacao,
                    VOLUME = volume,
                    IDMODFRETE = idmodfrete,
                    CODIGOPBH = codigopbh,
                    NATUREZAOPERACAO = naturezaoperacao,
                    CHAVEACESSO = chaveacesso,
                    NSUIMPORTACAO = nsuImportacao,
                    ISHOMOLOGADO = isHomologado
                };

                // Add only marks the row for insertion in the modification context; the INSERT
                // runs at SaveChanges on the next line, and a failure there ends in the catch
                // below.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRA.Add(notacompra);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // IDNOTACOMPRA is not set in the initializer. It is read after SaveChanges because
                // Entity Framework writes a database-generated key back into the entity during the
                // save; read before the save, it would still hold the default 0.
                return notacompra.IDNOTACOMPRA;
            }
            catch (Exception e)
            {
                // Database errors raised during SaveChanges also land here. The insert methods and
                // most single-row updates use lancarExcecaoInnerException, while several read
                // methods and the payment update use lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets or clears the customer link of one invoice; passing null for idCliente stores null.
        /// When no invoice has idNotaCompra, the method returns without saving and gives the caller
        /// no sign of it.
        /// </summary>
        public void updateNotaCompraIdClienteByIdNotaCompra(int idNotaCompra, int? idCliente)
        {
            try
            {
                // The row is looked up through the read context and changed in memory, and then
                // SaveChanges is called on the modification context.
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra);
                if (notaCompraEntity != null)
                {
                    notaCompraEntity.IDCLIENTE = idCliente;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Records the homologation flag, the user code and the real delivery date in one save.
        /// dataEntregaReal is stored as given, so null clears it. This date and ISHOMOLOGADO are
        /// both conditions of the period queries further down. An unknown id is ignored.
        /// </summary>
        public void updateNotaCompraHomologacaoByIdNotaCompra(int idNotaCompra, bool isHomologado, string codUsuarioHomol, DateTime? dataEntregaReal)
        {
            try
            {
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra);
                if (notaCompraEntity != null)
                {
                    notaCompraEntity.ISHOMOLOGADO = isHomologado;
                    notaCompraEntity.CODUSUARIOHOMOL = codUsuarioHomol;
                    notaCompraEntity.DATAENTREGAREAL = dataEntregaReal;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Replaces the movement status code. The STATUSMOV row it leads to supplies RELCANCELADO,
        /// which the period queries use to drop invoices whose status has a value other than 0. An
        /// unknown id is ignored.
        /// </summary>
        public void updateNotaCompraCodStatusMovByIdNotaCompra(int idNotaCompra, string codStatusMov)
        {
            try
            {
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra);
                if (notaCompraEntity != null)
                {
                    notaCompraEntity.CODSTATUSMOV = codStatusMov;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Counts invoices with the given access key across all companies; 0 means no invoice holds
        /// it yet.
        /// </summary>
        public int scalarNotaCompraCountByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Count(row => row.CHAVEACESSO == chaveAcesso);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns the id of an invoice holding the access key, or null when none does. There is no
        /// OrderBy, so if several rows share the key, which one FirstOrDefault returns is not
        /// fixed.
        /// </summary>
        public int? scalarNotaCompraIdNotaByChaveAcesso(string chaveAcesso)
        {
            try
            {
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.CHAVEACESSO == chaveAcesso);
                // The cast to int? gives both branches of the conditional the same nullable type.
                return notaCompraEntity == null ? (int?)null : notaCompraEntity.IDNOTACOMPRA;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        //----------
        //Pagamentos
        //----------
        private BD_NotaCompraPagamento getNotaCompraPagamentoPK(NOTACOMPRAPAGAMENTO notaPagamentoEntity)
        {
            try
            {
                // Starts as null so that a null entity maps to a null result;
                // getNotaCompraPagamentoByIdNotaCompraIdSeq passes that null straight to its
                // caller when no row matches.
                BD_NotaCompraPagamento notaPagamentoBD = null;
                if (notaPagamentoEntity != null)
                {
                    // Copies the six columns into a BD_NotaCompraPagamento, so callers get that
                    // type rather than the context's NOTACOMPRAPAGAMENTO entity.
                    notaPagamentoBD = new BD_NotaCompraPagamento
                    {
                        IDNOTACOMPRA = notaPagamentoEntity.IDNOTACOMPRA,
                        IDSEQPAGAMENTO = notaPagamentoEntity.IDSEQPAGAMENTO,
                        NUMERODUP = notaPagamentoEntity.NUMERODUP,
                        DATAVENCIMENTO = notaPagamentoEntity.DATAVENCIMENTO,
                        VALORPAGAMENTO = notaPagamentoEntity.VALORPAGAMENTO,
                        HISTORICO = notaPagamentoEntity.HISTORICO
                    };
                }
                return notaPagamentoBD;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Fetches one payment by its composite key of invoice id and sequence; returns null when
        /// the pair does not exist.
        /// </summary>
        public BD_NotaCompraPagamento getNotaCompraPagamentoByIdNotaCompraIdSeq(int idNotaCompra, int idSeqPagamento)
        {
            try
            {
                NOTACOMPRAPAGAMENTO notaPagamentoEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRAPAGAMENTO.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQPAGAMENTO == idSeqPagamento);
                return getNotaCompraPagamentoPK(notaPagamentoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_NotaCompraPagamento> getNotaCompraPagamentoByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                List<BD_NotaCompraPagamento> lsPagamento = new List<BD_NotaCompraPagamento>();
                // The Where does not run until the foreach enumerates it, so the rows come from
                // one query executed inside this try block. No ordering is applied, so the list
                // follows the database's order. An invoice without payments yields an empty list,
                // not null.
                IEnumerable<NOTACOMPRAPAGAMENTO> pagamentoEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAPAGAMENTO.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                foreach (NOTACOMPRAPAGAMENTO pagamentoEntity in pagamentoEntityList)
                {
                    lsPagamento.Add(getNotaCompraPagamentoPK(pagamentoEntity));
                }
                return lsPagamento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The caller supplies idSeqPagamento. scalarNotaCompraPagamentoMaxSeqByIdNotaCompra
        /// returns the current highest value, so adding 1 gives an unused one: existing sequences
        /// 1, 2 and 3 give 3, and the next payment gets 4.
        /// </summary>
        public void insertNotaCompraPagamento(int idNotaCompra, int idSeqPagamento, string numeroDup, DateTime dataVencimento, decimal valorPagamento, string historico)
        {
            try
            {
                NOTACOMPRAPAGAMENTO notaCompraPagamento = new NOTACOMPRAPAGAMENTO
                {
                    IDNOTACOMPRA = idNotaCompra,
                    IDSEQPAGAMENTO = idSeqPagamento,
                    NUMERODUP = numeroDup,
                    DATAVENCIMENTO = dataVencimento,
                    VALORPAGAMENTO = valorPagamento,
                    HISTORICO = historico
                };

                // The method returns nothing, so the caller identifies the new payment by the
                // invoice and sequence pair it passed in.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAPAGAMENTO.Add(notaCompraPagamento);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Changes the due date, amount and history of one installment while keeping NUMERODUP and
        /// the key. A missing invoice and sequence pair makes the call do nothing.
        /// </summary>
        public void updateNotaCompraPagamentoVencimentoValorByIdNotaIdSeq(int idNotaCompra, int idSeqPagamento, DateTime dataVencimento, decimal valorDP, string historico)
        {
            try
            {
                NOTACOMPRAPAGAMENTO notaPagamentoEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRAPAGAMENTO.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQPAGAMENTO == idSeqPagamento);
                if (notaPagamentoEntity != null)
                {
                    notaPagamentoEntity.DATAVENCIMENTO = dataVencimento;
                    notaPagamentoEntity.VALORPAGAMENTO = valorDP;
                    notaPagamentoEntity.HISTORICO = historico;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Deletes one installment by its composite key; nothing happens when the pair is absent.
        /// The other sequence numbers are not renumbered: deleting 2 of 1, 2 and 3 leaves 1 and 3,
        /// and the max-sequence method still reports 3.
        /// </summary>
        public void deleteNotaCompraPagamento(int idNotaCompra, int idSeqPagamento)
        {
            try
            {
                NOTACOMPRAPAGAMENTO notaPagamentoEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRAPAGAMENTO.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQPAGAMENTO == idSeqPagamento);
                if (notaPagamentoEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAPAGAMENTO.Remove(notaPagamentoEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public Int32 scalarNotaCompraPagamentoMaxSeqByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                IQueryable<NOTACOMPRAPAGAMENTO> listaPagamento = ConexaoEntity.uNIPRODEntities.NOTACOMPRAPAGAMENTO?.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                // The count guard returns 0 for an invoice without payments. Without it, Max over
                // an empty set of non-nullable ints in LINQ to Entities throws
                // InvalidOperationException, because SQL MAX returns NULL. The guard costs two
                // round trips: one COUNT and one MAX.
                if (listaPagamento.Count() == 0)
                    return 0;
                // Sequences 1, 2 and 5 return 5, not the count 3, so a new sequence derived from
                // this value comes after any gaps.
                return listaPagamento.Max(row => row.IDSEQPAGAMENTO);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        //----------
        //Eventos
        //----------
        private BD_NotaCompraEvento getNotaCompraEventoPK(NOTACOMPRAEVENTO eventoEntity)
        {
            try
            {
                // A null entity gives a null result, as in the payment mapping. The list method
                // below passes only rows it actually enumerated.
                BD_NotaCompraEvento notaEventoBD = null;
                if (eventoEntity != null)
                {
                    notaEventoBD = new BD_NotaCompraEvento
                    {
                        IDEVENTO = eventoEntity.IDEVENTO,
                        IDNOTACOMPRA = eventoEntity.IDNOTACOMPRA,
                        DESCEVENTO = eventoEntity.DESCEVENTO,
                        NUMPROTOCOLO = eventoEntity.NUMPROTOCOLO,
                        DATAEVENTO = eventoEntity.DATAEVENTO,
                        DATACRIACAO = eventoEntity.DATACRIACAO,
                        NSUIMPORTACAO = eventoEntity.NSUIMPORTACAO,
                        OBSERVACAO = eventoEntity.OBSERVACAO
                    };
                }
                return notaEventoBD;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<BD_NotaCompraEvento> getNotaCompraEventoByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                List<BD_NotaCompraEvento> lsEvento = new List<BD_NotaCompraEvento>();
                // Runs one query when the foreach enumerates it. Events come back in database
                // order, and an invoice without events gives an empty list.
                IEnumerable<NOTACOMPRAEVENTO> eventoEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAEVENTO.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                foreach (NOTACOMPRAEVENTO eventoEntity in eventoEntityList)
                {
                    lsEvento.Add(getNotaCompraEventoPK(eventoEntity));
                }
                return lsEvento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Creates an event row for an invoice. IDEVENTO is not set here; it is read back after
        /// SaveChanges, so the returned value is the key the database assigned when it generates
        /// that column.
        /// </summary>
        public int insertNotaCompraEvento(int idNotaCompra, string descEvento, string numProtocolo, DateTime? dataEvento, DateTime dataCriacao, string nsuImportacao, string observacao)
        {
            try
            {
                NOTACOMPRAEVENTO notaCompraEvento = new NOTACOMPRAEVENTO
                {
                    IDNOTACOMPRA = idNotaCompra,
                    DESCEVENTO = descEvento,
                    NUMPROTOCOLO = numProtocolo,
                    DATAEVENTO = dataEvento,
                    DATACRIACAO = dataCriacao,
                    NSUIMPORTACAO = nsuImportacao,
                    OBSERVACAO = observacao
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAEVENTO.Add(notaCompraEvento);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return notaCompraEvento.IDEVENTO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Counts events with the given protocol number across all invoices, not per invoice; 0
        /// means no event carries that protocol.
        /// </summary>
        public int scalarNotaCompraEventoCountByNumProtocolo(string numProtocolo)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTACOMPRAEVENTO.Count(row => row.NUMPROTOCOLO == numProtocolo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        //--------------------------------
        //-------NOTA COMPRA ITEM---------
        //--------------------------------
        private BD_NotaCompraItem getNotaCompraItemPK(NOTACOMPRAITEM notaCompraItem)
        {
            try
            {
                // Same null-in, null-out rule as the other mappers; the composite-key lookup below
                // relies on it to return null for a missing item.
                BD_NotaCompraItem notaItemBD = null;
                if (notaCompraItem != null)
                {
                    // Copies every item column, including the base, rate and amount for each tax
                    // kind, into a BD_NotaCompraItem. A column added to NOTACOMPRAITEM reaches
                    // callers of the BD methods only if it is also listed here.
                    notaItemBD = new BD_NotaCompraItem
                    {
                        IDEMP = notaCompraItem.IDEMP,
                        IDNOTACOMPRA = notaCompraItem.IDNOTACOMPRA,
                        IDSEQITEM = notaCompraItem.IDSEQITEM,
                        IDPROD = notaCompraItem.IDPROD,
                        IDPRODSIMPLES = notaCompraItem.IDPRODSIMPLES,
                        IDNATFIN = notaCompraItem.IDNATFIN,
                        CODPRODSEFAZ = notaCompraItem.CODPRODSEFAZ,
                        NOMEPRODUTOSEFAZ = notaCompraItem.NOMEPRODUTOSEFAZ,
                        CFOP = notaCompraItem.CFOP,
                        NCM = notaCompraItem.NCM,
                        PRECOUNITARIOSEFAZ = notaCompraItem.PRECOUNITARIOSEFAZ,
                        PRECOUNITARIOCONVERTIDA = notaCompraItem.PRECOUNITARIOCONVERTIDA,
                        QUANTIDADESEFAZ = notaCompraItem.QUANTIDADESEFAZ,
                        QUANTIDADECONVERTIDA = notaCompraItem.QUANTIDADECONVERTIDA,
                        UNIDADECOMERCIAL = notaCompraItem.UNIDADECOMERCIAL,
                        MULTIPLOCONVERSAO = notaCompraItem.MULTIPLOCONVERSAO,
                        VALORFRETE = notaCompraItem.VALORFRETE,
                        VALORSEGURO = notaCompraItem.VALORSEGURO,
                        VALORDESCONTO = notaCompraItem.VALORDESCONTO,
                        VALOROUTROS = notaCompraItem.VALOROUTROS,
                        VALORCTRC = notaCompraItem.VALORCTRC,
                        CSTPIS = notaCompraItem.CSTPIS,
                        BASEPIS = notaCompraItem.BASEPIS,
                        ALIQPIS = notaCompraItem.ALIQPIS,
                        VALORPIS = notaCompraItem.VALORPIS,
                        CSTCOFINS = notaCompraItem.CSTCOFINS,
                        BASECOFINS = notaCompraItem.BASECOFINS,
                        ALIQCOFINS = notaCompraItem.ALIQCOFINS,
                        VALORCOFINS = notaCompraItem.VALORCOFINS,
                        CSTIPI = notaCompraItem.CSTIPI,
                        BASEIPI = notaCompraItem.BASEIPI,
                        ALIQIPI = notaCompraItem.ALIQIPI,
                        VALORIPI = notaCompraItem.VALORIPI,
                        CSTICMS = notaCompraItem.CSTICMS,
                        BASEICMS = notaCompraItem.BASEICMS,
                        ALIQICMS = notaCompraItem.ALIQICMS,
                        VALORICMS = notaCompraItem.VALORICMS,
                        BASEISS = notaCompraItem.BASEISS,
                        ALIQISS = notaCompraItem.ALIQISS,
                        VALORISS = notaCompraItem.VALORISS,
                        BASEISSRF = notaCompraItem.BASEISSRF,
                        ALIQISSRF = notaCompraItem.ALIQISSRF,
                        VALORISSRF = notaCompraItem.VALORISSRF,
                        BASEICMSST = notaCompraItem.BASEICMSST,
                        ALIQICMSST = notaCompraItem.ALIQICMSST,
                        VALORICMSST = notaCompraItem.VALORICMSST,
                        BASEFCP = notaCompraItem.BASEFCP,
                        ALIQFCP = notaCompraItem.ALIQFCP,
                        VALORFCP = notaCompraItem.VALORFCP,
                        BASEFCPST = notaCompraItem.BASEFCPST,
                        ALIQFCPST = notaCompraItem.ALIQFCPST,
                        VALORFCPST = notaCompraItem.VALORFCPST
                    };
                }
                return notaItemBD;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Looks up one item by invoice id and item sequence and maps it; returns null when that
        /// pair has no row.
        /// </summary>
        public BD_NotaCompraItem getNotaCompraItemByIdNotaCompraIdSeq(int idNotaCompra, int idSeqItem)
        {
            try
            {
                NOTACOMPRAITEM notaItemEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItem);
                return getNotaCompraItemPK(notaItemEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_NotaCompraItem> getNotaCompraItemByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                List<BD_NotaCompraItem> lsItem = new List<BD_NotaCompraItem>();
                // All items of one invoice, mapped in database order; an invoice with no items
                // gives an empty list.
                IEnumerable<NOTACOMPRAITEM> itemEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                foreach (NOTACOMPRAITEM itemEntity in itemEntityList)
                {
                    lsItem.Add(getNotaCompraItemPK(itemEntity));
                }
                return lsItem;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_NotaCompraItem> getNotaCompraItemByPeridoEntregaRealHomologado(DateTime dataEntregaRealInicio, DateTime dataEntregaRealFim)
        {
            try
            {
                List<BD_NotaCompraItem> lsItem = new List<BD_NotaCompraItem>();
                // Both date bounds are inclusive and compare full DateTime values, so an end bound
                // at midnight leaves out rows later that same day. Items whose invoice has a null
                // DATAENTREGAREAL never match. The NOTACOMPRA and STATUSMOV navigations become
                // joins in a single SQL query, which keeps only homologated invoices whose status
                // has RELCANCELADO equal to 0.
                IEnumerable<NOTACOMPRAITEM> itemEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => row.NOTACOMPRA.DATAENTREGAREAL >= dataEntregaRealInicio
                                                                                                                        && row.NOTACOMPRA.DATAENTREGAREAL <= dataEntregaRealFim
                                                                                                                        && row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0
                                                                                                                        && row.NOTACOMPRA.ISHOMOLOGADO == true);
                foreach (NOTACOMPRAITEM itemEntity in itemEntityList)
                {
                    lsItem.Add(getNotaCompraItemPK(itemEntity));
                }
                return lsItem;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        //--------------------
        //NOTA COMPRA ITEM SCRIPT
        //--------------------
        public SC_NotaCompraItem getNotaCompraItemScriptByIdNotaCompraSeqItem(int idNotaCompra, int idSeqItem)
        {
            try
            {
                // The filter is passed unexecuted, so preencherNotaCompraItemScript can run it as
                // part of its own query. The ?. yields null if that method returns null, and
                // FirstOrDefault yields null when no item matches.
                IQueryable<NOTACOMPRAITEM> notaItemEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItem);
                return preencherNotaCompraItemScript(notaItemEntity)?.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_NotaCompraItem> getNotaCompraItemScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                // Hands all items of the invoice to preencherNotaCompraItemScript as an
                // IQueryable, without running the query here.
                IQueryable<NOTACOMPRAITEM> itemEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                return preencherNotaCompraItemScript(itemEntityList);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_NotaCompraItem> getNotaCompraItemScriptByInsumosPorPeriodo(DateTime dataInicioEntrega, DateTime dataFimEntrega)
        {
            try
            {
                // Same filter as getNotaCompraItemByPeridoEntregaRealHomologado: inclusive bounds,
                // homologated invoices, and a status with RELCANCELADO 0. Here the rows are shaped
                // into SC_NotaCompraItem by preencherNotaCompraItemScript instead of the BD
                // mapper.
                IQueryable<NOTACOMPRAITEM> itemEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => row.NOTACOMPRA.DATAENTREGAREAL >= dataInicioEntrega
                                                                                                                    && row.NOTACOMPRA.DATAENTREGAREAL <= dataFimEntrega
                                                                                                                    && row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0
                                                                                                                    && row.NOTACOMPRA.ISHOMOLOGADO == true);
                return preencherNotaCompraItemScript(itemEntityList);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_NotaCompraItem> getNotaCompraItemScriptByProdListaIdNotaCompra(int? idProd, int? idProdSimples, List<int> listaIdNotaCompra)
        {
            try
            {
                // Contains on listaIdNotaCompra becomes an IN list in SQL, so an empty list
                // matches nothing. A row passes the product test if idProd is given and equals
                // IDPROD, or if idProdSimples is given and equals IDPRODSIMPLES. For example,
                // idProd 7 with idProdSimples null keeps only items with IDPROD 7, and both null
                // keeps no rows.
                IQueryable<NOTACOMPRAITEM> itemEntityList = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.Where(row => listaIdNotaCompra.Contains(row.IDNOTACOMPRA) &&
                                                                                                                    ((idProd != null && row.IDPROD == idProd) || (idProdSimples != null && row.IDPRODSIMPLES == idProdSimples)));
                return preencherNotaCompraItemScript(itemEntityList);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
