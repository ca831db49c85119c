/*
 * Builds, inserts and updates requisition item rows for stock requisitions. The read method turns
 * a query of requisitions into flat item records, with each requisition's type and the item's
 * edition and product details attached. The insert writes the edition id into CLICHE as text,
 * which is the key the read query's edition join matches on. The update changes only the received
 * quantity of one item picked by requisition and item id.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        /// <summary>
        /// Nothing reaches the database until ToList at the end, so the whole chain runs as one
        /// query and returns one SC_RequisicaoItem per item row.
        /// </summary>
        private List<SC_RequisicaoItem> preencherRequisicaoItemScript(IQueryable<ZZRequisicao> listaRequisicaoEntity)
        {
            try
            {
                // Requisitions with no items produce no rows, because SelectMany drops empty item
                // sets.
                var listaRequisicaoItemScript = listaRequisicaoEntity.Select(row => new
                {
                    REQUISICAO = row,

                    LISTAREQITEM = from item in ConexaoEntity.uNIPRODEntities.ZZRequisicaoItem where item.IDReq == row.IDReq select item
                })
                .SelectMany(req => req.LISTAREQITEM, (req, reqItem) => new
                {
                    REQUISICAOITEM = reqItem,

                    IDTIPO = req.REQUISICAO.Tipo
                })
                // Edition (by CLICHE) and product are left joins (the SQLite stand-in does not
                // translate a FirstOrDefault subquery).
                .GroupJoin(ConexaoEntity.uNIPRODEntities.EDICAO, row => row.REQUISICAOITEM.CLICHE, edicao => edicao.IDEDICAO.ToString(), (row, edicoes) => new { row, edicoes })
                .SelectMany(row => row.edicoes.DefaultIfEmpty(), (row, edicao) => new { row.row.REQUISICAOITEM, row.row.IDTIPO, EDICAO = edicao })
                .GroupJoin(ConexaoEntity.uNIPRODEntities.PRODUTOes, row => row.REQUISICAOITEM.IDPRD, produto => (int?)produto.IDPROD, (row, produtos) => new { row, produtos })
                .SelectMany(row => row.produtos.DefaultIfEmpty(), (row, produto) => new { row.row.REQUISICAOITEM, row.row.IDTIPO, row.row.EDICAO, PRODUTO = produto })
                .Select(row => new SC_RequisicaoItem()
                {
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    CODIGOPROD = row.PRODUTO.CODIGOPROD,
                    MULTIPLO = row.PRODUTO.MULTIPLO,
                    IDTIPO = row.IDTIPO,
                    IDREQUISICAO = row.REQUISICAOITEM.IDReq,
                    IDREQUISICAOITEM = row.REQUISICAOITEM.IDReqItem,
                    IDPROD = row.REQUISICAOITEM.IDPRD,
                    CLICHE = row.REQUISICAOITEM.CLICHE,
                    QUANTSOLICITADA = row.REQUISICAOITEM.QUANTSol,
                    QUANTRECEBIDA = row.REQUISICAOITEM.QUANTRec
                })
                .ToList();

                return listaRequisicaoItemScript;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public void insertRequisicaoItem(int idRequisicao, int idRequisicaoItem,
            int idProd, int idEdicao, decimal quantidadeSolicitada, decimal? quantidadeRecebida)
        {
            try
            {
                // The caller supplies both ids; nothing here generates or checks them for
                // duplicates.
                var newRequisicaoItem = new ZZRequisicaoItem
                {
                    IDReq = idRequisicao,
                    IDReqItem = idRequisicaoItem,
                    IDPRD = idProd,
                    CLICHE = idEdicao.ToString(),
                    QUANTSol = quantidadeSolicitada,
                    QUANTRec = quantidadeRecebida
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.ZZRequisicaoItem.Add(newRequisicaoItem);
                // Each call saves right away, so one call writes one row.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public void updateRequisicaoItemQuantRecebidaByReqItem(int idRequisicao, int idRequisicaoItem, decimal quantidadeRecebida)
        {
            try
            {
                // The item is found by the pair of requisition id and item id, and the first match
                // is used.
                var requisicaoItemEntity = ConexaoEntity.uNIPRODEntities.ZZRequisicaoItem
                    .FirstOrDefault(row => row.IDReq == idRequisicao && row.IDReqItem == idRequisicaoItem);

                // When no item matches, nothing is changed and no error is raised.
                if (requisicaoItemEntity != null)
                {
                    requisicaoItemEntity.QUANTRec = quantidadeRecebida;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
    }
}
