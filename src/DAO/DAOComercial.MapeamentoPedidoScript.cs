/*
 * Turns an unexecuted query of PEDIDO rows into a list of SC_Pedido records that flatten each
 * order together with its client, the client's main address and the descriptions of its status,
 * production status, delivery term, salesperson, carrier and company. It works in two stages: the
 * first projection pairs each order with its related rows, and the second reads their columns into
 * SC_Pedido. Nothing reaches the database until ToList runs the combined query. Errors raised
 * along the way are passed to Excecao.lancarExcecao and its result is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;


namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {

        /// <summary>
        /// The caller must apply any filtering and ordering to listaPedidoEntity beforehand,
        /// because both projections only extend that query. The rows come back in whatever order it
        /// defines.
        /// </summary>
        private List<SC_Pedido> preenchePedidoScriptByPedido(IQueryable<PEDIDO> listaPedidoEntity)
        {
            // The query is built lazily and runs only at ToList, so translation and database
            // errors both arise inside this try and go through the catch below.
            try{
                // This first projection names the related rows once, so the second projection can
                // read their columns without repeating each navigation path. The main address (the
                // lowest id of type 1) is a left join (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY).
                var listaComProp = (
                   from row in listaPedidoEntity
                   let idEnderecoPri = row.CLIENTE.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                   from end in row.CLIENTE.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                   select new
                   {
                       // Each order yields exactly one row even when its client has no type-1
                       // address. In that case idEnderecoPri is null, the id comparison matches
                       // nothing, and DefaultIfEmpty supplies a single null ENDERECOPRI.
                       PEDIDO = row,
                       CLIENTE = row.CLIENTE,
                       ENDERECOPRI = end,
                       STATUSMOV = row.STATUSMOV,
                       PEDSTATUSPROD = row.PEDSTATUSPROD,
                       TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA,
                       VENDEDOR = row.VENDEDOR,
                       TRANSPORTADORA = row.TRANSPORTADORA,
                       EMPRESA = row.EMPRESA
                   }
               );

                // This is the step that executes. Both projections run together as one database
                // query, and the anonymous rows above are never materialized.
                return (
                   from row in listaComProp
                   select new SC_Pedido
                   {
                       #region PEDIDO
                       // The address fields below come from ENDERECOPRI. For example, if a client
                       // has addresses 7 (type 1), 3 (type 2) and 5 (type 1), the lowest type-1 id
                       // is 5, so address 5 supplies the phone, neighbourhood, city, UF and state.
                       // When ENDERECOPRI is null, these columns come back null in the translated
                       // query.
                       NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                       EMAILXML = row.CLIENTE.EMAILXML,
                       ISDESCISS = row.CLIENTE.ISDESCISS,
                       TELEFONE = row.ENDERECOPRI.TELEFONE1,
                       NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                       NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                       UF = row.ENDERECOPRI.UF,
                       NOMEESTADOPRI = row.ENDERECOPRI.ESTADO.NOME,
                       ISCLIENTEREPOSICAO = row.CLIENTE.ISREPOSICAOESTOQUE,        //Esse e o de baixo não precisam de join com arquivos.
                       IDARQUIVOCLIENTE = row.CLIENTE.IDARQUIVO,
                       IDEMP = row.PEDIDO.IDEMP,
                       IDPED = row.PEDIDO.IDPED,
                       IDCLIENTE = row.PEDIDO.IDCLIENTE,
                       SERIE = row.PEDIDO.SERIE,
                       NUMEROPED = row.PEDIDO.NUMEROPED,
                       CODFORMAFISCAL = row.PEDIDO.CODFORMAFISCAL,
                       CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                       DATACRIACAO = row.PEDIDO.DATACRIACAO,
                       DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                       DATASAIDA = row.PEDIDO.DATASAIDA,
                       VALORBRUTO = row.PEDIDO.VALORBRUTO,
                       VALORLIQUIDO = row.PEDIDO.VALORLIQUIDO,
                       VALORFINANCEIRO = row.PEDIDO.VALORFINANCEIRO,
                       VALORAFATURAR = row.PEDIDO.VALORAFATURAR,
                       PESOBRUTO = row.PEDIDO.PESOBRUTO,
                       PESOLIQUIDO = row.PEDIDO.PESOLIQUIDO,
                       ORDEMCOMPRA = row.PEDIDO.ORDEMCOMPRA,
                       PEDIDOFEITOPOR = row.PEDIDO.PEDIDOFEITOPOR,
                       INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                       INFOFATURAMENTO = row.PEDIDO.INFOFATURAMENTO,
                       INFOENTREGA = row.PEDIDO.INFOENTREGA,
                       CODUSUARIO = row.PEDIDO.CODUSUARIO,
                       VOLUME = row.PEDIDO.VOLUME,
                       IDNAT = row.PEDIDO.IDNAT,
                       IDTIPOMOV = row.PEDIDO.IDTIPOMOV,
                       IDTRA = row.PEDIDO.IDTRA,
                       IDCARRO = row.PEDIDO.IDCARRO,
                       IDVEN = row.PEDIDO.IDVEN,
                       IDCONDPAG = row.PEDIDO.IDCONDPAG,
                       IDSTATUSPROD = row.PEDIDO.IDSTATUSPROD,
                       IDTIPOPRAZO = row.PEDIDO.IDTIPOPRAZO,
                       IDSTATUSSUFRAMA = row.PEDIDO.IDSTATUSSUFRAMA,
                       TEXTOSUFRAMA = row.PEDIDO.TEXTOSUFRAMA,
                       TEMINCENTIVOPIS = row.PEDIDO.TEMINCENTIVOPIS,
                       TEMINCENTIVOCOFINS = row.PEDIDO.TEMINCENTIVOCOFINS,
                       TEMINCENTIVOIPI = row.PEDIDO.TEMINCENTIVOIPI,
                       TEMINCENTIVOICMS = row.PEDIDO.TEMINCENTIVOICMS,
                       ISBALCAO = row.PEDIDO.ISBALCAO,
                       ISFRETEFOB = row.PEDIDO.ISFRETEFOB,
                       ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR,
                       ISIPIBALCAOSUSPENSO = row.PEDIDO.ISIPIBALCAOSUSPENSO,

                       ISVENDAFRANQUIA = row.PEDIDO.TIPOMOVIMENTO.ISVENDAFRANQUIA,
                       ISITINERANTE = (bool?)row.PEDIDO.TIPOMOVIMENTO.ISITINERANTE,

                       #endregion

                       DESCSTATUSMOV = row.STATUSMOV.DESCRICAO,
                       RELCANCELADO = row.STATUSMOV.RELCANCELADO,
                       DESCSTATUSPROD = row.PEDSTATUSPROD.DESCRICAO,
                       DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO,

                       NOMEVENDEDOR = row.VENDEDOR.NOME,
                       NOMETRANSPORTADORA = row.TRANSPORTADORA.NOMEFANTASIA,
                       NOMEEMPRESA = row.EMPRESA.NOME
                   }

               ).ToList();
            }
            catch (Exception ex)
            {
                // The caller receives whatever exception Excecao.lancarExcecao returns for ex, not
                // ex itself.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

    }
}
