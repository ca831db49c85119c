using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - CANCELAMENTO NA ORIGEM (ZZMOVRELAC / ZZITMMOVRELAC)

        // Ao cancelar a nota idMovDestino, os movimentos de origem (pedidos ou notas, ligados pela
        // ZZMOVRELAC) recebem de volta o que a nota tinha faturado deles: o cabeçalho volta a ter o
        // valor a faturar e os itens (ligados pela ZZITMMOVRELAC) voltam a ter a quantidade a faturar.
        // O status da nota cancelada é gravado pelo chamador (setNotaUpdateCodStatus).

        /// <summary>
        /// Valor que a nota idMovDestino faturou do movimento de origem idMovOrigem: a soma do
        /// VALORLIQUIDO dos itens da nota ligados a itens da origem, ou o VALORLIQUIDO da nota
        /// inteira quando não há ligação por item com essa origem.
        /// </summary>
        private decimal getValorFaturadoDaOrigemCancelamento(UNIPRODEntities contexto, int idMovDestino, int idMovOrigem)
        {
            List<int> listaSeqDestino = contexto.ZZITMMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino && row.IDMOVORIGEM == idMovOrigem)
                                                              .Select(row => row.NSEQITMMOVDESTINO).ToList();
            if (listaSeqDestino.Count == 0)
            {
                return contexto.NOTA.Where(row => row.IDNOTA == idMovDestino).Select(row => row.VALORLIQUIDO).FirstOrDefault() ?? 0;
            }
            return contexto.NOTAITEM.Where(row => row.IDNOTA == idMovDestino && listaSeqDestino.Contains(row.IDSEQITEM))
                                    .Select(row => (decimal?)row.VALORLIQUIDO).Sum() ?? 0;
        }

        /// <summary>
        /// Pedidos de origem da nota cancelada: voltam ao status "A" (a faturar) e recebem de volta
        /// no VALORAFATURAR o valor que a nota faturou deles.
        /// </summary>
        public void updateNotaCancelarPedidosOrigem(int idMovDestino)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                List<int> listaIdOrigem = contexto.ZZMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino).Select(row => row.IDMOVORIGEM).Distinct().ToList();
                foreach (int idOrigem in listaIdOrigem)
                {
                    PEDIDO pedido = contexto.PEDIDOes.FirstOrDefault(row => row.IDPED == idOrigem);
                    if (pedido != null)
                    {
                        pedido.VALORAFATURAR = (pedido.VALORAFATURAR ?? 0) + getValorFaturadoDaOrigemCancelamento(contexto, idMovDestino, idOrigem);
                        pedido.CODSTATUSMOV = "A";
                    }
                }
                contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de origem da nota cancelada (ex.: simples faturamento de uma remessa): recebem de
        /// volta no VALORAFATURAR o valor que a nota faturou delas. O status da nota de origem, que
        /// é um documento fiscal emitido, não muda.
        /// </summary>
        public void updateNotaCancelarNotasOrigem(int idMovDestino)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                List<int> listaIdOrigem = contexto.ZZMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino).Select(row => row.IDMOVORIGEM).Distinct().ToList();
                foreach (int idOrigem in listaIdOrigem)
                {
                    NOTA nota = contexto.NOTA.FirstOrDefault(row => row.IDNOTA == idOrigem);
                    if (nota != null)
                    {
                        nota.VALORAFATURAR = (nota.VALORAFATURAR ?? 0) + getValorFaturadoDaOrigemCancelamento(contexto, idMovDestino, idOrigem);
                    }
                }
                contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens de pedido de origem dos itens da nota cancelada: cada um recebe de volta na
        /// QUANTIDADEAFATURAR a QUANTIDADE do item da nota ligado a ele.
        /// </summary>
        public void updateNotaItemCancelarPedidosOrigem(int idMovDestino)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                foreach (ZZITMMOVRELAC relac in contexto.ZZITMMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino).ToList())
                {
                    PEDIDOITEM pedidoItem = contexto.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == relac.IDMOVORIGEM && row.IDSEQITEM == relac.NSEQITMMOVORIGEM);
                    if (pedidoItem != null)
                    {
                        decimal? quantidade = contexto.NOTAITEM.Where(row => row.IDNOTA == idMovDestino && row.IDSEQITEM == relac.NSEQITMMOVDESTINO)
                                                               .Select(row => row.QUANTIDADE).FirstOrDefault();
                        pedidoItem.QUANTIDADEAFATURAR = (pedidoItem.QUANTIDADEAFATURAR ?? 0) + (quantidade ?? 0);
                    }
                }
                contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens de nota de origem dos itens da nota cancelada: cada um recebe de volta na
        /// QUANTIDADEAFATURAR a QUANTIDADE do item da nota ligado a ele.
        /// </summary>
        public void updateNotaItemCancelarNotasOrigem(int idMovDestino)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                foreach (ZZITMMOVRELAC relac in contexto.ZZITMMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino).ToList())
                {
                    NOTAITEM notaItemOrigem = contexto.NOTAITEM.FirstOrDefault(row => row.IDNOTA == relac.IDMOVORIGEM && row.IDSEQITEM == relac.NSEQITMMOVORIGEM);
                    if (notaItemOrigem != null)
                    {
                        decimal? quantidade = contexto.NOTAITEM.Where(row => row.IDNOTA == idMovDestino && row.IDSEQITEM == relac.NSEQITMMOVDESTINO)
                                                               .Select(row => row.QUANTIDADE).FirstOrDefault();
                        notaItemOrigem.QUANTIDADEAFATURAR = (notaItemOrigem.QUANTIDADEAFATURAR ?? 0) + (quantidade ?? 0);
                    }
                }
                contexto.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
