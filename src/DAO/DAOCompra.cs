/*
 * Reads purchase notes (NOTACOMPRA rows) through ConexaoEntity.uNIPRODEntities and returns them in
 * three shapes. BD_NotaCompra holds copies of the row's own columns. SC_NotaCompra adds names and
 * descriptions from related tables. SC_NotaCompraPesq further adds the RELCANCELADO flag of the
 * status and freight and tax totals summed over the note's items. Each public method builds a
 * filtered query and hands it to the private mapper for its shape, so the filter decides which
 * rows come back and the mapper decides which columns. Most search-shape methods hide statuses
 * whose RELCANCELADO is 2 or more, while the NaoCancel variants and the delivery-window method
 * keep only RELCANCELADO 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOCompra
    {
        /**********************************************************************/
        /*SELECT - PK*/
        /**********************************************************************/
        private BD_NotaCompra preencherNotaCompraPK(NOTACOMPRA notaCompraEntity)
        {
            // Maps one NOTACOMPRA to a new BD_NotaCompra field by field. A null entity gives a
            // null result rather than an exception, so lookups can pass a FirstOrDefault result
            // straight in.
            try
            {
                // Starts as null so that the null-entity case falls through to the return below
                // unchanged.
                BD_NotaCompra notaCompra = null; ;
                if (notaCompraEntity != null)
                {
                    // Only columns of NOTACOMPRA itself are copied and no navigation property is
                    // read, so this mapper needs nothing beyond the entity it is given.
                    notaCompra = new BD_NotaCompra()
                    {
                        IDEMP = notaCompraEntity.IDEMP,
                        IDNOTACOMPRA = notaCompraEntity.IDNOTACOMPRA,
                        IDCLIENTE = notaCompraEntity.IDCLIENTE,
                        CNPJCPF = notaCompraEntity.CNPJCPF,
                        NOMEFORNECEDOR = notaCompraEntity.NOMEFORNECEDOR,
                        NUMERONOTA = notaCompraEntity.NUMERONOTA,
                        CODSTATUSMOV = notaCompraEntity.CODSTATUSMOV,
                        DATACRIACAO = notaCompraEntity.DATACRIACAO,
                        DATAEMISSAO = notaCompraEntity.DATAEMISSAO,
                        DATAENTREGASEFAZ = notaCompraEntity.DATAENTREGASEFAZ,
                        DATAENTREGAREAL = notaCompraEntity.DATAENTREGAREAL,

                        VALORBRUTO = notaCompraEntity.VALORBRUTO,
                        VALORLIQUIDO = notaCompraEntity.VALORLIQUIDO,
                        PESOBRUTO = notaCompraEntity.PESOBRUTO,
                        PESOLIQUIDO = notaCompraEntity.PESOLIQUIDO,
                        INFOADICIONALFISCO = notaCompraEntity.INFOADICIONALFISCO,
                        INFOCOMPLEMENTAR = notaCompraEntity.INFOCOMPLEMENTAR,
                        CODUSUARIOCRIACAO = notaCompraEntity.CODUSUARIOCRIACAO,
                        CODUSUARIOHOMOL = notaCompraEntity.CODUSUARIOHOMOL,
                        VOLUME = notaCompraEntity.VOLUME,

                        IDMODFRETE = notaCompraEntity.IDMODFRETE,
                        CODIGOPBH = notaCompraEntity.CODIGOPBH,
                        NATUREZAOPERACAO = notaCompraEntity.NATUREZAOPERACAO,
                        CHAVEACESSO = notaCompraEntity.CHAVEACESSO,
                        NSUIMPORTACAO = notaCompraEntity.NSUIMPORTACAO
                    };
                }
                // Either the filled copy or null when notaCompraEntity was null.
                return notaCompra;
            }
            catch (Exception ex)
            {
                // The private mappers rethrow through Excecao.lancarExcecaoInnerException, while
                // the public methods below use Excecao.lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// List overload. Enumerating the query in the foreach runs it, and each row goes through
        /// the single-entity overload above in the order the query yields them.
        /// </summary>
        private List<BD_NotaCompra> preencherNotaCompraPK(IQueryable<NOTACOMPRA> listaNotaCompraEntity)
        {
            try
            {
                // Created up front, so a query with no matching rows returns an empty list rather
                // than null.
                List<BD_NotaCompra> listaNotaCompra = new List<BD_NotaCompra>();
                foreach (NOTACOMPRA notaCompraEntity in listaNotaCompraEntity)
                {
                    listaNotaCompra.Add(preencherNotaCompraPK(notaCompraEntity));
                }
                return listaNotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public BD_NotaCompra getNotaCompraByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                // FirstOrDefault yields null when no note has this IDNOTACOMPRA, and the mapper
                // then returns null. A missing id therefore reaches the caller as null, not as an
                // exception.
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.IDNOTACOMPRA == idNotaCompra);
                return preencherNotaCompraPK(notaCompraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public BD_NotaCompra getNotaCompraByChaveAcesso(string chaveAcesso)
        {
            try
            {
                // Matches the access key across every company. If several rows share the key, only
                // the first one the query returns is mapped. getNotaCompraByChaveAcessoIdEmp
                // restricts the match to one company.
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.CHAVEACESSO == chaveAcesso);
                return preencherNotaCompraPK(notaCompraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public BD_NotaCompra getNotaCompraByChaveAcessoIdEmp(string chaveAcesso,int idEmp)
        {
            try
            {
                // Both conditions must hold, so a note with this key under a different IDEMP gives
                // null here.
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.CHAVEACESSO == chaveAcesso && row.IDEMP == idEmp);
                return preencherNotaCompraPK(notaCompraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public BD_NotaCompra getNotaCompraByNSU(string NSU)
        {
            try
            {
                // Looks up by NSUIMPORTACAO. A null result means no row has that value.
                NOTACOMPRA notaCompraEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.FirstOrDefault(row => row.NSUIMPORTACAO == NSU);
                return preencherNotaCompraPK(notaCompraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<BD_NotaCompra> getNotaCompraByTodos()
        {
            try
            {
                List<BD_NotaCompra> listaNotaCompra = new List<BD_NotaCompra>();
                // Reads every NOTACOMPRA row with no filter and maps each one, giving the same
                // result as passing the whole set to the list overload of preencherNotaCompraPK.
                foreach (NOTACOMPRA notaCompraEntity in ConexaoEntity.uNIPRODEntities.NOTACOMPRA.AsQueryable())
                {
                    listaNotaCompra.Add(preencherNotaCompraPK(notaCompraEntity));
                }
                return listaNotaCompra;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_NotaCompra> getNotaCompraByIsHomologado(bool isHomologado)
        {
            try
            {
                // The filter is not run here; it runs when the list overload of
                // preencherNotaCompraPK enumerates it.
                IQueryable<NOTACOMPRA> listaNotaCompra = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.ISHOMOLOGADO == isHomologado);
                return preencherNotaCompraPK(listaNotaCompra);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_NotaCompra> getNotaCompraByEntregaRealValidoHomologado(DateTime dataEntregaInicio, DateTime dataEntregaFim)
        {
            try
            {
                //Zerando os minutos e os segundos dos valores passados de dataInicioEntrega e dataFimEntrega para que entrem no mesmo dia
                DateTime dataInicioAux = new DateTime(dataEntregaInicio.Year, dataEntregaInicio.Month, dataEntregaInicio.Day, 0, 0, 0);
                // These bounds widen the range to whole days. For example, inputs at 14:30 on the
                // first day and 09:00 on the last day become 00:00:00 and 23:59:59. Deliveries
                // logged during those two days then fall inside the inclusive comparison below.
                DateTime dataFimAux = new DateTime(dataEntregaFim.Year, dataEntregaFim.Month, dataEntregaFim.Day, 23, 59, 59);

                // Besides the delivery window, keeps only notes marked homologated whose status
                // has RELCANCELADO equal to 0. A status with RELCANCELADO 1 is dropped here even
                // though the search methods below let it through.
                IQueryable<NOTACOMPRA> listaNotaCompra = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAENTREGAREAL >= dataInicioAux && row.DATAENTREGAREAL <= dataFimAux
                    && row.STATUSMOV.RELCANCELADO == 0 && row.ISHOMOLOGADO == true);
                return preencherNotaCompraPK(listaNotaCompra);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /**********************************************************************/
        /*SELECT - SCRIPT*/
        /**********************************************************************/
        private List<SC_NotaCompra> preencherNotaCompraScript(IQueryable<NOTACOMPRA> listaEntity)
        {
            try
            {
                // The projection is part of the query, so ToList runs it. Each SC_NotaCompra is
                // filled with the note's own columns plus NOMEFANTASIA of CLIENTE, NOME of
                // EMPRESA, and DESCRICAO of both NOTACOMPRAMODFRETE and STATUSMOV.
                return (from ent in listaEntity
                        select new SC_NotaCompra()
                        {
                            //Dados de outras tabelas
                            NOMEFANTASIACLIENTE = ent.CLIENTE.NOMEFANTASIA,
                            NOMEEMPRESA = ent.EMPRESA.NOME,
                            DESCMODFRETE = ent.NOTACOMPRAMODFRETE.DESCRICAO,
                            DESCSTATUSMOV = ent.STATUSMOV.DESCRICAO,

                            //Dados da tabela NOTACOMPRA
                            IDEMP = ent.IDEMP,
                            IDNOTACOMPRA = ent.IDNOTACOMPRA,
                            IDCLIENTE = ent.IDCLIENTE,
                            CNPJCPF = ent.CNPJCPF,
                            NOMEFORNECEDOR = ent.NOMEFORNECEDOR,
                            NUMERONOTA = ent.NUMERONOTA,
                            CODSTATUSMOV = ent.CODSTATUSMOV,
                            DATACRIACAO = ent.DATACRIACAO,
                            DATAEMISSAO = ent.DATAEMISSAO,
                            DATAENTREGASEFAZ = ent.DATAENTREGASEFAZ,
                            DATAENTREGAREAL = ent.DATAENTREGAREAL,

                            VALORBRUTO = ent.VALORBRUTO,
                            VALORLIQUIDO = ent.VALORLIQUIDO,
                            PESOBRUTO = ent.PESOBRUTO,
                            PESOLIQUIDO = ent.PESOLIQUIDO,
                            INFOADICIONALFISCO = ent.INFOADICIONALFISCO,
                            INFOCOMPLEMENTAR = ent.INFOCOMPLEMENTAR,
                            CODUSUARIOCRIACAO = ent.CODUSUARIOCRIACAO,
                            CODUSUARIOHOMOL = ent.CODUSUARIOHOMOL,
                            VOLUME = ent.VOLUME,

                            IDMODFRETE = ent.IDMODFRETE,
                            CODIGOPBH = ent.CODIGOPBH,
                            NATUREZAOPERACAO = ent.NATUREZAOPERACAO,
                            CHAVEACESSO = ent.CHAVEACESSO,
                            NSUIMPORTACAO = ent.NSUIMPORTACAO,
                            ISHOMOLOGADO = ent.ISHOMOLOGADO

                        }).ToList();
            }
            catch (Exception ex)
            {
                // Same inner-exception helper as the other private mappers.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        public SC_NotaCompra getNotaCompraScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                // FirstOrDefault takes the first mapped row, or null when no note has this id.
                return preencherNotaCompraScript(listaEntity)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByIsHomologado(bool isHomologado)
        {
            try
            {
                // Has no RELCANCELADO condition, so notes with any status are returned.
                // getNotaCompraScriptByIsHomologadoNaoCancel is the variant that drops cancelled
                // ones.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.ISHOMOLOGADO == isHomologado);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByIsHomologadoNaoCancel(bool isHomologado)
        {
            try
            {
                // RELCANCELADO == 0 is stricter than the < 2 used by the search methods. A status
                // with RELCANCELADO 1 passes there but is dropped here.
                IQueryable<NOTACOMPRA> lista = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.ISHOMOLOGADO == isHomologado && row.STATUSMOV.RELCANCELADO == 0);
                return preencherNotaCompraScript(lista);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByIdCliente(int idCliente)
        {
            try
            {
                // Returns every note of this client, whatever its status or company.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.IDCLIENTE == idCliente);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByNumeroNota(string numeroNota)
        {
            try
            {
                // Exact equality on NUMERONOTA. Every note with that number is returned, across
                // clients and companies.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.NUMERONOTA == numeroNota);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                // Both bounds are inclusive and used as given, with no trimming of the time part
                // as in getNotaCompraByEntregaRealValidoHomologado. An end bound at 00:00 of a day
                // therefore leaves out notes emitted later on that day.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        public List<SC_NotaCompra> getNotaCompraScriptByPeriodoEntregaReal(DateTime dataInicioEntrega, DateTime dataFimEntrega)
        {
            try
            {
                // Uses the same inclusive, untrimmed bounds as the emission search, applied to
                // DATAENTREGAREAL.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAENTREGAREAL >= dataInicioEntrega && row.DATAENTREGAREAL <= dataFimEntrega);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompra> getNotaCompraScriptByCNPJEmitente(string CNPJEmitente)
        {
            try
            {
                // CNPJEmitente is compared with the CNPJCPF column as is, so the argument must be
                // formatted the same way the column is stored.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.CNPJCPF == CNPJEmitente);
                return preencherNotaCompraScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /**********************************************************************/
        /*SELECT - SC PESQUISA*/
        /**********************************************************************/
        //Script utilizado na pesquisa
        private List<SC_NotaCompraPesq> preencherNotaCompraScriptPesq(IQueryable<NOTACOMPRA> listaEntity)
        {
            try
            {
                // Projects like preencherNotaCompraScript, plus RELCANCELADO from STATUSMOV and
                // six totals. Each total is the Sum of one value (freight, PIS, COFINS, IPI, ICMS,
                // ISS) over the note's NOTACOMPRAITEM rows. For a note with two items whose
                // VALORFRETE is 10 and 5, VALORFRETE here is 15. The sums are part of the query
                // and are computed when ToList runs it.
                return (from ent in listaEntity
                        select new SC_NotaCompraPesq()
                        {
                            //Dados de outras tabelas
                            NOMEFANTASIACLIENTE = ent.CLIENTE.NOMEFANTASIA,
                            NOMEEMPRESA = ent.EMPRESA.NOME,
                            DESCMODFRETE = ent.NOTACOMPRAMODFRETE.DESCRICAO,
                            DESCSTATUSMOV = ent.STATUSMOV.DESCRICAO,
                            RELCANCELADO = ent.STATUSMOV.RELCANCELADO,

                            //Dados da tabela NOTACOMPRA
                            IDEMP = ent.IDEMP,
                            IDNOTACOMPRA = ent.IDNOTACOMPRA,
                            IDCLIENTE = ent.IDCLIENTE,
                            CNPJCPF = ent.CNPJCPF,
                            NOMEFORNECEDOR = ent.NOMEFORNECEDOR,
                            NUMERONOTA = ent.NUMERONOTA,
                            CODSTATUSMOV = ent.CODSTATUSMOV,
                            DATACRIACAO = ent.DATACRIACAO,
                            DATAEMISSAO = ent.DATAEMISSAO,
                            DATAENTREGASEFAZ = ent.DATAENTREGASEFAZ,
                            DATAENTREGAREAL = ent.DATAENTREGAREAL,

                            VALORBRUTO = ent.VALORBRUTO,
                            VALORLIQUIDO = ent.VALORLIQUIDO,
                            PESOBRUTO = ent.PESOBRUTO,
                            PESOLIQUIDO = ent.PESOLIQUIDO,
                            INFOADICIONALFISCO = ent.INFOADICIONALFISCO,
                            INFOCOMPLEMENTAR = ent.INFOCOMPLEMENTAR,
                            CODUSUARIOCRIACAO = ent.CODUSUARIOCRIACAO,
                            CODUSUARIOHOMOL = ent.CODUSUARIOHOMOL,
                            VOLUME = ent.VOLUME,

                            IDMODFRETE = ent.IDMODFRETE,
                            CODIGOPBH = ent.CODIGOPBH,
                            NATUREZAOPERACAO = ent.NATUREZAOPERACAO,
                            CHAVEACESSO = ent.CHAVEACESSO,
                            NSUIMPORTACAO = ent.NSUIMPORTACAO,
                            ISHOMOLOGADO = ent.ISHOMOLOGADO,

                            VALORFRETE = ent.NOTACOMPRAITEM.Sum(item => item.VALORFRETE),
                            VALORPIS = ent.NOTACOMPRAITEM.Sum(item => item.VALORPIS),
                            VALORCOFINS = ent.NOTACOMPRAITEM.Sum(item => item.VALORCOFINS),
                            VALORIPI = ent.NOTACOMPRAITEM.Sum(item => item.VALORIPI),
                            VALORICMS = ent.NOTACOMPRAITEM.Sum(item => item.VALORICMS),
                            VALORISS = ent.NOTACOMPRAITEM.Sum(item => item.VALORISS)

                        }).ToList();
            }
            catch (Exception ex)
            {
                // Same inner-exception helper as preencherNotaCompraScript.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        public SC_NotaCompraPesq getNotaCompraScriptPesqByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.IDNOTACOMPRA == idNotaCompra && row.STATUSMOV.RELCANCELADO < 2);
                // Returns the note only when its status has RELCANCELADO 0 or 1. A note whose
                // status has RELCANCELADO 2 gives null, just as an unknown id does.
                return preencherNotaCompraScriptPesq(listaEntity)?.FirstOrDefault();
            }
            catch(Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIsHomologado(bool isHomologado)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.ISHOMOLOGADO == isHomologado && row.STATUSMOV.RELCANCELADO < 2);
                // Statuses with RELCANCELADO 0 and 1 both pass, so the list can hold notes whose
                // status has RELCANCELADO 1.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIsHomologadoNaoCancel(bool isHomologado)
        {
            try
            {
                // Keeps only RELCANCELADO 0, unlike getNotaCompraScriptPesqByIsHomologado, which
                // also keeps 1.
                IQueryable<NOTACOMPRA> lista = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.ISHOMOLOGADO == isHomologado && row.STATUSMOV.RELCANCELADO == 0);
                return preencherNotaCompraScriptPesq(lista);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIdCliente(int idCliente)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.IDCLIENTE == idCliente && row.STATUSMOV.RELCANCELADO < 2);
                // Applies the same RELCANCELADO < 2 rule to all notes of one client.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByNumeroNota(string numeroNota)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.NUMERONOTA == numeroNota && row.STATUSMOV.RELCANCELADO < 2);
                // Exact match on NUMERONOTA across all clients and companies, filtered by
                // RELCANCELADO < 2.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoCriacao(DateTime dataInicioCriacao, DateTime dataFimCriacao)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATACRIACAO >= dataInicioCriacao && row.DATACRIACAO <= dataFimCriacao && row.STATUSMOV.RELCANCELADO < 2);
                // Inclusive bounds on DATACRIACAO, used with their time parts as given, combined
                // with the RELCANCELADO < 2 rule.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao && row.STATUSMOV.RELCANCELADO < 2);
                // Same inclusive, untrimmed window as the creation search, but on DATAEMISSAO.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEntregaReal(DateTime dataInicioEntrega, DateTime dataFimEntrega)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAENTREGAREAL >= dataInicioEntrega && row.DATAENTREGAREAL <= dataFimEntrega && row.STATUSMOV.RELCANCELADO < 2);
                // Same window rule on DATAENTREGAREAL. Unlike
                // getNotaCompraByEntregaRealValidoHomologado, it does not require homologation and
                // it keeps RELCANCELADO 1.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEntregaSefaz(DateTime dataInicioEntregaSefaz, DateTime dataFimEntregaSefaz)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.DATAENTREGASEFAZ >= dataInicioEntregaSefaz && row.DATAENTREGASEFAZ <= dataFimEntregaSefaz && row.STATUSMOV.RELCANCELADO < 2);
                // Same window rule on DATAENTREGASEFAZ, with RELCANCELADO < 2.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByCNPJEmitente(string CNPJEmitente)
        {
            try
            {
                //Ocultando notas canceladas, que tiverem status de Cancelada, com o relatório cancelado = 2
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.CNPJCPF == CNPJEmitente && row.STATUSMOV.RELCANCELADO < 2);
                // CNPJCPF is compared with the argument as given, so its formatting must match the
                // stored value.
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByChaveAcesso(string chaveAcesso)
        {
            try
            {
                // Has no RELCANCELADO condition, so a note is found by its access key whatever its
                // status.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => row.CHAVEACESSO == chaveAcesso);
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByListaIdNotaCompra(List<int> listaIdNotaCompra)
        {
            try
            {
                // Contains over the in-memory list is evaluated by the query as a membership test
                // on IDNOTACOMPRA. An empty list matches no row, ids with no note are absent from
                // the result, and no RELCANCELADO filter is applied.
                IQueryable<NOTACOMPRA> listaEntity = ConexaoEntity.uNIPRODEntities.NOTACOMPRA.Where(row => listaIdNotaCompra.Contains(row.IDNOTACOMPRA));
                return preencherNotaCompraScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

    }
}
