/*
 * Reads and writes the franchise price that a company sets for a product, and derives each
 * product's latest purchase price from the company's purchase-note items. Single-row reads pass
 * through getPrecoProdutoFranquiaByPK, which copies the entity and passes null through, while the
 * two listings project straight to SC_ types inside the query. The update changes only an existing
 * row and the insert adds a row without looking for one, so the two cover separate cases. Reads
 * query ConexaoEntity.uNIPRODEntities, and both writes end with SaveChanges on
 * uNIPRODEntitiesModificacao. Exceptions are handed to Excecao.lancarExcecao and its result is
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region PRECO PRODUTO FRANQUIA

        /// <summary>
        /// Copies IDEMP, IDPROD and PRECOFRANQUIA into a new BD_PrecoProdutoFranquia; a null entity
        /// gives null.
        /// </summary>
        private BD_PrecoProdutoFranquia getPrecoProdutoFranquiaByPK(PRECOPRODUTOFRANQUIA precoEntity)
        {
            try
            {
                BD_PrecoProdutoFranquia bD_PrecoProdutoFranquia = null;
                if (precoEntity != null)
                {
                    bD_PrecoProdutoFranquia = new BD_PrecoProdutoFranquia
                    {
                        IDEMP = precoEntity.IDEMP,
                        IDPROD = precoEntity.IDPROD,
                        PRECOFRANQUIA = precoEntity.PRECOFRANQUIA
                    };
                }
                return bD_PrecoProdutoFranquia;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nulo quando a empresa não tem preço para o produto.
        /// </summary>
        public BD_PrecoProdutoFranquia getPrecoProdutoFranquiaByIdEmpIdProd(int idEmp, int idProd)
        {
            try
            {
                // If more than one row existed for the same company and product, FirstOrDefault
                // would use whichever one the database returns first, since no order is given.
                return getPrecoProdutoFranquiaByPK(ConexaoEntity.uNIPRODEntities.PRECOPRODUTOFRANQUIA.FirstOrDefault(row => row.IDEMP == idEmp && row.IDPROD == idProd));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The company name and the product's NOMEFANTASIA are read through navigation inside the
        /// query, and the rows are sorted by product name; a company with no prices gives an empty
        /// list.
        /// </summary>
        public List<SC_PrecoProdutoFranquia> getPrecoProdutoFranquiaScriptByIdEmp(int idEmp)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.PRECOPRODUTOFRANQUIA
                    .Where(row => row.IDEMP == idEmp)
                    .Select(row => new SC_PrecoProdutoFranquia
                    {
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        NOMEPRODUTO = row.PRODUTO.NOMEFANTASIA,
                        IDEMP = row.IDEMP,
                        IDPROD = row.IDPROD,
                        PRECOFRANQUIA = row.PRECOFRANQUIA
                    })
                    .OrderBy(row => row.NOMEPRODUTO)
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O último preço de compra de cada produto da franquia: dos itens das notas de compra da
        /// empresa ligados a um produto e com data de emissão, o da emissão mais recente (o preço
        /// convertido para a unidade do produto, ou o da SEFAZ quando não há conversão).
        /// </summary>
        public List<SC_PrecoProdutoFranquiaCompra> getPrecoProdutoFranquiaCompraByIdEmp(int idEmp)
        {
            try
            {
                // All three sets come from this one context, so the two joins below compose into a
                // single database query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Inner joins: items without a matching purchase note of the same company with an
                // emission date, or without a PRODUTO row, drop out. The price prefers
                // PRECOUNITARIOCONVERTIDA and falls back to PRECOUNITARIOSEFAZ, and is null when
                // both are. ToList ends the database part, so the grouping below runs in memory.
                var listaCompra = contexto.NOTACOMPRAITEM
                    .Where(item => item.IDEMP == idEmp && item.IDPROD != null)
                    .Join(contexto.NOTACOMPRA.Where(nota => nota.IDEMP == idEmp && nota.DATAEMISSAO != null),
                        item => item.IDNOTACOMPRA, nota => nota.IDNOTACOMPRA,
                        (item, nota) => new
                        {
                            IDPROD = item.IDPROD.Value,
                            DATAEMISSAO = nota.DATAEMISSAO.Value,
                            item.IDSEQITEM,
                            PRECOUNITARIO = item.PRECOUNITARIOCONVERTIDA ?? item.PRECOUNITARIOSEFAZ
                        })
                    .Join(contexto.PRODUTOes, compra => compra.IDPROD, prod => prod.IDPROD,
                        (compra, prod) => new
                        {
                            compra.IDPROD,
                            compra.DATAEMISSAO,
                            compra.IDSEQITEM,
                            compra.PRECOUNITARIO,
                            NOMEPRODUTO = prod.NOMEFANTASIA
                        })
                    .ToList();

                // For each product, the latest emission date wins, and on the same date the higher
                // IDSEQITEM wins; for example, two items of product 5 on the same day with
                // IDSEQITEM 1 and 3 keep item 3. GetValueOrDefault turns a null price into 0, and
                // the result is sorted by product name.
                return listaCompra
                    .GroupBy(compra => compra.IDPROD)
                    .Select(grupo => grupo.OrderByDescending(compra => compra.DATAEMISSAO).ThenByDescending(compra => compra.IDSEQITEM).First())
                    .Select(compra => new SC_PrecoProdutoFranquiaCompra
                    {
                        IDEMP = idEmp,
                        IDPROD = compra.IDPROD,
                        NOMEPRODUTO = compra.NOMEPRODUTO,
                        DATAEMISSAO = compra.DATAEMISSAO,
                        PRECOUNITARIO = compra.PRECOUNITARIO.GetValueOrDefault()
                    })
                    .OrderBy(compra => compra.NOMEPRODUTO)
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sem linha para a empresa e o produto, nada muda (a linha nova vem do insert).
        /// </summary>
        public void updatePrecoProdutoFranquiaPrecoByIdEmpIdProd(int idEmp, int idProd, decimal precoFranquiaNovo)
        {
            try
            {
                // The row is looked up by company and product; when no row exists, nothing is
                // changed and no row is created.
                PRECOPRODUTOFRANQUIA precoEntity = ConexaoEntity.uNIPRODEntities.PRECOPRODUTOFRANQUIA.FirstOrDefault(row => row.IDEMP == idEmp && row.IDPROD == idProd);
                if (precoEntity != null)
                {
                    precoEntity.PRECOFRANQUIA = precoFranquiaNovo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a row for the pair without checking whether one already exists;
        /// updatePrecoProdutoFranquiaPrecoByIdEmpIdProd is the path that changes an existing row.
        /// </summary>
        public void insertPrecoProdutoFranquiaPreco(int idEmp, int idProd, decimal precoFranquiaNovo)
        {
            try
            {
                PRECOPRODUTOFRANQUIA precoEntity = new PRECOPRODUTOFRANQUIA
                {
                    IDEMP = idEmp,
                    IDPROD = idProd,
                    PRECOFRANQUIA = precoFranquiaNovo
                };
                // The entity is added to the modification context and written by the SaveChanges
                // that follows.
                ConexaoEntity.uNIPRODEntitiesModificacao.PRECOPRODUTOFRANQUIA.Add(precoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
