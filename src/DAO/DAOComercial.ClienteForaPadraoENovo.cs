using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Metodo que preenche o objeto SC_ClienteForaPadrao referente ao relatorio SC_ClienteForaPadrao
        /// </summary>
        /// <param name="listaCliente"></param>
        /// <param name="uNIPRODEntities"></param>
        /// <returns>Lista contendo os objetos SC_ClienteForaPadrao com as informações obtidas na View VW_CLIENTEPADRAOCOMPRA</returns>
        private List<SC_ClienteForaPadrao> PreencherClienteScriptForaPadrao(IQueryable<VW_CLIENTEPADRAOCOMPRA> listaCliente, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // The whole query is translated to SQL and runs once at ToList; the client is a
                // left join (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY) and the VISITA Max a subquery, not separate round trips.
                var query =
                    from view in listaCliente
                    join m in uNIPRODEntities.CLIENTEs on view.IDCLIENTE equals m.IDCLIENTE into clientes
                    from m in clientes.DefaultIfEmpty()
                    select new {view, cliente = m}
                    into telav
                    select new SC_ClienteForaPadrao()
                    {
                        IDCLIENTE = telav.view.IDCLIENTE,
                        NOMEFANTASIACLIENTE = telav.cliente.NOMEFANTASIA,
                        IDVEN = telav.view.IDVEN,
                        NOMEVENDEDOR = telav.view.NOMEVENDEDOR,
                        DATAPRIMEIROPEDIDO = telav.view.DATAPRIMEIROPEDIDO,
                        DATAULTIMOPEDIDO = telav.view.DATAULTIMOPEDIDO,
                        TEMPODIAS = telav.view.TEMPODIAS,
                        QUANTIDADEPEDIDOS = telav.view.QUANTIDADEPEDIDOS,
                        VALORTOTALPEDIDOS = telav.view.VALORPEDIDOESPERADO,
                        DATAULTIMAVISITA = telav.cliente.VISITA.Max( visita => visita.DATA),
                        PERCENTUALTOLERANCIA = 75m,
                        PADRAOCOMPRA = telav.view.PADRAOCOMPRA,
                        DATAPROXIMOESPERADO = telav.view.DATAPROXIMOESPERADO,
                        DATAPROXIMOTOLERANCIA = telav.view.DATAPROXIMOTOLERANCIA,
                    };
                // Execution happens here; database errors surface at this call, not when the query
                // is built.
                return query.ToList<SC_ClienteForaPadrao>();
            }
            catch (Exception e)
            {
                // Errors from query execution are rethrown through the inner-exception helper; the
                // public callers wrap them again with lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Metodo responsavel por retornar a lista de clientes que estão fora do padrão de compra para montar o relatorio SC_ClienteForaPadrao
        /// </summary>
        /// <param name="dataInicio"></param>
        /// <param name="dataFim"></param>
        /// <param name="idVen"></param>
        /// <returns>Lista de objetos SC_ClienteForaPadrao com as informações obtidas na View VW_CLIENTEPADRAOCOMPRA</returns>
        public List<SC_ClienteForaPadrao> GetClienteScriptForaPadraoByView( DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                // The context is passed on to the filler method, which needs it for the client
                // join; it is not disposed here.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                IQueryable<VW_CLIENTEPADRAOCOMPRA> listaCliente =
                     from cliente in uNIPRODEntities.VW_CLIENTEPADRAOCOMPRA
                     where cliente.ATIVO == true && cliente.DATAPROXIMOTOLERANCIA >= dataInicio && cliente.DATAPROXIMOTOLERANCIA <= dataFim && (idVen == -1 || cliente.IDVEN == idVen )
                     select cliente;

                // listaCliente is still unexecuted; filtering and projection run as one SQL
                // statement inside the filler.
                return PreencherClienteScriptForaPadrao(listaCliente, uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        ///  Metodo responsavel por preencher os objetos de SC_ClienteNovo com as informacoes obtidas ao executar a consulta sobre a view vw_ClienteNovo
        /// </summary>
        /// <param name="listaClienteNovo"></param>
        /// <param name="uNIPRODEntities"></param>
        /// <returns>Lista de objetos de SC_ClienteNovo com as informacoes obtidas da view vw_clientenovo </returns>
        public List<SC_ClienteNovo> PreencherClienteScriptNovo(IQueryable<VW_CLIENTENOVO> listaClienteNovo, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // uNIPRODEntities is not used in this projection; the query runs at ToList.
                return listaClienteNovo.Select(cliente => new SC_ClienteNovo()
                {
                    IDCLIENTE = cliente.IDCLIENTE,
                    NOMECLIENTE = cliente.NOMECLIENTE,
                    CNPJCPF = cliente.CNPJCPF,
                    DATACADASTROCLIENTE = cliente.DATACADASTROCLIENTE,
                    ATIVO = cliente.ATIVO,
                    DATAPRIMEIROPEDIDO = cliente.DATAPRIMEIROPEDIDO,
                    VALORLIQUIDO = cliente.VALORLIQUIDO,
                    VOLUME = cliente.VOLUME,
                    IDVEN = cliente.IDVEN,
                    NOMEVENDEDOR = cliente.NOMEVENDEDOR


                }).ToList<SC_ClienteNovo>();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }


        /// <summary>
        /// Metodo responsavel por executar consulta na view vw_ClienteNovo e cosumir os dados para preencher a o objeto SC_CLienteNovo que será usador para montar o relatorio ClienteNovo
        /// </summary>
        /// <param name="dataInicio"></param>
        /// <param name="dataFim"></param>
        /// <param name="idVen"></param>
        /// <returns>Uma lista de objetos SC_ClienteNovo preenchidos com as informacoes obtidas na view vw_ClienteNovo</returns>
        public List<SC_ClienteNovo> GetClienteScriptNovoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                IQueryable<VW_CLIENTENOVO> listaClienteNovo =
                     from clienteNovo in uNIPRODEntities.VW_CLIENTENOVO
                     where clienteNovo.DATAPRIMEIROPEDIDO >= dataInicio && clienteNovo.DATAPRIMEIROPEDIDO <= dataFim && (clienteNovo.IDVEN == idVen || idVen == -1)
                     select clienteNovo;
                return PreencherClienteScriptNovo(listaClienteNovo, uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
