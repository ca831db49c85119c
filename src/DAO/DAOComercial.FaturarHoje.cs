/*
 * Reads and writes the FATURARHOJE entries, which tie an order item to a production date, and the
 * per-date observations in FATURARHOJEOBS. Reads go through ConexaoEntity.uNIPRODEntities and
 * writes through ConexaoEntity.uNIPRODEntitiesModificacao. Each write method ends with its own
 * SaveChanges, so every call commits its own changes. The private mappers turn one loaded entity
 * into a new BD_ model, or null for a null entity, and the public reads call them after ToList has
 * run the query. Errors are rethrown through Excecao: lancarExcecao in the reads and mappers,
 * lancarExcecaoInnerException in the writes and in the joined projection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region FaturarHoje

        /// <summary>
        /// Copies the seven columns of one loaded FATURARHOJE into a new BD_FaturarHoje. Both
        /// public reads of this table pass their rows here, so this is the one place that sets
        /// which columns a caller sees.
        /// </summary>
        private BD_FaturarHoje getFaturarHojeByPK(FATURARHOJE faturarHojeEntity)
        {
            try
            {
                BD_FaturarHoje faturarHojeModelo = null;
                // Entidade nula dá resultado nulo.
                if (faturarHojeEntity != null)
                {
                    faturarHojeModelo = new BD_FaturarHoje()
                    {
                        IDMOV = faturarHojeEntity.IDMOV,
                        DATAFATURA = faturarHojeEntity.DATAFATURA,
                        USUARIO = faturarHojeEntity.USUARIO,
                        IDITEM = faturarHojeEntity.IDITEM,
                        IDFATURARHOJE = faturarHojeEntity.IDFATURARHOJE,
                        DATAPROD = faturarHojeEntity.DATAPROD,
                        ISPREVISAO = faturarHojeEntity.ISPREVISAO
                    };
                }
                return faturarHojeModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Entradas de faturar hoje do pedido (IDMOV é o IDPED); lista vazia quando não há.
        /// </summary>
        public List<BD_FaturarHoje> getFaturarHojeByIdMov(int idPed)
        {
            try
            {
                // Starts empty, so an order with no entries returns an empty list and never null.
                List<BD_FaturarHoje> listaFaturarHoje = new List<BD_FaturarHoje>();

                // ToList runs the filtered query once and loads the rows before the loop, so the
                // mapping happens in memory, one model per row. There is no OrderBy, so the list
                // follows whatever order the database returns.
                foreach (FATURARHOJE row in ConexaoEntity.uNIPRODEntities.FATURARHOJE.Where(row => row.IDMOV == idPed).ToList())
                {
                    listaFaturarHoje.Add(getFaturarHojeByPK(row));
                }

                return listaFaturarHoje;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Entrada de faturar hoje de um item do pedido (IDITEM é o IDSEQITEM); nula quando não há.
        /// </summary>
        public BD_FaturarHoje getFaturarHojeByIdMovItem(int idMov, int idItem)
        {
            try
            {
                // There is no OrderBy, so if several rows share the same IDMOV and IDITEM, the
                // database decides which one is returned.
                FATURARHOJE faturarHoje = ConexaoEntity.uNIPRODEntities.FATURARHOJE.FirstOrDefault(row => row.IDMOV == idMov && row.IDITEM == idItem);

                // A miss gives null from FirstOrDefault, and the mapper passes that null through
                // rather than throwing.
                return getFaturarHojeByPK(faturarHoje);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Última data de produção gravada; nula quando a tabela está vazia.
        /// </summary>
        public DateTime? scalarFaturarHojeUltimaDataProd()
        {
            try
            {
                // The database computes the maximum in a single query over the whole table. No
                // filter by order or user is applied.
                return ConexaoEntity.uNIPRODEntities.FATURARHOJE.Max(row => row.DATAPROD);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds one entry for an order item and commits it at once. dataHoraAtual fills DATAFATURA
        /// and dataProducao fills DATAPROD, so the moment of the request and the production day are
        /// stored apart. IDFATURARHOJE is not set here.
        /// </summary>
        public void insertFaturarHoje(int idPed, int idItem, DateTime dataHoraAtual, DateTime dataProducao, string codUsuario, bool isPrevisao)
        {
            try
            {
                FATURARHOJE faturarHojeEntity = new FATURARHOJE()
                {
                    IDMOV = idPed,
                    IDITEM = idItem,
                    DATAFATURA = dataHoraAtual,
                    DATAPROD = dataProducao,
                    USUARIO = codUsuario,
                    ISPREVISAO = isPrevisao
                };

                // Writes use the modification context, not the read context that the queries above
                // use.
                ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJE.Add(faturarHojeEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Apaga as entradas de um item do pedido; nenhuma entrada não é erro.
        /// </summary>
        public void deleteFaturarHojeByIdPedItem(int idPed, int idSeqItem)
        {
            try
            {
                // ToList loads the matching rows first, so the loop removes items from a finished
                // list and not from a query that is still being read.
                foreach (FATURARHOJE row in ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJE.Where(row => row.IDMOV == idPed && row.IDITEM == idSeqItem).ToList())
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJE.Remove(row);
                }
                // One SaveChanges commits every removal from the loop together. It also runs when
                // nothing matched, and then it has nothing to write.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Apaga todas as entradas do pedido; nenhuma entrada não é erro.
        /// </summary>
        public void deleteFaturarHojeByIdped(int idPed)
        {
            try
            {
                // Works like the per-item delete but filters only by IDMOV. For example, the
                // entries of items 1, 2 and 3 of the same order are all removed in one commit.
                foreach (FATURARHOJE row in ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJE.Where(row => row.IDMOV == idPed).ToList())
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJE.Remove(row);
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Uma linha por entrada de faturar hoje, com o item, o pedido, o cliente, o produto e a
        /// edição na mesma consulta; roda uma vez, no ToList.
        /// </summary>
        private List<SC_PedidoItemEmbarcarHoje> preencherPedidoItemScriptEmbarcarHoje(IQueryable<FATURARHOJE> listaFaturarHojeEntity)
        {
            try
            {
                // The projection runs inside the query. The navigation reads through PEDIDOITEM,
                // PEDIDO, CLIENTE, VENDEDOR, TRANSPORTADORA, PRODUTO and EDICAO become joins in
                // the same SQL statement, so no row triggers a further query.
                return (from row in listaFaturarHojeEntity
                        select new SC_PedidoItemEmbarcarHoje
                        {
                            // The first five fields come from the FATURARHOJE row itself. The rest
                            // come from the item, the order and that order's related rows.
                            IDFATURARHOJE = row.IDFATURARHOJE,
                            DATAFATURA = row.DATAFATURA,
                            DATAPROD = row.DATAPROD,
                            USUARIO = row.USUARIO,
                            ISPREVISAO = row.ISPREVISAO,

                            IDEMP = row.PEDIDOITEM.IDEMP,
                            IDPED = row.PEDIDOITEM.IDPED,
                            IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                            IDPROD = row.PEDIDOITEM.IDPROD,
                            IDEDICAO = row.PEDIDOITEM.IDEDICAO,
                            VOLUME = row.PEDIDOITEM.VOLUME,
                            QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                            QUANTPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                            QUANTIDADEAFATURAR = row.PEDIDOITEM.QUANTIDADEAFATURAR,
                            VALORLIQUIDO = row.PEDIDOITEM.VALORLIQUIDO,
                            CODSTATUSPROD = row.PEDIDOITEM.CODSTATUSPROD,

                            IDCLIENTE = row.PEDIDOITEM.PEDIDO.IDCLIENTE,
                            NOMEFANTASIACLIENTE = row.PEDIDOITEM.PEDIDO.CLIENTE.NOMEFANTASIA,
                            NUMEROPED = row.PEDIDOITEM.PEDIDO.NUMEROPED,
                            DATASAIDA = row.PEDIDOITEM.PEDIDO.DATASAIDA,
                            INFOFATURAMENTO = row.PEDIDOITEM.PEDIDO.INFOFATURAMENTO,
                            NOMEVENDEDOR = row.PEDIDOITEM.PEDIDO.VENDEDOR.NOME,
                            NOMETRANSPORTADORA = row.PEDIDOITEM.PEDIDO.TRANSPORTADORA.NOMEFANTASIA,
                            NOMEFANTASIAPRODUTO = row.PEDIDOITEM.PRODUTO.NOMEFANTASIA,
                            CODIGOPROD = row.PEDIDOITEM.PRODUTO.CODIGOPROD,
                            NOMEEDICAO = row.PEDIDOITEM.EDICAO.DESCRICAO
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region FaturarHojeObs

        /// <summary>
        /// Copies the date, observation text and user of one FATURARHOJEOBS into a new
        /// BD_FaturarHojeObs. A null entity gives a null result.
        /// </summary>
        private BD_FaturarHojeObs getFaturarHojeObsByPK(FATURARHOJEOBS faturarHojeObsEntity)
        {
            try
            {
                BD_FaturarHojeObs faturarHojeObsModelo = null;
                if (faturarHojeObsEntity != null)
                {
                    faturarHojeObsModelo = new BD_FaturarHojeObs()
                    {
                        DATAPROD = faturarHojeObsEntity.DATAPROD,
                        OBSERVACAO = faturarHojeObsEntity.OBSERVACAO,
                        USUARIO = faturarHojeObsEntity.USUARIO
                    };
                }
                return faturarHojeObsModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Observações das datas de produção do intervalo, as duas pontas incluídas.
        /// </summary>
        public List<BD_FaturarHojeObs> getFaturarHojeObsByDataProd(DateTime dataProdInicial, DateTime dataProdFinal)
        {
            try
            {
                // Starts empty, so a range with no observations returns an empty list.
                List<BD_FaturarHojeObs> listaFaturarHojeObs = new List<BD_FaturarHojeObs>();

                // Both bounds are compared with the exact DateTime passed, time of day included.
                // For example, a row at 10:00 on the final day falls outside a range whose final
                // bound is midnight of that day. A start later than the end gives an empty list.
                // Results come in ascending DATAPROD order.
                foreach (FATURARHOJEOBS row in ConexaoEntity.uNIPRODEntities.FATURARHOJEOBS.Where(row => row.DATAPROD >= dataProdInicial && row.DATAPROD <= dataProdFinal).OrderBy(row => row.DATAPROD).ToList())
                {
                    listaFaturarHojeObs.Add(getFaturarHojeObsByPK(row));
                }

                return listaFaturarHojeObs;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds one observation for a production date and commits it at once through the
        /// modification context.
        /// </summary>
        public void insertFaturarHojeObs(DateTime dataProd, string codUsuario, string observacao)
        {
            try
            {
                FATURARHOJEOBS faturarHojeObsEntity = new FATURARHOJEOBS()
                {
                    DATAPROD = dataProd,
                    USUARIO = codUsuario,
                    OBSERVACAO = observacao
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJEOBS.Add(faturarHojeObsEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Apaga a observação da data de produção (a chave da tabela); data sem observação não é erro.
        /// </summary>
        public void deleteFaturarHojeObs(DateTime dataProd)
        {
            try
            {
                // The comparison on DATAPROD includes the time part, so the date passed must equal
                // the stored value exactly.
                FATURARHOJEOBS faturarHojeObs = ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJEOBS.FirstOrDefault(row => row.DATAPROD == dataProd);
                if (faturarHojeObs != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.FATURARHOJEOBS.Remove(faturarHojeObs);
                    // SaveChanges runs only after a row was found and removed. The FaturarHoje
                    // deletes above call it every time.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion
    }
}
