using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using CamadaDados;
using System;
using System.Linq.Expressions;
using System.Transactions;
using System.Xml.XPath;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        /// <summary>
        /// Gera um efeito de Estoque tipo ENTRADA
        /// </summary>
        /// <param name="idNota">ID da NOTA com os ITENS</param>
        /// <param name="dataApuracao">DATA DA MOVIMENTAÇÃO</param>
        /// <param name="efeito">EFEITO DA MOVIMENTAÇÃO (ACERTO, PRODUCAO, VENDA, COMPRA, DEVOLUCAO, ETC)</param>
        /// <param name="confirmado">INDICA A CONFIRMAÇÃO OU NÃO DO EFEITO NO CÁLCULO DE SALDO</param>
        public void insertEstoqueByNotaItemEntradas(int idNota, DateTime dataApuracao, String efeito, short confirmado)
        {
            try
            {
                // The product is projected with each item so its stock location can be read
                // without another query per item.
                var oq = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).Select(row => new { NOTAITEM = row, PRODUTO = row.PRODUTO });
                var itens = oq.ToList();
                using (TransactionScope scope = new TransactionScope())
                {
                itens.ForEach(
                    row =>
                    {
                        // A product with no stock location stops the whole loop at this item. The
                        // items before it are rolled back with it.
                        if(row.PRODUTO.IDLOCALESTOQUE == null)
                        {
                            throw new NullReferenceException("A tabela ESTOQUE não aceita Local de Estoque nulo.");
                        }

                        // An entry movement carries the quantity in ENTRADAS and leaves SAIDAS,
                        // SALDO and PEDIDO at zero. A missing quantity is recorded as 0.
                        ZNTEstoque i = new ZNTEstoque { 
                            ESTOQUE = (int)row.PRODUTO.IDLOCALESTOQUE,
                            EFEITO = efeito,
                            DATAAPURACAO = dataApuracao,
                            ENTRADAS = row.NOTAITEM.QUANTIDADE.GetValueOrDefault(),
                            IDMOV = row.NOTAITEM.IDNOTA,
                            NSEQITMMOV = row.NOTAITEM.IDSEQITEM,
                            IDPRD = row.NOTAITEM.IDPROD,
                            IDEDICAO = row.NOTAITEM.IDEDICAO,
                            CLICHE = row.NOTAITEM.IDEDICAO.ToString(),
                            SAIDAS = decimal.Zero,
                            SALDO = decimal.Zero,
                            PEDIDO = decimal.Zero,
                            CONFIRMADO = confirmado
                        };

                        // Rows are read through uNIPRODEntities but written through
                        // uNIPRODEntitiesModificacao, so the new movements are tracked only by the
                        // second context.
                        ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.Add(i);
                        // Each item is saved inside one transaction, so if a later item throws, the
                        // movements written for earlier items of the same invoice are rolled back.
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                );
                scope.Complete();
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown through Excecao so callers get its inner-exception
                // handling rather than the raw one.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Gera efeito de Estoque tipo SAÍDA
        /// </summary>
        /// <param name="idNota">ID da NOTA com os ITENS</param>
        /// <param name="dataApuracao">DATA DA MOVIMENTAÇÃO</param>
        /// <param name="efeito">EFEITO DA MOVIMENTAÇÃO (ACERTO, PRODUCAO, VENDA, COMPRA, DEVOLUCAO, ETC)</param>
        /// <param name="confirmado">INDICA A CONFIRMAÇÃO OU NÃO DO EFEITO NO CÁLCULO DE SALDO</param>
        public void insertEstoqueByNotaItemSaidas(int idNota, DateTime dataApuracao, String efeito, short confirmado)
        {
            try
            {
                var oq = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).Select(row => new { NOTAITEM = row, PRODUTO = row.PRODUTO });
                var itens = oq.ToList();
                using (TransactionScope scope = new TransactionScope())
                {
                itens.ForEach(
                    row =>
                    {
                        if (row.PRODUTO.IDLOCALESTOQUE == null)
                        {
                            throw new NullReferenceException("A tabela ESTOQUE não aceita Local de Estoque nulo.");
                        }

                        // This mirrors the entry case with the quantity moved to SAIDAS. For
                        // example, an item of 12 gives ENTRADAS 0 and SAIDAS 12.
                        ZNTEstoque i = new ZNTEstoque
                        {
                            ESTOQUE = (int)row.PRODUTO.IDLOCALESTOQUE,
                            EFEITO = efeito,
                            DATAAPURACAO = dataApuracao,
                            ENTRADAS = decimal.Zero,
                            SAIDAS = row.NOTAITEM.QUANTIDADE.GetValueOrDefault(),
                            IDMOV = row.NOTAITEM.IDNOTA,
                            NSEQITMMOV = row.NOTAITEM.IDSEQITEM,
                            IDPRD = row.NOTAITEM.IDPROD,
                            IDEDICAO = row.NOTAITEM.IDEDICAO,
                            CLICHE = row.NOTAITEM.IDEDICAO.ToString(),
                            SALDO = decimal.Zero,
                            PEDIDO = decimal.Zero,
                            CONFIRMADO = confirmado
                        };

                        // As with entries, all items share one transaction, so a failure partway
                        // through rolls back the earlier exits.
                        ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.Add(i);
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                );
                scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        private BD_EstoqueBobina getEstoqueBobinaByPK(ZZESTOQUEACABADOBOBINAS entity)
        {
            try
            {
                BD_EstoqueBobina b = null;
                // A null entity gives null instead of an empty roll.
                if (entity != null)
                {
                    b = new BD_EstoqueBobina
                    {
                        IDBOBSEQ = entity.IDBOBSEQ,
                        IDPROD = entity.IDPRD,
                        IDEDICAO = Convert.ToInt32(entity.CLICHE),
                        IDBOB = entity.IDBOB,
                        PESO = entity.PESO.GetValueOrDefault()

                    };
                }
                return b;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        internal List<BD_EstoqueBobina> getEstoqueBobinaByIdProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // The edition is compared as text against CLICHE, so it only matches values stored
                // exactly as the integer's ToString form.
                var oq = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString());
                
                List<BD_EstoqueBobina> ls = new List<BD_EstoqueBobina>();
                // Each row is mapped one by one while the query is enumerated.
                foreach (var item in oq)
                {
                    ls.Add(this.getEstoqueBobinaByPK(item));
                }
                return ls;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// This behaves like getEstoqueBobinaByIdProdEdicao but drops reserved and blocked rolls.
        /// It returns an empty list when none qualify.
        /// </summary>
        public List<BD_EstoqueBobina> getEstoqueBobinaByDisponivel(int idProd, int idEdicao)
        {
            try
            {
                var bobinas = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS;
                // A roll counts as available only when no reservation matches its roll, product
                // and edition, and no block with origin "IDBOB" points at its IDBOBSEQ. The
                // reservation edition is turned into text because CLICHE stores the edition as a
                // string.
                var result = bobinas.Where(bobina => bobina.IDPRD == idProd && bobina.CLICHE == idEdicao.ToString() && ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1.Count(reserva => reserva.IDBOB == bobina.IDBOB && reserva.IDPRD == bobina.IDPRD && reserva.IDEDICAO.ToString() == bobina.CLICHE) == 0 && ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.Count(bloqueio => bloqueio.IDORIGEM == bobina.IDBOBSEQ && bloqueio.DESCORIGEM == "IDBOB") == 0).ToList();

                List<BD_EstoqueBobina> ls = new List<BD_EstoqueBobina>();
                foreach (var item in result)
                {
                    ls.Add(this.getEstoqueBobinaByPK(item));
                }
                return ls;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
