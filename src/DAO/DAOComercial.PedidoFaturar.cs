/*
 * Returns the open orders that still have an amount to invoice and are released for invoicing. A
 * first LINQ to Entities projection gathers each order with its related records and derived flags.
 * A second projection maps that into SC_PedidoFaturar, and ToList runs it all as one database
 * query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    /// <summary>
    /// DAO com métodos de consulta da área comercial
    /// </summary>
    partial class DAOComercial
    {

        public List<SC_PedidoFaturar> getPedidoFaturarScriptByLiberadosFaturar()
        {
            try
            {
                // Keeps only orders with status "A", a positive amount to invoice and the release
                // flag set.
                var query = (
                    from row in ConexaoEntity.uNIPRODEntities.PEDIDOes
                    where row.CODSTATUSMOV == "A" && row.VALORAFATURAR > 0 && row.ISLIBERADOFATURAR == true
                    select new
                    {
                        // IDVIN comes from the first linked PEDFATURARJUNTO row.
                        // ISVERIFICARSUFRAMA is forced to true when the client's first address of
                        // type 1 lies in a city of region 2; otherwise it takes the client's own
                        // flag.
                        PEDIDO = row,
                        CLIENTE = row.CLIENTE,
                        VENDEDOR = row.VENDEDOR,
                        EMPRESA = row.EMPRESA,
                        TRANSPORTADORA = row.TRANSPORTADORA,
                        TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA,
                        IDVIN = row.PEDFATURARJUNTO.FirstOrDefault().IDVIN,
                        ISVERIFICARSUFRAMA = row.CLIENTE.ENDERECOes.FirstOrDefault(a => a.IDENDTIPO == 1).CIDADE.IDREGIAO == 2 ? (bool?)true : row.CLIENTE.ISCADASTRADOSUFRAMA,
                        IDTIPOMOVCOVALENTE = row.TIPOMOVIMENTO.IDTIPOMOVCOVALENTE,
                        QUANTITENSOUTROSVALORES = ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORES.Count(item => item.IDPED == row.IDPED && item.IDTIPOOUTROSVALORES <= 3)
                    });

                return (from row in query
                        select new CamadaDados.Modelos.SC_PedidoFaturar
                        {
                            // Nullable casts keep a missing client or linked row as null. TEMDIFAL
                            // is true when at least one ITEMOUTROSVALORES row with type up to 3
                            // exists, so a count of 2 gives true and a count of 0 gives false.
                            IDPED = row.PEDIDO.IDPED,
                            NUMEROPED = row.PEDIDO.NUMEROPED,
                            DATASAIDA = row.PEDIDO.DATASAIDA,
                            VALORAFATURAR = row.PEDIDO.VALORAFATURAR,
                            ISBALCAO = row.PEDIDO.ISBALCAO,
                            IDCLIENTE = (int?)row.CLIENTE.IDCLIENTE,
                            NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                            NOMEVENDEDOR = row.VENDEDOR.NOME,
                            IDEMP = row.EMPRESA.IDEMP,
                            NOMEEMPRESA = row.EMPRESA.NOME,
                            NOMETRANSPORTADORA = row.TRANSPORTADORA.NOMEFANTASIA,
                            RESPLOGISTICA = row.TRANSPORTADORA.RESPLOGISTICA,
                            DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO,
                            IDVIN = (int?)row.IDVIN,
                            ISVERIFICARSUFRAMA = row.ISVERIFICARSUFRAMA,
                            TEMDIFAL = row.QUANTITENSOUTROSVALORES > 0 ? true : false,
                            IDTIPOMOVCOVALENTE = row.IDTIPOMOVCOVALENTE
                        }).ToList();
            }
            catch (Exception ex)
            {
                // Any failure, including one raised when ToList runs the query, is passed to
                // Excecao.lancarExcecao and rethrown.
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
