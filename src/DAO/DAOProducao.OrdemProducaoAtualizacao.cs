/*
 * Reads and writes production orders (ORDEMPRODUCAO) and their links (ORDEMRELAC) through the
 * entity contexts held by ConexaoEntity. Read methods build an IQueryable on uNIPRODEntities and
 * pass it to a private preencher method, which projects it into SC_ or BD_ model objects and runs
 * it with ToList. Update methods look up one order by IDORDEM, set fields on the returned entity
 * and call SaveChanges on uNIPRODEntitiesModificacao. An id that matches no order leaves every
 * field unchanged. Every method wraps its work in try/catch and rethrows what Excecao returns for
 * the caught exception.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        public List<SC_ControleTinta> getControleTintaByEmAbertoLinhaProd(int idLinhaProdutiva)
        {
            try
            {
                // The query is only composed here. It runs later, when preencherControleTinta
                // calls ToList, so database errors surface in that method's catch rather than this
                // one.
                var listaOrdemProducaoEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.
                                Where(row => (row.IDSTATUSORDEM < 2 || row.IDSTATUSORDEM == null) &&
                                             (row.IDLINHAPRODUTIVA == idLinhaProdutiva ||
                                              idLinhaProdutiva == -1));

                return this.preencherControleTinta(listaOrdemProducaoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        private List<SC_ControleTinta> preencherControleTinta(IQueryable<ORDEMPRODUCAO> listaOrdemProducaoEntity)
        {
            try
            {
                // The join on IDEDICAO drops orders whose edition is missing. The second from
                // expands each order into one row per entry in its edition's EDICOESTINTA. An
                // edition listing three inks yields three rows that repeat the same order fields
                // with different ink data, and an edition with no inks yields no row for that
                // order.
                var query = from row in listaOrdemProducaoEntity
                            join edi in ConexaoEntity.uNIPRODEntities.EDICAO on row.IDEDICAO equals edi.IDEDICAO
                            from edicaoTinta in edi.EDICOESTINTA
                            select new SC_ControleTinta
                            {
                                IDORDEM = row.IDORDEM,
                                IDEDICAO = row.IDEDICAO,
                                IDSTATUSORDEM = row.IDSTATUSORDEM,
                                IDLINHAPRODUTIVA = row.IDLINHAPRODUTIVA,
                                DATACRIACAO = row.DATACRIACAO,
                                DATAINICIOPROD = row.DATAINICIOPROD,
                                QUANTIDADEAPRODUZIR = row.QUANTIDADEAPRODUZIR,
                                NOMEEDICAO = row.EDICAO.DESCRICAO,
                                TINTAS = row.EDICAO.TINTAS,
                                NOMELINHAPRODUTIVA = row.LINHAPRODUTIVA.NOME,
                                CODLINHAPRODUTIVA = row.LINHAPRODUTIVA.CODLINHAPRODUTIVA,
                                DESCTINTA = edicaoTinta.TINTA.DESCRICAO,
                                DESCNIVELGASTO = edicaoTinta.TINTANIVELGASTO.DESCRICAO,
                                IDTINTA = edicaoTinta.IDTINTA,
                                IDNIVELGASTO = edicaoTinta.IDNIVELGASTO
                            };

                // ToList executes the query inside the try, so translation or database errors are
                // caught here and handed to Excecao.
                return query.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Changes only the order status. If no order has idOrdem, nothing is set and SaveChanges
        /// is not called.
        /// </summary>
        public void updateOrdemProducaoIdStatusOrdem(int idOrdem, int idStatusOrdem)
        {
            try
            {
                var row = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.
                        Where(linha => linha.IDORDEM == idOrdem).
                        FirstOrDefault();

                if (row != null)
                {
                    row.IDSTATUSORDEM = idStatusOrdem;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Writes the cliche separation status and the receipt date in one save. A null
        /// dataRecebimentoSylerel stores null in DATARECEBIMENTOCYREL, clearing any earlier date.
        /// </summary>
        public void updateOrdemProducaoIdStatusSepCliche(int idOrdem, int idStatusSepCliche, DateTime? dataRecebimentoSylerel)
        {
            try
            {
                var row = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.
                        Where(linha => linha.IDORDEM == idOrdem).
                        FirstOrDefault();

                if (row != null)
                {
                    row.IDSTATUSSEPCLICHE = idStatusSepCliche;
                    row.DATARECEBIMENTOCYREL = dataRecebimentoSylerel;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Overwrites each listed column with its argument, nulls included. A caller that wants to
        /// keep a field must pass its current value. Columns not assigned here, such as IDEDICAO,
        /// IDINSUMOPAPEL or QUANTIDADEAPRODUZIR, are not touched.
        /// </summary>
        public void updateOrdemProducaoGeral(int idOrdem,
                                            DateTime? dataFimProd,
                                            string tempoGasto,
                                            string codUsuarioBaixa,
                                            int? idStatusOrdem,
                                            decimal? quantidadeProduzida,
                                            decimal? pesoDespedicio,
                                            int? volumes,
                                            int? idLinhaProdutiva,
                                            DateTime? dataLimiteBaixa,
                                            DateTime? dataInicioProd,
                                            string tempoPrevisto,
                                            int? idOperador,
                                            int? idOperadorCoord,
                                            string observacao)
        {
            try
            {
                var row = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.
                        Where(linha => linha.IDORDEM == idOrdem).
                        FirstOrDefault();

                if (row != null)
                {
                    row.DATAFIMPROD = dataFimProd;
                    row.TEMPOGASTO = tempoGasto;
                    row.CODUSUARIOBAIXA = codUsuarioBaixa;
                    row.IDSTATUSORDEM = idStatusOrdem;
                    row.QUANTIDADEPROD = quantidadeProduzida;
                    row.PESODESPERDICIO = pesoDespedicio;
                    row.VOLUMES = volumes;
                    row.IDLINHAPRODUTIVA = idLinhaProdutiva;
                    row.DATALIMITEBAIXA = dataLimiteBaixa;
                    row.DATAINICIOPROD = dataInicioProd;
                    row.TEMPOPREVISTO = tempoPrevisto;
                    row.IDOPERADOR = idOperador;
                    row.IDOPERADORCOORD = idOperadorCoord;
                    row.OBSERVACAO = observacao;
                }

                // This call sits outside the null check, so it runs even when no order matched. In
                // that case it persists only whatever changes the context already had pending.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Links one order to a paper input record. An unknown idOrdem is ignored without error.
        /// </summary>
        public void updateOrdemProducaoIdInsumoPapel(int idOrdem, int idInsumoPapel)
        {
            try
            {
                var row = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.
                        Where(linha => linha.IDORDEM == idOrdem).
                        FirstOrDefault();

                if (row != null)
                {
                    row.IDINSUMOPAPEL = idInsumoPapel;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates an order from every supplied value, nulls included, and returns its IDORDEM.
        /// precoMedio is stored in PRECOUNIMEDIO, and numerosPedidos is kept as the given string.
        /// </summary>
        public int insertOrdemProducao(int? idCliente,
                                     int? idProd,
                                     int? idEdicao,
                                     int? idLinhaProdutiva,
                                     DateTime? dataCriacao,
                                     DateTime? dataLimiteBaixa,
                                     DateTime? dataInicioProd,
                                     DateTime? dataFimProd,
                                     string tempoPrevisto,
                                     string tempoGasto,
                                     decimal? quantidadeAProduzir,
                                     decimal? quantidadeProd,
                                     int? volumes,
                                     decimal? pesoDespedicio,
                                     string numerosPedidos,
                                     int? idInsumoPapel,
                                     int? idOperador,
                                     int? idOperadorCoord,
                                     decimal? precoMedio,
                                     string observacao,
                                     string codUsuarioCriacao,
                                     string codUsuarioBaixa,
                                     int? idStatusOrdem,
                                     int? idStatusSepCliche,
                                    string tempoPrevistoTotal)
        {
            try
            {
                var ordem = new ORDEMPRODUCAO
                {
                    IDCLIENTE = idCliente,
                    IDPROD = idProd,
                    IDEDICAO = idEdicao,
                    IDLINHAPRODUTIVA = idLinhaProdutiva,
                    DATACRIACAO = dataCriacao,
                    DATALIMITEBAIXA = dataLimiteBaixa,
                    DATAINICIOPROD = dataInicioProd,
                    DATAFIMPROD = dataFimProd,
                    TEMPOPREVISTO = tempoPrevisto,
                    TEMPOGASTO = tempoGasto,
                    QUANTIDADEAPRODUZIR = quantidadeAProduzir,
                    QUANTIDADEPROD = quantidadeProd,
                    VOLUMES = volumes,
                    PESODESPERDICIO = pesoDespedicio,
                    NUMEROSPEDIDOS = numerosPedidos,
                    IDINSUMOPAPEL = idInsumoPapel,
                    IDOPERADOR = idOperador,
                    IDOPERADORCOORD = idOperadorCoord,
                    PRECOUNIMEDIO = precoMedio,
                    OBSERVACAO = observacao,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    CODUSUARIOBAIXA = codUsuarioBaixa,
                    IDSTATUSORDEM =idStatusOrdem,
                    IDSTATUSSEPCLICHE =idStatusSepCliche,
                    TEMPOPREVISTOTOTAL=tempoPrevistoTotal
                    
                };

                ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Add(ordem);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // For a store-generated key, Entity Framework writes the database value back into
                // the entity during SaveChanges. Reading IDORDEM afterwards therefore gives the
                // new order's id.
                return ordem.IDORDEM;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Maps each link row to BD_OrdemRelac, renaming NSEQITEM to IDSEQITEM. ToList runs the
        /// query inside this try.
        /// </summary>
        private List<BD_OrdemRelac> preencherOrdemRelac(IQueryable<ORDEMRELAC> listaOrdemRelacEntity)
        {
            try
            {
                return listaOrdemRelacEntity.Select(row => new BD_OrdemRelac
                {
                    IDPED = row.IDPED,
                    IDSEQITEM = row.NSEQITEM,
                    IDORDEM = row.IDORDEM
                }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns every link row of one order. An order with no links gives an empty list, not
        /// null.
        /// </summary>
        public List<BD_OrdemRelac> getOrdemRelacByIdOrdem(int idOrdem)
        {
            try
            {
                IQueryable<ORDEMRELAC> listaOrdemRelacEntity = ConexaoEntity.uNIPRODEntities.ORDEMRELAC.Where(row => row.IDORDEM == idOrdem);

                return this.preencherOrdemRelac(listaOrdemRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Uses the same filter as getOrdemRelacByIdOrdem, but hands the rows to
        /// preencherOrdemRelacScript, which shapes them as SC_OrdemRelac.
        /// </summary>
        public List<SC_OrdemRelac> getOrdemRelacScriptByIdOrdem(int idOrdem)
        {
            try
            {
                IQueryable<ORDEMRELAC> listaOrdemRelacEntity = ConexaoEntity.uNIPRODEntities.ORDEMRELAC.Where(row => row.IDORDEM == idOrdem);

                return this.preencherOrdemRelacScript(listaOrdemRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
