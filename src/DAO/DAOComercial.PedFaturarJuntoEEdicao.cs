using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Método utilizado para obter a lista de objetos de Tipo Prazo Entrega equivalente a todos os registros ativos
        /// </summary>
        /// <returns></returns>
        public List<BD_TipoPrazoEntrega> getTipoPrazoEntregaByTodosAtivo()
        {
            try
            {
                List<BD_TipoPrazoEntrega> listaPrazoEntregaModelo = new List<BD_TipoPrazoEntrega>();

                // The query runs when the loop starts enumerating it. Each row is converted by
                // getTipoPrazoEntregaByPK, and the list is empty when no type is active.
                foreach (TIPOPRAZOENTREGA rowPrazoEntrega in (from row in ConexaoEntity.uNIPRODEntities.TIPOPRAZOENTREGAs
                                                              where row.ATIVO == true
                                                              select row))
                {
                    BD_TipoPrazoEntrega mdlPrazoEntrega = getTipoPrazoEntregaByPK(rowPrazoEntrega);
                    listaPrazoEntregaModelo.Add(mdlPrazoEntrega);
                }

                return listaPrazoEntregaModelo;
            }
            catch (Exception ex)
            {
                // The message is prefixed and the original exception is kept as InnerException.
                throw new Exception("- erro ao obter Tipo Prazo Todos ativos (DAOComercial): " + ex.Message, ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método que preenche os dados da classe BD_PedFaturarJunto
        /// </summary>
        /// <param name="ent"></param>
        /// <returns></returns>
        private BD_PedFaturarJunto getPedFaturarJuntoByPK(PEDFATURARJUNTO ent)
        {
            try
            {
                // Null input gives a null model, which keeps callers' lists free of exceptions.
                BD_PedFaturarJunto mdl = null;
                if (ent != null)
                {
                    mdl = new BD_PedFaturarJunto()
                    {
                        IDPED = ent.IDPED,
                        IDVIN = ent.IDVIN,
                        DATACRIACAO = ent.DATACRIACAO,
                        CODUSUARIO = ent.CODUSUARIO
                    };
                }
                return mdl;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher faturar junto (DAOComercial): " + ex.Message, ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método utilizado para obter a lsita de objetos de Faturar Junto equivalente ao IdPed informado
        /// </summary>
        /// <param name="idPed"></param>
        /// <returns></returns>
        public List<BD_PedFaturarJunto> getPedFaturarJuntoByIdPed(int idPed)
        {
            try
            {
                List<BD_PedFaturarJunto> listaMdl = new List<BD_PedFaturarJunto>();
                // Every link row for the order is returned, and the list is empty when the order
                // is in no group.
                foreach (PEDFATURARJUNTO rowEnt in (from row in ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO
                                                 where row.IDPED == idPed
                                                 select row))
                {
                    BD_PedFaturarJunto mdl = this.getPedFaturarJuntoByPK(rowEnt);
                    listaMdl.Add(mdl);
                }
                return listaMdl;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Faturar Junto por idPed (DAOComercial): " + ex.Message, ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método utilizado para obter a lsita de objetos de Faturar Junto equivalente ao IdVin informado
        /// </summary>
        /// <param name="idVin"></param>
        /// <returns></returns>
        public List<BD_PedFaturarJunto> getPedFaturarJuntoByIdVin(int idVin)
        {
            try
            {
                List<BD_PedFaturarJunto> listaMdl = new List<BD_PedFaturarJunto>();
                // This returns all orders linked under this group number, and an empty list when
                // the number is unused.
                foreach (PEDFATURARJUNTO rowEnt in (from row in ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO
                                                    where row.IDVIN == idVin
                                                    select row))
                {
                    BD_PedFaturarJunto mdl = this.getPedFaturarJuntoByPK(rowEnt);
                    listaMdl.Add(mdl);
                }
                return listaMdl;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método utilizado para obter a lista dos pedidos equivalente ao cliente informado, que ainda não foram faturados juntos e a faturar
        /// </summary>
        /// <param name="idCliente"></param>
        /// <returns></returns>
        public List<SC_PedFaturarJunto> getPedFaturarJuntoByIdClienteAFaturar(int idCliente)
        {
            try
            {
                // Only orders with status "A" for this client whose movement type is not internal
                // production are considered. The query stays an IQueryable so the projection below
                // runs in the database.
                var listaPedidoScript = ConexaoEntity.uNIPRODEntities.PEDIDOes.Where(row => row.CODSTATUSMOV == "A"
                    && row.IDCLIENTE == idCliente
                    && row.TIPOMOVIMENTO.ISPRODUCAOINTERNA == false);

                return preencherPedFaturarJuntoByPedido(listaPedidoScript);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista dos pedidos equivalente ao idVin informado
        /// </summary>
        /// <param name="idVin"></param>
        /// <returns></returns>
        public List<SC_PedFaturarJunto> getPedFaturarJuntoScriptByIdVin(int idVin)
        {
            try
            {
                // Each link row is paired with its order. Because the source is the link table,
                // every result has a group, unlike preencherPedFaturarJuntoByPedido.
                var scriptPedFatJunto = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Where(row => row.IDVIN == idVin);

                var listaPedidoScript = scriptPedFatJunto.Select(row => new { PEDIDO = row.PEDIDO, FATURARJUNTO = row });

                var listaPedFaturarJunto = listaPedidoScript.Select(row => new SC_PedFaturarJunto()
                {
                    IDVIN = (row.FATURARJUNTO == null ? null : (Nullable<int>)row.FATURARJUNTO.IDVIN),
                    IDPED = row.PEDIDO.IDPED,
                    NUMEROPED = row.PEDIDO.NUMEROPED,
                    DATACRIACAO = (row.FATURARJUNTO == null ? null : (Nullable<DateTime>)row.FATURARJUNTO.DATACRIACAO),
                    CODUSUARIO = row.FATURARJUNTO.CODUSUARIO,
                    ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR
                }).ToList();

                return listaPedFaturarJunto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter o nr maximo do campo idVin
        /// </summary>
        /// <returns></returns>
        public int scalarPedFaturarJuntoMaxIdVin()
        {
            try
            {
                // An empty table gives 0, so a new group numbered from this value starts at 1.
                int idVin = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Max(row => (int?)row.IDVIN) ?? 0;
                return idVin;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para inserir um faturar junto
        /// </summary>
        /// <param name="idPed"></param>
        /// <param name="idVin"></param>
        /// <param name="dataCriacao"></param>
        /// <param name="codUsuario"></param>
        public void insertPedFaturarJunto(int idPed, int idVin, DateTime dataCriacao, string codUsuario)
        {
            try
            {
                // The row takes the group number as given. Choosing a free or existing idVin is up
                // to the caller, for example with scalarPedFaturarJuntoMaxIdVin.
                PEDFATURARJUNTO row = new PEDFATURARJUNTO()
                {
                    IDPED = idPed,
                    IDVIN = idVin,
                    DATACRIACAO = dataCriacao,
                    CODUSUARIO = codUsuario
                };
                ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Add(row);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // The inner-exception variant is used here so that database errors raised by
                // SaveChanges are reported.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Método que preenche a lista do pedido agrupada pelo idVin
        /// </summary>
        /// <param name="listaPedidoEntity"></param>
        /// <returns></returns>
        private List<SC_PedFaturarJunto> preencherPedFaturarJuntoByPedido(IQueryable<PEDIDO> listaPedidoEntity)
        {
            try
            {
                // Only the first link of each order is taken. An order with no link still appears,
                // with FATURARJUNTO null, so the result lists both grouped and ungrouped orders. The
                // first link (lowest IDVIN) is a left join (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY).
                var listaPedido = from row in listaPedidoEntity
                                  let idVin = row.PEDFATURARJUNTO.Min(f => (int?)f.IDVIN)
                                  from fat in row.PEDFATURARJUNTO.Where(f => (int?)f.IDVIN == idVin).DefaultIfEmpty()
                                  select new { PEDIDO = row, FATURARJUNTO = fat };

                // The projection runs as SQL, so reading CODUSUARIO through a null FATURARJUNTO
                // yields null instead of throwing. IDVIN and DATACRIACAO are cast to nullable so
                // an order without a group can carry null.
                var listaPedFaturarJunto = listaPedido.Select(row => new SC_PedFaturarJunto()
                {
                    IDVIN = (row.FATURARJUNTO == null ? null : (Nullable<int>)row.FATURARJUNTO.IDVIN),
                    IDPED = row.PEDIDO.IDPED,
                    NUMEROPED = row.PEDIDO.NUMEROPED,
                    DATACRIACAO = (row.FATURARJUNTO == null ? null : (Nullable<DateTime>)row.FATURARJUNTO.DATACRIACAO),
                    CODUSUARIO = row.FATURARJUNTO.CODUSUARIO,
                    ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR
                }).ToList();

                return listaPedFaturarJunto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método utilizado para deletar um registro equivalente ao IdPed informado
        /// </summary>
        /// <param name="idPed"></param>
        public void deletePedFaturarJuntoByIdPed(int idPed)
        {
            try
            {
                // This removes every link of the order, whatever group it belongs to. When the
                // order has none, nothing is removed.
                IQueryable<PEDFATURARJUNTO> listaPedFaturarJuntoEnt = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Where(row => row.IDPED == idPed);

                ConexaoEntity.uNIPRODEntitiesModificacao.PEDFATURARJUNTO.RemoveRange(listaPedFaturarJuntoEnt);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao deletar Faturar Junto por idPed (DAOComercial): " + ex.Message, ex);
            }
        } //FINAL DO MÉTODO

        /// <summary>
        /// Método que preenche os dados da classe BD_Edicao
        /// </summary>
        /// <param name="edicaoEntity"></param>
        /// <returns></returns>
        private BD_Edicao getEdicaoByPK(EDICAO edicaoEntity)
        {
            try
            {
                // Null input gives a null model, so a missing edition from getEdicaoByIdEdicao
                // comes back as null instead of an exception.
                BD_Edicao mdlBairro = null;
                if (edicaoEntity != null)
                {
                    mdlBairro = new BD_Edicao()
                    {
                        IDEDICAO = edicaoEntity.IDEDICAO,
                        DESCRICAO = edicaoEntity.DESCRICAO,
                        TINTAS = edicaoEntity.TINTAS,
                        DATACRIACAO = edicaoEntity.DATACRIACAO,
                        ATIVO = edicaoEntity.ATIVO,
                        IDSTATUSCYREL = edicaoEntity.IDSTATUSCYREL,
                        QUANTCYREL = edicaoEntity.QUANTCYREL,
                        CODARQUIVO = edicaoEntity.CODARQUIVO.GetValueOrDefault(),
                        ISLOGO = edicaoEntity.ISLOGO
                    };
                }
                return mdlBairro;
            }
            catch (Exception ex)
            {

                throw new Exception("- erro ao preencher bairro (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Método utilizado para retornar a edição equivalente ao idEdicao informado
        /// </summary>
        /// <param name="idEdicao"></param>
        /// <returns></returns>
        public BD_Edicao getEdicaoByIdEdicao(int idEdicao)
        {
            try
            {
                // When no edition has this id, edicaoEnt is null and the method returns null.
                EDICAO edicaoEnt = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                return getEdicaoByPK(edicaoEnt);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter edicao por idEdicao (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter todas as edições equivalentes ao codArquivo informado e que estaão ativas
        /// </summary>
        /// <param name="codArquivo"></param>
        /// <returns></returns>
        public List<BD_Edicao> getEdicaoByCodArquivoAtivo(int codArquivo)
        {
            try
            {
                List<BD_Edicao> lstBairro = new List<BD_Edicao>();

                foreach (EDICAO edicaoEntity in (from row in ConexaoEntity.uNIPRODEntities.EDICAO
                                                  where row.CODARQUIVO == codArquivo
                                                  && row.ATIVO == true
                                                  select row))
                {
                    // Only active editions for the given file are returned, and the list is empty
                    // when none match.
                    lstBairro.Add(getEdicaoByPK(edicaoEntity));
                }
                return lstBairro;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter edicao por codArquivo Ativo (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista de objetos Edicao equivalente ao codCliente, codArquivo e idProd informados
        /// </summary>
        /// <param name="idCliente"></param>
        /// <param name="idArquivo"></param>
        /// <param name="idProd"></param>
        /// <returns></returns>
        public List<BD_Edicao> getEdicaoByClienteProdEdicao(string idCliente, string idArquivo, int idProd)
        {
            try
            {
                List<BD_Edicao> lstEdicao = new List<BD_Edicao>();
                // IDCLIENTE is compared to both idCliente and idArquivo, so a link matching either
                // one is returned. Only links to active editions of the given product are kept.
                foreach (var row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => (row.IDCLIENTE == idCliente || row.IDCLIENTE == idArquivo)
                                                                                            && row.EDICAO.ATIVO == true
                                                                                            && row.IDPRD == idProd).ToList())
                {
                    // ToList above materialises the links before EDICAO is read for each one.
                    lstEdicao.Add(getEdicaoByPK(row.EDICAO));
                }
                return lstEdicao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a edição equivalente ao idEdicaoOrigem informado
        /// </summary>
        /// <param name="idEdicaoOrigem"></param>
        /// <returns></returns>
        public List<BD_Edicao> getEdicaoByRelacEdicaoOrig(int idEdicaoOrigem)
        {
            try
            {
                List<BD_Edicao> lstEdicao = new List<BD_Edicao>();

                foreach (EDICAO edicaoEntity in (from row in ConexaoEntity.uNIPRODEntities.EDICAO
                                                 where row.EDICAOORIGEM.Count(edOrig => edOrig.IDEDICAO == idEdicaoOrigem) > 0
                                                 select row))
                {
                   lstEdicao.Add(getEdicaoByPK(edicaoEntity));
                }
                return lstEdicao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista de edições pesquisadas, equivalente ao idEdicao informado
        /// </summary>
        /// <param name="idEdicao"></param>
        /// <returns></returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByIdEdicao(int idEdicao)
        {
            try
            {
                // No active filter is applied here, so links to inactive editions are included as
                // well.
                return preencherEdicaoPesq(ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDEDICAO == idEdicao));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista de edições pesquisadas, equivalente ao idEdicao, ativo informados
        /// </summary>
        /// <param name="idEdicao"></param>
        /// <param name="ativo"></param>
        /// <returns></returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByIdEdicaoAtivo(int idEdicao, int ativo)
        {
            try
            {
                // The ativo argument works as a three-way filter. A negative value skips the
                // active test, a positive value keeps only active editions, and zero keeps only
                // inactive ones. For example, -1 returns everything, 1 returns active only, and 0
                // returns inactive only.
                bool isAtivo = (ativo > 0 ? true : false);
                // The ativo < 0 test sits inside the query, so a negative value ignores isAtivo
                // and returns every link for the edition.
                return preencherEdicaoPesq(ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDEDICAO == idEdicao
                    && (ativo < 0 || row.EDICAO.ATIVO == isAtivo)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista de edições pesquisadas, equivalente ao idCliente, ativo informados
        /// </summary>
        /// <param name="idCliente"></param>
        /// <param name="ativo"></param>
        /// <returns></returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByIdClienteAtivo(string idCliente, int ativo)
        {
            try
            {
                // This uses the same three-way rule as getEdicaoPesqByIdEdicaoAtivo: negative
                // means no active filter, positive means active and zero means inactive.
                bool isAtivo = (ativo > 0 ? true : false);
                // Editions whose CODARQUIVO is 0 are left out unless the link's IDCLIENTE is
                // "585". The active filter is applied after that.
                return preencherEdicaoPesq(ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDCLIENTE == idCliente
                    && (row.EDICAO.CODARQUIVO != 0 || row.IDCLIENTE == "585")
                    && (ativo < 0 || row.EDICAO.ATIVO == isAtivo)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Método utilizado para obter a lista de edições pesquisadas, equivalente ao idProd, ativo informados
        /// </summary>
        /// <param name="idProd"></param>
        /// <param name="ativo"></param>
        /// <returns></returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByIdProdAtivo(int idProd, int ativo)
        {
            try
            {
                // This uses the same three-way rule: negative means no active filter, positive
                // means active and zero means inactive.
                bool isAtivo = (ativo > 0 ? true : false);
                // This keeps the same CODARQUIVO rule as the client search, so editions with file
                // 0 appear only through IDCLIENTE "585".
                return preencherEdicaoPesq(ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDPRD == idProd
                    && (row.EDICAO.CODARQUIVO != 0 || row.IDCLIENTE == "585")
                    && (ativo < 0 || row.EDICAO.ATIVO == isAtivo)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
