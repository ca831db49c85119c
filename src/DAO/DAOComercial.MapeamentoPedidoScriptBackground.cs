namespace CamadaDados.DAO
{
    using System;
    using System.Linq;

    internal partial class DAOComercial
    {
        /// <summary>
        /// Turns a query of orders into SC_Pedido summary records, one per order, keeping the
        /// query's order. The query runs once, when ToList is reached, so the caller's filters and
        /// sorting must already be on it.
        /// </summary>
        private System.Collections.Generic.List<CamadaDados.Modelos.SC_Pedido> preenchePedidoScriptByPedidoBackground(System.Linq.IQueryable<PEDIDO> listaPedidoEntity)
        {
            try
            {
                // The main address is the customer's first address with IDENDTIPO 1. In LINQ to
                // Entities the whole projection becomes one SQL query with outer joins, so a
                // customer with no such address, or an order with no seller or carrier, gives null
                // in those fields instead of throwing. The fields that take these values must
                // accept null. Run in memory, the same access would throw a
                // NullReferenceException. The first address is the lowest id, taken by a left join
                // (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                return (from row in (from row in listaPedidoEntity let idEnderecoPri = row.CLIENTE.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO) from end in row.CLIENTE.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty() select new { PEDIDO = row, CLIENTE = row.CLIENTE, ENDERECOPRI = end, STATUSMOV = row.STATUSMOV, PEDSTATUSPROD = row.PEDSTATUSPROD, TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA, VENDEDOR = row.VENDEDOR, TRANSPORTADORA = row.TRANSPORTADORA, EMPRESA = row.EMPRESA }) select new CamadaDados.Modelos.SC_Pedido { NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA, EMAILXML = row.CLIENTE.EMAILXML, ISDESCISS = row.CLIENTE.ISDESCISS, TELEFONE = row.ENDERECOPRI.TELEFONE1, NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME, NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME, UF = row.ENDERECOPRI.UF, NOMEESTADOPRI = row.ENDERECOPRI.ESTADO.NOME, ISCLIENTEREPOSICAO = row.CLIENTE.ISREPOSICAOESTOQUE, IDARQUIVOCLIENTE = row.CLIENTE.IDARQUIVO, IDEMP = row.PEDIDO.IDEMP, IDPED = row.PEDIDO.IDPED, IDCLIENTE = row.PEDIDO.IDCLIENTE, SERIE = row.PEDIDO.SERIE, NUMEROPED = row.PEDIDO.NUMEROPED, CODFORMAFISCAL = row.PEDIDO.CODFORMAFISCAL, CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV, DATACRIACAO = row.PEDIDO.DATACRIACAO, DATAEMISSAO = row.PEDIDO.DATAEMISSAO, DATASAIDA = row.PEDIDO.DATASAIDA, VALORBRUTO = row.PEDIDO.VALORBRUTO, VALORLIQUIDO = row.PEDIDO.VALORLIQUIDO, VALORFINANCEIRO = row.PEDIDO.VALORFINANCEIRO, VALORAFATURAR = row.PEDIDO.VALORAFATURAR, PESOBRUTO = row.PEDIDO.PESOBRUTO, PESOLIQUIDO = row.PEDIDO.PESOLIQUIDO, ORDEMCOMPRA = row.PEDIDO.ORDEMCOMPRA, PEDIDOFEITOPOR = row.PEDIDO.PEDIDOFEITOPOR, INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO, INFOFATURAMENTO = row.PEDIDO.INFOFATURAMENTO, INFOENTREGA = row.PEDIDO.INFOENTREGA, CODUSUARIO = row.PEDIDO.CODUSUARIO, VOLUME = row.PEDIDO.VOLUME, IDNAT = row.PEDIDO.IDNAT, IDTIPOMOV = row.PEDIDO.IDTIPOMOV, IDTRA = row.PEDIDO.IDTRA, IDCARRO = row.PEDIDO.IDCARRO, IDVEN = row.PEDIDO.IDVEN, IDCONDPAG = row.PEDIDO.IDCONDPAG, IDSTATUSPROD = row.PEDIDO.IDSTATUSPROD, IDTIPOPRAZO = row.PEDIDO.IDTIPOPRAZO, IDSTATUSSUFRAMA = row.PEDIDO.IDSTATUSSUFRAMA, TEXTOSUFRAMA = row.PEDIDO.TEXTOSUFRAMA, TEMINCENTIVOPIS = row.PEDIDO.TEMINCENTIVOPIS, TEMINCENTIVOCOFINS = row.PEDIDO.TEMINCENTIVOCOFINS, TEMINCENTIVOIPI = row.PEDIDO.TEMINCENTIVOIPI, TEMINCENTIVOICMS = row.PEDIDO.TEMINCENTIVOICMS, ISBALCAO = row.PEDIDO.ISBALCAO, ISFRETEFOB = row.PEDIDO.ISFRETEFOB, ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR, ISIPIBALCAOSUSPENSO = row.PEDIDO.ISIPIBALCAOSUSPENSO, ISVENDAFRANQUIA = row.PEDIDO.TIPOMOVIMENTO.ISVENDAFRANQUIA, ISITINERANTE = row.PEDIDO.TIPOMOVIMENTO.ISITINERANTE, DESCSTATUSMOV = row.STATUSMOV.DESCRICAO, RELCANCELADO = row.STATUSMOV.RELCANCELADO, DESCSTATUSPROD = row.PEDSTATUSPROD.DESCRICAO, DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO, NOMEVENDEDOR = row.VENDEDOR.NOME, NOMETRANSPORTADORA = row.TRANSPORTADORA.NOMEFANTASIA, NOMEEMPRESA = row.EMPRESA.NOME }).ToList<CamadaDados.Modelos.SC_Pedido>();
            }
            catch (Exception exception1)
            {
                // Any failure, including one from the database while the list is built, goes out
                // through Excecao.lancarExcecao, and the result of that call is what gets thrown.
                throw Excecao.lancarExcecao(exception1, null);
            }
        }
    }
}
