using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    /// <summary>
    /// Essa classe faz os processos relacionados ao estoque.
    /// </summary>
    partial class DAOEstoque
    {
        #region .: Métodos :.
        #region .: Listar Conferências de Estoque :.
        /// <summary>
        /// Metodo que lista os produtos do estoque de um determinado local do estoque que estão na tabela de conferência de estoque para o processo de script.
        /// </summary>
        /// <param name="idLocalEstoque">Id do local do estoque que será pesquisado</param>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByInsumo(int idLocalEstoque)
        {
            try
            {
                // Only confirmed movements (CONFIRMADO at least 1) count; sale movements (EFEITO
                // "V") are left out.
                var listaEntityEstoque = ConexaoEntity.uNIPRODEntities.vwESTOQUE.Where(row => row.EFEITO != "V" && row.CONFIRMADO >= 1 && row.LOCALESTOQUE == idLocalEstoque);

                List<SC_EstoqueConferencia> listaRetorno = preencherEstoqueConferenciaByEstoque(listaEntityEstoque);

                // Negative location ids skip the product-only additions and return only stock
                // rows.
                if (idLocalEstoque >= 0)
                {
                    // Products already having a stock row at this location are excluded, so each
                    // product appears at most once in the result; the Count is translated into the
                    // same SQL query against the filtered stock view.
                    var listaEntityProduto = ConexaoEntity.uNIPRODEntities.PRODUTOes.Where(row => (row.ATIVO == true && row.IDLOCALESTOQUE == idLocalEstoque) && (row.COMPRAVENDA == 0 || row.COMPRAVENDA == 2) && listaEntityEstoque.Count(estoque => estoque.IDPROD == row.IDPROD) == 0);
                    listaRetorno.AddRange(preencherEstoqueConferenciaByProduto(listaEntityProduto, idLocalEstoque));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                // Every failure is rethrown through Excecao.lancarExcecao, so callers see that
                // exception instead of the original.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        #endregion
        #endregion
    }
}
