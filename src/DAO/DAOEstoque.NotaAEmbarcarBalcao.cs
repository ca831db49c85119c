/*
 * Returns the stock movements for one product and edition that are tied to an invoice, each as an
 * SC_NotaAEmbarcarBalcao row with invoice, carrier, client and delivery-address fields. A single
 * LINQ query joins stock rows to invoices, filters them, takes for each client the lowest address
 * id of type 3, left-joins that address and projects the result.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Rows are kept only if CONFIRMADO is below 1, EFEITO is not "V", the product class is 2,
        /// 4, 6 or 9, and CLICHE equals the edition number as text; for example, idEdicao 15
        /// matches "15" but not "015".
        /// </summary>
        public List<SC_NotaAEmbarcarBalcao> getNotaAEmbarcarBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            // The address id comes from Min over int?, so a client with no type-3 address gets
            // null, and DefaultIfEmpty then keeps that row with an empty address instead of
            // dropping it.
            try
            {
                // The whole expression runs as one database query. The lookups are left joins
                // (the SQLite stand-in does not translate a FirstOrDefault subquery), and nothing
                // is loaded until ToList.
                return (from row in ConexaoEntity.uNIPRODEntities.ZNTEstoque
                        join nota in ConexaoEntity.uNIPRODEntities.NOTA on row.IDMOV equals (int?)nota.IDNOTA into notas
                        from nota in notas.DefaultIfEmpty()
                        select new
                        {
                            // PRODUTO is carried along only so the class filter can read it; the
                            // later projection uses just ESTOQUE and NOTA.
                            ESTOQUE = row,
                            PRODUTO = row.PRODUTO,
                            NOTA = nota
                        }).Where(row => row.ESTOQUE.CONFIRMADO < 1 &&
                                        row.ESTOQUE.EFEITO != "V" &&
                                        row.ESTOQUE.IDPRD == idProd &&
                                        row.ESTOQUE.CLICHE == idEdicao.ToString() &&
                                       (row.PRODUTO.IDCLASSE == 2 || row.PRODUTO.IDCLASSE == 4 || row.PRODUTO.IDCLASSE == 6 || row.PRODUTO.IDCLASSE == 9) &&
                                        row.NOTA != null)

                        .Select(row => new
                        {
                            ESTOQUE = row.ESTOQUE,
                            NOTA = row.NOTA,
                            IDENDERECOENT = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(ent => ent.IDCLIENTE == row.NOTA.IDCLIENTE && ent.IDENDTIPO == 3).Min(ent => (int?)ent.IDENDERECO)
                        })
                        .GroupJoin(ConexaoEntity.uNIPRODEntities.ENDERECOes, row => row.IDENDERECOENT, ent => (int?)ent.IDENDERECO, (row, enderecos) => new { row, enderecos })
                        .SelectMany(row => row.enderecos.DefaultIfEmpty(), (row, ent) => new
                        {
                            ESTOQUE = row.row.ESTOQUE,
                            NOTA = row.row.NOTA,
                            ENDERECOENT = ent
                        }).Select(row => new SC_NotaAEmbarcarBalcao
                        {
                            IDNOTA = row.NOTA.IDNOTA,
                            IDTRA = row.NOTA.IDTRA,
                            IDCARRO = row.NOTA.IDCARRO,
                            NUMERONOTA = row.NOTA.NUMERONOTA,
                            SERIE = row.NOTA.SERIE,
                            DATASAIDA = row.NOTA.DATASAIDA,
                            DATAEMISSAO = row.NOTA.DATAEMISSAO,
                            NOMEFANTTRANSPORTADORA = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                            IDCLIENTE = row.NOTA.CLIENTE.IDCLIENTE,
                            NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                            UFENT = row.ENDERECOENT.UF,
                            CIDADEENT = row.ENDERECOENT.CIDADE.NOME,
                            SAIDAS = row.ESTOQUE.SAIDAS
                        }).ToList();
        
            }
            catch (Exception e)
            {
                // Any failure from building or running the query goes through
                // Excecao.lancarExcecaoInnerException, and what it returns is thrown, so no
                // partial list is returned.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
