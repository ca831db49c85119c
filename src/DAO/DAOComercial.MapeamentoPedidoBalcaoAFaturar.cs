/*
 * Turns a caller-supplied query of orders into a sorted list of flat SC_PedidoBalcaoAFaturar
 * records that combine each order with its client, main address, status, seller, carrier and
 * company. It also adds two counts of other linked orders, split by production status. Any failure
 * is handed to Excecao.lancarExcecao and the exception it returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// The caller's filters on listaPedidoEntity become part of the same SQL, so only matching
        /// orders are read. Because the address is a left join, orders whose client has no type 1
        /// address are kept. Results are sorted by earliest DATASAIDA, then more finished linked
        /// orders first, then higher IDTIPOPRAZO, then client, company and order number. Example:
        /// two orders with the same DATASAIDA and 2 versus 0 finished linked orders come out with
        /// the 2 first.
        /// </summary>
        List<SC_PedidoBalcaoAFaturar> preenchePedidoBalcaoAFaturarScriptByPedido(IQueryable<PEDIDO> listaPedidoEntity)
        {
            // Translation errors and database errors both surface at ToList, so they land in the
            // catch below.
            try
            {
                // The whole chain runs as one SQL query when ToList is reached, so everything
                // inside must be translatable by Entity Framework. The anonymous step gathers the
                // related rows once, so the second projection can read them by name instead of
                // repeating navigation paths. The main address (lowest id of type 1) is a left join
                // (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                var listaPedidosBalcao = (from row in listaPedidoEntity
                                          let idEnderecoPri = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                                          join end in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                                          from end in enderecos.DefaultIfEmpty()
                                          select new
                {
                    // Both counts use the IDVIN of the order's first PEDFATURARJUNTO row, so only
                    // one group is checked even if the order sits in several. They count that
                    // group's rows for other orders that are not ISBALCAO. The split is
                    // IDSTATUSPROD below FINALIZADO versus at or above it, so together the two
                    // counts cover every such linked order. Example: a group with this order plus
                    // three others, two still in production and one finished, gives
                    // QUANTFATJUNTOEMPRODUCAO 2 and QUANTFATJUNTOPRODUZIDO 1.
                    PEDIDO = row,
                    CLIENTE = row.CLIENTE,
                    ENDERECOPRI = end,
                    STATUSMOV = row.STATUSMOV,
                    TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA,
                    VENDEDOR = row.VENDEDOR,
                    TRANSPORTADORA = row.TRANSPORTADORA,
                    EMPRESA = row.EMPRESA,
                    QUANTFATJUNTOEMPRODUCAO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => 
                        pedFatJunto.IDVIN == (row.PEDFATURARJUNTO.FirstOrDefault().IDVIN) 
                        && pedFatJunto.IDPED != row.IDPED 
                        && pedFatJunto.PEDIDO.ISBALCAO == false
                        && pedFatJunto.PEDIDO.IDSTATUSPROD < (int)STATUSPROD.FINALIZADO)
                    , QUANTFATJUNTOPRODUZIDO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => 
                        pedFatJunto.IDVIN == (row.PEDFATURARJUNTO.FirstOrDefault().IDVIN) 
                        && pedFatJunto.IDPED != row.IDPED 
                        && pedFatJunto.PEDIDO.ISBALCAO == false
                        && pedFatJunto.PEDIDO.IDSTATUSPROD >= (int)STATUSPROD.FINALIZADO)
                }).Select(row => new SC_PedidoBalcaoAFaturar
                {
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA
                    , EMAILXML = row.CLIENTE.EMAILXML
                    , ISDESCISS = row.CLIENTE.ISDESCISS
                    , TELEFONE = row.ENDERECOPRI.TELEFONE1
                    , NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME
                    , NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME
                    , UF = row.ENDERECOPRI.UF
                    , NOMEESTADOPRI = row.ENDERECOPRI.ESTADO.NOME
                    , ISCLIENTEREPOSICAO = row.CLIENTE.ISREPOSICAOESTOQUE
                    , IDEMP = row.PEDIDO.IDEMP
                    , IDPED = row.PEDIDO.IDPED
                    , IDCLIENTE = row.PEDIDO.IDCLIENTE
                    , SERIE = row.PEDIDO.SERIE
                    , NUMEROPED = row.PEDIDO.NUMEROPED
                    , CODFORMAFISCAL = row.PEDIDO.CODFORMAFISCAL
                    , CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV
                    , DATACRIACAO = row.PEDIDO.DATACRIACAO
                    , DATAEMISSAO = row.PEDIDO.DATAEMISSAO
                    , DATASAIDA = row.PEDIDO.DATASAIDA
                    , VALORBRUTO = row.PEDIDO.VALORBRUTO
                    , VALORLIQUIDO = row.PEDIDO.VALORLIQUIDO
                    , VALORFINANCEIRO = row.PEDIDO.VALORFINANCEIRO
                    , VALORAFATURAR = row.PEDIDO.VALORAFATURAR
                    , PESOBRUTO = row.PEDIDO.PESOBRUTO
                    , PESOLIQUIDO = row.PEDIDO.PESOLIQUIDO
                    , ORDEMCOMPRA = row.PEDIDO.ORDEMCOMPRA
                    , PEDIDOFEITOPOR = row.PEDIDO.PEDIDOFEITOPOR
                    , INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO
                    , INFOFATURAMENTO = row.PEDIDO.INFOFATURAMENTO
                    , INFOENTREGA = row.PEDIDO.INFOENTREGA
                    , CODUSUARIO = row.PEDIDO.CODUSUARIO
                    , VOLUME = row.PEDIDO.VOLUME
                    , IDNAT = row.PEDIDO.IDNAT
                    , IDTIPOMOV = row.PEDIDO.IDTIPOMOV
                    , IDTRA = row.PEDIDO.IDTRA
                    , IDCARRO = row.PEDIDO.IDCARRO
                    , IDVEN = row.PEDIDO.IDVEN
                    , IDCONDPAG = row.PEDIDO.IDCONDPAG
                    , IDSTATUSPROD = row.PEDIDO.IDSTATUSPROD
                    , IDTIPOPRAZO = row.PEDIDO.IDTIPOPRAZO
                    , IDSTATUSSUFRAMA = row.PEDIDO.IDSTATUSSUFRAMA
                    , TEXTOSUFRAMA = row.PEDIDO.TEXTOSUFRAMA
                    , TEMINCENTIVOPIS = row.PEDIDO.TEMINCENTIVOPIS
                    , TEMINCENTIVOCOFINS = row.PEDIDO.TEMINCENTIVOCOFINS
                    , TEMINCENTIVOIPI = row.PEDIDO.TEMINCENTIVOIPI
                    , TEMINCENTIVOICMS = row.PEDIDO.TEMINCENTIVOICMS                    
                    , ISBALCAO = row.PEDIDO.ISBALCAO
                    , ISFRETEFOB = row.PEDIDO.ISFRETEFOB
                    , ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR
                    , ISVENDAFRANQUIA = row.PEDIDO.TIPOMOVIMENTO.ISVENDAFRANQUIA
                    , ISITINERANTE = (bool?)row.PEDIDO.TIPOMOVIMENTO.ISITINERANTE
                    , DESCSTATUSMOV = row.STATUSMOV.DESCRICAO
                    , DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO
                    , NOMEVENDEDOR = row.VENDEDOR.NOME
                    , NOMETRANSPORTADORA = row.TRANSPORTADORA.NOMEFANTASIA
                    , NOMEEMPRESA = row.EMPRESA.NOME
                    , QUANTFATJUNTOEMPRODUCAO = row.QUANTFATJUNTOEMPRODUCAO
                    , QUANTFATJUNTOPRODUZIDO = row.QUANTFATJUNTOPRODUZIDO
                })
                .OrderBy(row => row.DATASAIDA)
                .ThenByDescending(row => row.QUANTFATJUNTOPRODUZIDO)
                .ThenByDescending(row => row.IDTIPOPRAZO)
                .ThenBy(row => row.IDCLIENTE)
                .ThenBy(row => row.IDEMP)
                .ThenBy(row => row.NUMEROPED)
                .ToList();

                // The list is already materialized, so no further query runs from here. It is
                // empty when the input query matches no orders.
                return listaPedidosBalcao;
            }
            catch (Exception ex)
            {
                // The original exception goes in with null as the second argument. Callers receive
                // whatever exception lancarExcecao builds, not the raw one.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
    }
}
