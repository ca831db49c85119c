/*
 * Data-access routines for stock tables: they map Entity Framework rows of the stock budget view,
 * minimum-stock table and requisition table into model objects and insert or update those tables.
 * Reads query the uNIPRODEntities context, while inserts, deletes and saves go through
 * uNIPRODEntitiesModificacao, and each method calls SaveChanges itself right after its change. The
 * private mappers turn a null entity into a null model, so single-row lookups return null when
 * nothing matches. Requisition item scripts are built by narrowing the requisition table to a
 * query and handing it to preencherRequisicaoItemScript.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data;
using System.Data.SqlClient;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        /// <summary>
        /// Copies the key and quantity fields of one budget-view row into a new model; a null row
        /// yields null rather than an empty model.
        /// </summary>
        private BD_OrcamentoEstoqueBobina getOrcamentoEstoqueBalcaoByPK(vwORCAMENTOESTOQUEBOBINA orcamentoEstoqueEntity)
        {
            try
            {
                BD_OrcamentoEstoqueBobina orcamentoEstoque = null;
                if (orcamentoEstoqueEntity != null)
                {
                    orcamentoEstoque = new BD_OrcamentoEstoqueBobina
                    {
                        IDORC = orcamentoEstoqueEntity.IDORC,
                        IDSEQITEM = orcamentoEstoqueEntity.IDSEQITEM,
                        IDPROD = orcamentoEstoqueEntity.IDPROD,
                        IDEDICAO = orcamentoEstoqueEntity.IDEDICAO,
                        QUANTIDADE = orcamentoEstoqueEntity.QUANTIDADE
                    };
                }
                return orcamentoEstoque;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecaoInnerException(excecao);
            }
        }

        public List<BD_OrcamentoEstoqueBobina> getOrcamentoEstoqueBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // Starts empty, so a product and edition pair with no budget rows returns an empty
                // list, never null.
                List<BD_OrcamentoEstoqueBobina> lista = new List<BD_OrcamentoEstoqueBobina>();
                // The filter is on product and edition only, so every budget line for that pair is
                // collected, whatever budget it belongs to.
                foreach (var row in ConexaoEntity.uNIPRODEntities.vwORCAMENTOESTOQUEBOBINA.Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao))
                {
                    lista.Add(getOrcamentoEstoqueBalcaoByPK(row));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Maps a minimum-stock entity to its model, renaming QUANTESTOQUEMINIMO to
        /// QUANTIDADEESTOQUEMINIMO; a null entity gives a null model.
        /// </summary>
        public BD_EstoqueMinimo preencherEstoqueMinimo(ESTOQUEMINIMO estoqueMinimo)
        {
            try
            {
                BD_EstoqueMinimo estoqueMinimoModelo = null;
                if (estoqueMinimo != null)
                {
                    estoqueMinimoModelo = new BD_EstoqueMinimo
                    {
                        IDPROD = estoqueMinimo.IDPROD,
                        IDEDICAO = estoqueMinimo.IDEDICAO,
                        QUANTIDADEESTOQUEMINIMO = estoqueMinimo.QUANTESTOQUEMINIMO
                    };
                }
                return estoqueMinimoModelo;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        public BD_EstoqueMinimo getEstoqueMinimoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // FirstOrDefault takes one row with no ordering, so if several rows share the
                // product and edition, which one comes back is not fixed; with none, null flows
                // into the mapper and null is returned.
                ESTOQUEMINIMO estoqueMinimoEntity = ConexaoEntity.uNIPRODEntities.ESTOQUEMINIMO.FirstOrDefault(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao);
                return preencherEstoqueMinimo(estoqueMinimoEntity);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        public void deleteEstoqueMinimoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.ESTOQUEMINIMO.Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao);
                // The remove and save run only when at least one row matches the product and
                // edition.
                if (query != null && query.Count() > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ESTOQUEMINIMO.RemoveRange(query);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Adds a new minimum-stock row without checking for an existing one for the same product
        /// and edition.
        /// </summary>
        public void insertEstoqueMinimo(int idProd, int idEdicao, decimal quantEstoqueMinimo)
        {
            try
            {
                ESTOQUEMINIMO estoqueMinimoEntity = new ESTOQUEMINIMO
                {
                    IDPROD = idProd,
                    IDEDICAO = idEdicao,
                    QUANTESTOQUEMINIMO = quantEstoqueMinimo
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.ESTOQUEMINIMO.Add(estoqueMinimoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Records the header of a stand-alone stock exit under the caller's movement id; its items
        /// are added separately with insertSaidaAvulsaItem using the same idMov.
        /// </summary>
        public void insertSaidaAvulsa(int idMov, string historico, string codUsuario, DateTime data)
        {
            try
            {
                SaidasAvulsas saidaAvulsaEntity = new SaidasAvulsas
                {
                    IDMOV = idMov,
                    HISTORICO = historico,
                    Usuario = codUsuario,
                    Data = data
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.SaidasAvulsas.Add(saidaAvulsaEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public void insertSaidaAvulsaItem(int idMov, int idMovItem, int idProd, int idEdicao, decimal quantidade)
        {
            try
            {
                // The edition number is stored as text in CLICHE, so edition 42 is saved as "42".
                SaidasAvulsasItem saidaAvulsaItemEntity = new SaidasAvulsasItem
                {
                    IDMOV = idMov,
                    IDMOVItem = idMovItem,
                    IDPRD = idProd,
                    CLICHE = idEdicao.ToString(),
                    QUANTIDADE = quantidade
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.SaidasAvulsasItem.Add(saidaAvulsaItemEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #region [ Requisição ]

        /// <summary>
        /// Builds a requisition model from a ZZRequisicao row, renaming the short column names and
        /// turning the numeric RECEBIDO flag into a bool.
        /// </summary>
        private BD_Requisicao getRequisicaoByPK(ZZRequisicao requisicaoEntity)
        {
            try
            {
                BD_Requisicao requisicaoModelo = null;
                if (requisicaoEntity != null)
                {
                    requisicaoModelo = new BD_Requisicao
                    {
                        IDREQUISICAO = requisicaoEntity.IDReq,
                        NUMEROREQUISICAO = requisicaoEntity.NumReq,
                        CODUSUARIO = requisicaoEntity.UsuarioReq,
                        DATACRIACAO = requisicaoEntity.DataReq,
                        DATACOMPETENCIA = requisicaoEntity.DATACOMPETENCIA,
                        DATATERMINO = requisicaoEntity.DATATERMINO,
                        ISRECEBIDO = requisicaoEntity.RECEBIDO == 1 ? true : false,
                        IDTIPO = requisicaoEntity.Tipo
                    };
                }
                return requisicaoModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public BD_Requisicao getRequisicaoByIdRequisicao(int idRequisicao)
        {
            try
            {
                // Returns null when no requisition has that id, because the mapper turns a missing
                // row into null.
                ZZRequisicao requisicaoEntity = ConexaoEntity.uNIPRODEntities.ZZRequisicao.FirstOrDefault(row => row.IDReq == idRequisicao);
                return getRequisicaoByPK(requisicaoEntity);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        public List<BD_Requisicao> getRequisicaoByPendentesTipo(short idTipo)
        {
            try
            {
                List<BD_Requisicao> lista = new List<BD_Requisicao>();
                // Pending means RECEBIDO equal to 0, so a row holding some other non-1 value would
                // be neither received nor pending.
                foreach (var row in ConexaoEntity.uNIPRODEntities.ZZRequisicao.Where(row => row.RECEBIDO == 0 && row.Tipo == idTipo))
                {
                    lista.Add(getRequisicaoByPK(row));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarRequisicaoMaxNumByIdTipo(short idTipo)
        {
            try
            {
                // NumReq is a string, so the maximum is a text comparison: "9" ranks above "10".
                // The highest number within the given type is returned.
                return ConexaoEntity.uNIPRODEntities.ZZRequisicao.Where(row => row.Tipo == idTipo).Max(row => row.NumReq);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// The caller supplies the requisition id, and the same value is returned once the row is
        /// saved.
        /// </summary>
        public int insertRequisicao(int idRequisicao, string numeroRequisicao, DateTime dataCriacao, string codUsuario, short idTipo)
        {
            try
            {
                ZZRequisicao requisicaoEntity = new ZZRequisicao
                {
                    IDReq = idRequisicao,
                    NumReq = numeroRequisicao,
                    CODCFO = "585",
                    DataReq = dataCriacao,
                    UsuarioReq = codUsuario,
                    DATACOMPETENCIA = null,
                    RECEBIDO = 0,
                    Tipo = idTipo
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.ZZRequisicao.Add(requisicaoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return idRequisicao;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Confirms a requisition by setting its end date, competence date and received flag; if
        /// the id is not found, nothing is changed.
        /// </summary>
        public void updateRequisicaoConfirmacaoRequisicaoByIdRequisicao(int idRequisicao, DateTime dataTermino, DateTime dataCompetencia, bool isRecebido)
        {
            try
            {
                ZZRequisicao requisicaoEntity = ConexaoEntity.uNIPRODEntities.ZZRequisicao.FirstOrDefault(row => row.IDReq == idRequisicao);
                if (requisicaoEntity != null)
                {
                    // Convert.ToInt16 maps true to 1 and false to 0, matching the values the read
                    // methods test for.
                    short isRecebidoShort = Convert.ToInt16(isRecebido);

                    requisicaoEntity.DATATERMINO = dataTermino;
                    requisicaoEntity.DATACOMPETENCIA = dataCompetencia;
                    requisicaoEntity.RECEBIDO = isRecebidoShort;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecaoInnerException(excecao);
            }
        }

        public List<SC_RequisicaoItem> getRequisicaoItemScriptByIdRequisicao(int idRequisicao)
        {
            try
            {
                // The query is only built here and not yet run; it executes when
                // preencherRequisicaoItemScript enumerates it, and it holds at most the rows with
                // that id.
                var queryRequisicao = ConexaoEntity.uNIPRODEntities.ZZRequisicao.Where(row => row.IDReq == idRequisicao);

                return preencherRequisicaoItemScript(queryRequisicao);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        public List<SC_RequisicaoItem> getRequisicaoItemScriptByDataCompetencia(DateTime dataCompetencia)
        {
            try
            {
                // The bounds cover the whole calendar day of dataCompetencia, from 00:00:00 to
                // 23:59:59, whatever time the argument carries.
                DateTime dataInicioCompetencia = new DateTime(dataCompetencia.Year, dataCompetencia.Month, dataCompetencia.Day);
                DateTime dataFimCompetencia = new DateTime(dataCompetencia.Year, dataCompetencia.Month, dataCompetencia.Day, 23, 59, 59);
                // Rows with no competence date fail both comparisons and are left out; a time such
                // as 23:59:59.5 on that day is past the upper bound and is also excluded.
                var queryRequisicao = ConexaoEntity.uNIPRODEntities.ZZRequisicao
                                      .Where(row => row.DATACOMPETENCIA >= dataInicioCompetencia && row.DATACOMPETENCIA <= dataFimCompetencia);

                return preencherRequisicaoItemScript(queryRequisicao);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }
        #endregion [ Requisição ]
    }
}
