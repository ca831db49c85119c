using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Returns an empty list when no reel passes the filters.
        /// </summary>
        private List<SC_EstoqueBobinaControle> preencherEstoqueBobinaControleScript(IQueryable<ZZESTOQUEACABADOBOBINAS> listaBobina)
        {
            try
            {
                // The whole chain stays an IQueryable until ToList, so Entity Framework runs it as
                // one SQL query. Null navigations in the projections become NULL columns there
                // instead of exceptions. IDEDICAO is compared through ToString because CLICHE
                // holds the edition id as text.
                var score = listaBobina
                    .Select(row => new
                    {
                        ESTOQUEBOBINA = row,
                        EDICAO = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(edi => edi.IDEDICAO.ToString() == row.CLICHE),
                        PRODUTO = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(prod => prod.IDPROD == row.IDPRD),
                        RESERVABOBINAVIEW = ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1.FirstOrDefault(res => res.IDPRD == row.IDPRD
                                    && res.IDEDICAO.ToString() == row.CLICHE
                                    && res.IDBOB == row.IDBOB)
                    })
                    .Where(row => ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                            .Count(movTempos => movTempos.IDMOV == row.RESERVABOBINAVIEW.IDMOV
                            && movTempos.CONFIRMAENTREGA != 9
                            && movTempos.CONFIRMAENTREGA > 1) == 0)
                    .Select(row => new
                    {
                        ESTOQUEBOBINA = row.ESTOQUEBOBINA,
                        RESERVABOBINAVIEW = row.RESERVABOBINAVIEW,
                        EDICAO = row.EDICAO,
                        PRODUTO = row.PRODUTO,
                        CLIENTE = ConexaoEntity.uNIPRODEntities.CLIENTEs.FirstOrDefault(cli => cli.IDCLIENTE == row.EDICAO.CODARQUIVO),
                        ORCAMENTO = ConexaoEntity.uNIPRODEntities.ORCAMENTO.FirstOrDefault(orc => orc.IDORC == row.RESERVABOBINAVIEW.IDMOV),
                        PEDIDO = ConexaoEntity.uNIPRODEntities.PEDIDOes.FirstOrDefault(ped => ped.IDPED == row.RESERVABOBINAVIEW.IDMOV),
                        NOTA = ConexaoEntity.uNIPRODEntities.NOTA.FirstOrDefault(nota => nota.IDNOTA == row.RESERVABOBINAVIEW.IDMOV),
                        REGISTROBLOQUEADO = ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.FirstOrDefault(bloqueio => bloqueio.IDORIGEM == row.ESTOQUEBOBINA.IDBOBSEQ && bloqueio.DESCORIGEM == "IDBOB"),
                        RESERVADEBOBINATABELA = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.FirstOrDefault(reserva => reserva.IDPROD == row.ESTOQUEBOBINA.IDPRD
                                            && reserva.IDEDICAO.ToString() == row.ESTOQUEBOBINA.CLICHE
                                            && reserva.IDBOB == row.ESTOQUEBOBINA.IDBOB
                                            && reserva.IDMOV == row.RESERVABOBINAVIEW.IDMOV)
                    })
                    .Where(row => row.ORCAMENTO != null && row.ORCAMENTO.CODSTATUSMOV == "A"
                        || row.PEDIDO != null && row.PEDIDO.CODSTATUSMOV == "A"
                        || row.RESERVABOBINAVIEW == null
                        || row.NOTA != null)
                   .Select(row => new SC_EstoqueBobinaControle
                   {
                       MOVIMENTO = row.RESERVADEBOBINATABELA.MOVIMENTO != null ? row.RESERVADEBOBINATABELA.MOVIMENTO : row.REGISTROBLOQUEADO.CODUSUARIO,
                       IDMOVRESERVA = row.RESERVABOBINAVIEW.IDMOV,
                       NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                       NOMEEDICAO = row.EDICAO.DESCRICAO,
                       IDARQUIVOEDICAO = row.EDICAO.CODARQUIVO,
                       NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                       ISBALCAO = row.PRODUTO.PRODCLASSE.ISBALCAO,
                       IDBOBSEQ = row.ESTOQUEBOBINA.IDBOBSEQ,
                       IDPROD = row.PRODUTO.IDPROD,
                       IDEDICAO = row.EDICAO.IDEDICAO,
                       IDBOB = row.ESTOQUEBOBINA.IDBOB,
                       PESO = row.ESTOQUEBOBINA.PESO
                   })
                   .ToList();
                return score;
            }
            catch (Exception ex)
            {
                // Every failure, including query translation errors, is rethrown through Excecao
                // so callers see one exception path.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
    }
}
