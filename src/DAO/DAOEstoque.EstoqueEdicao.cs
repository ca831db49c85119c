/*
 * Reads, totals, rewrites, deletes and inserts ZNTEstoque stock rows through Entity Framework,
 * filtering mostly by product, edition, movement or EFEITO code. Queries are built on
 * ConexaoEntity.uNIPRODEntities, while every change is committed with SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. The edition is matched through the text column CLICHE
 * against idEdicao.ToString(), and insertEstoque writes it there the same way, so rows it creates
 * are found by the other filters. Each method wraps failures through Excecao, and the helper
 * preencherSaldoImplantado turns a filtered stock query into SC_SaldoImplantado rows.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Builds the opening-balance rows. Product, edition (by CLICHE) and release (the first
        /// one of the stock row) are each left joined per stock row (the SQLite stand-in does not
        /// translate a FirstOrDefault subquery). A stock row with no match is not dropped, so the
        /// matching output fields stay unset instead of the row vanishing as an inner join would
        /// make it.
        /// </summary>
        private List<SC_SaldoImplantado> preencherSaldoImplantado(IQueryable<ZNTEstoque> listaEstoqueEntity)
        {
            try
            {
                var listaJoin = from row in listaEstoqueEntity
                                join edicao in ConexaoEntity.uNIPRODEntities.EDICAO on row.CLICHE equals edicao.IDEDICAO.ToString() into edicoes
                                from edicao in edicoes.DefaultIfEmpty()
                                let idLiberacao = ConexaoEntity.uNIPRODEntities.LIBERACAO.Where(lib => lib.IDORIGEM == row.IDLANESTOQUE).Min(lib => (int?)lib.IDLIBERACAO)
                                join lib in ConexaoEntity.uNIPRODEntities.LIBERACAO on idLiberacao equals (int?)lib.IDLIBERACAO into liberacoes
                                from lib in liberacoes.DefaultIfEmpty()
                                select new
                                {
                                    ESTOQUE = row,
                                    PRODUTO = row.PRODUTO,
                                    EDICAO = edicao,
                                    LIBERACAO = lib,
                                };

                // The projection runs in the same query as the joins, and ToList executes it once.
                // The CODUSUARIO and MOTIVOLIBERACAO fields come from the single release chosen
                // above, not from all of them.
                return listaJoin.Select(row => new SC_SaldoImplantado
                {
                    //Produto
                    NOMEFANTPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    //Edicao
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    //Estoque
                    SALDO = row.ESTOQUE.SALDO,
                    ENTRADAS = row.ESTOQUE.ENTRADAS,
                    DATAAPURACAO = row.ESTOQUE.DATAAPURACAO,
                    //Liberacao
                    CODUSUARIO = row.LIBERACAO.USUARIO,
                    MOTIVOLIBERACAO = row.LIBERACAO.MOTIVO
                }).ToList();
            }
            catch (Exception ex)
            {
                // Failures are passed through Excecao.lancarExcecaoInnerException, and the result
                // is rethrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_SaldoImplantado> getSaldoImplantadoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // Keeps only rows whose EFEITO is "Z" for this product and edition. The edition
                // matches as text, so idEdicao 42 matches CLICHE "42" and not "042".
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                    .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.EFEITO == "Z");

                // The query is still unexecuted here, so the helper's joins and projection go to
                // the database together with this filter.
                return preencherSaldoImplantado(listaEstoqueEntity);
            }
            catch (Exception ex)
            {
                // This method, like setEstoqueUpdateTrocaIdmov, rethrows through
                // Excecao.lancarExcecao, while the others use lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(ex);
            }
        }

        public decimal scalarEstoqueSaldoAtualByProdEdicaoLocal(int idProd, int idEdicao, int idLocalEstoque)
        {
            try
            {
                // Filters by the storage location column ESTOQUE as well as by product and
                // edition, with no EFEITO filter, so rows of every effect count.
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.ESTOQUE == idLocalEstoque);

                // Each row adds SALDO + ENTRADAS - SAIDAS. For rows (10, 5, 3) and (2, 0, 1) the
                // result is 12 + 1 = 13. A null sum becomes 0 through GetValueOrDefault.
                return (listaEstoqueEntity?.Sum(row => row.SALDO + row.ENTRADAS - row.SAIDAS)).GetValueOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void setEstoqueUpdateConfirmado(int idMov, bool isConfirmado)
        {
            try
            {
                // Convert.ToInt16 maps true to 1 and false to 0, the values stored in CONFIRMADO.
                short shortConfirmado = Convert.ToInt16(isConfirmado);

                IQueryable<ZNTEstoque> listaEstoque = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMov);

                // Enumerating the query loads every row of the movement. Each change below is a
                // property set on a loaded entity and is only written by the SaveChanges that
                // follows.
                foreach (var row in listaEstoque)
                {
                    row.CONFIRMADO = shortConfirmado;
                }

                // This runs even when no row matched, unlike the update methods below that first
                // check Count.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void setEstoqueUpdateTrocaIdmov(int idMovAtual, int idMovNovo)
        {
            try
            {
                // Moves every stock row of idMovAtual to idMovNovo. Nothing checks whether
                // idMovNovo already has rows, so the two sets then share one IDMOV.
                IQueryable<ZNTEstoque> listaEstoque = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMovAtual);

                foreach (var row in listaEstoque)
                {
                    row.IDMOV = idMovNovo;
                }

                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateEstoquePedidoByIdPedIdSeq(int idPed, int idSeqItem, decimal pedido)
        {
            try
            {
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idPed && row.NSEQITMMOV == idSeqItem);

                // Count runs its own query. When it finds rows, the foreach runs the filter again
                // to load them. On zero matches SaveChanges is skipped.
                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    // All rows with this order id and item sequence get the same PEDIDO value, not
                    // a share of it.
                    foreach (ZNTEstoque row in listaEstoqueEntity)
                    {
                        row.PEDIDO = pedido;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateEstoqueIdNotaByIdNota(int idNotaAntigo, int idNotaNovo)
        {
            try
            {
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idNotaAntigo);

                // Same rewrite as setEstoqueUpdateTrocaIdmov, but it skips SaveChanges when
                // nothing matches and rethrows through lancarExcecaoInnerException.
                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    foreach (ZNTEstoque row in listaEstoqueEntity)
                    {
                        row.IDMOV = idNotaNovo;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateEstoqueEfeitoByProdEdicaoEfeito(int idProd, int idEdicao, String efeitoAntigo, String efeitoNovo)
        {
            try
            {
                // Only rows that still carry efeitoAntigo are changed. Calling with equal old and
                // new codes loads and rewrites the same values.
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.EFEITO == efeitoAntigo);

                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    foreach (ZNTEstoque row in listaEstoqueEntity)
                    {
                        row.EFEITO = efeitoNovo;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateEstoqueUpdateConfirmadoPendentes(int idMov, bool isConfirmado, DateTime dataApuracao)
        {
            try
            {
                short shortConfirmado = Convert.ToInt16(isConfirmado);

                IQueryable<ZNTEstoque> listaEstoque = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMov && (row.CONFIRMADO == null || row.CONFIRMADO <= 0));

                foreach (var row in listaEstoque)
                {
                    row.CONFIRMADO = shortConfirmado;
                    // The calculation date is overwritten only on the rows being confirmed here.
                    row.DATAAPURACAO = dataApuracao;
                }

                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteEstoqueByIdMov(int idMov)
        {
            try
            {
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMov);

                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    // The entity set is taken from uNIPRODEntitiesModificacao, while the rows to
                    // remove come from the query built on uNIPRODEntities.
                    ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.RemoveRange(listaEstoqueEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteEstoqueByIdMovEfeito(int idMov, string efeito)
        {
            try
            {
                // Only the rows of this movement with the given EFEITO are removed. The movement's
                // rows with other effect codes remain.
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMov && row.EFEITO == efeito);

                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.RemoveRange(listaEstoqueEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteEstoqueByIdMovNaoConfirmado(int idMov)
        {
            try
            {
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDMOV == idMov && (row.CONFIRMADO == null || row.CONFIRMADO == 0));

                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.RemoveRange(listaEstoqueEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteEstoqueByProdEdicaoEfeito(int idProd, int idEdicao, string efeito)
        {
            try
            {
                // Removes the rows of one product and edition with one effect code across all
                // movements and locations.
                IQueryable<ZNTEstoque> listaEstoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque
                .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.EFEITO == efeito);

                if (listaEstoqueEntity != null && listaEstoqueEntity.Count() > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ZNTEstoque.RemoveRange(listaEstoqueEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int insertEstoque(int? localEstoque, string efeito, DateTime dataApuracao, int? idMov, int? idSeqItem, int idProd, int idEdicao, decimal quantEntrada, decimal quantSaida, decimal quantSaldo, decimal quantPedido, short confirmado)
        {
            try
            {
                // The ESTOQUE column takes a non-null int, so a missing location is rejected
                // before any entity is built. The exception is then wrapped by the catch below.
                if (localEstoque == null)
                {
                    throw new NullReferenceException("A tabela ESTOQUE não aceita Local de Estoque nulo.");
                }

                // CLICHE and IDEDICAO are both set from idEdicao, the first as text, so the
                // text-based filters in this class find the new row.
                ZNTEstoque znt = new ZNTEstoque
                {
                    ESTOQUE = (int)localEstoque,
                    EFEITO = efeito,
                    DATAAPURACAO = dataApuracao,
                    IDMOV = idMov,
                    NSEQITMMOV = idSeqItem,
                    IDPRD = idProd,
                    CLICHE = idEdicao.ToString(),
                    IDEDICAO = idEdicao,
                    ENTRADAS = quantEntrada,
                    SAIDAS = quantSaida,
                    SALDO = quantSaldo,
                    PEDIDO = quantPedido,
                    CONFIRMADO = confirmado
                };

                // The new entity is added through uNIPRODEntities, and SaveChanges is called on
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.ZNTEstoque.Add(znt);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // IDLANESTOQUE is read only after SaveChanges has run, and it is the id that
                // preencherSaldoImplantado matches against LIBERACAO.IDORIGEM.
                return znt.IDLANESTOQUE;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
