/*
 * Builds the stock check list of one stock location, for counter products or for customized ones.
 * Both public methods delegate to one private method, which turns the confirmed, non-sale rows of
 * the vwESTOQUE view into check entries. It then appends zero-balance entries for items with no
 * such row at that location: active counter products, or active customer product editions.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        #region .: Listar Conferências de Estoque :.
        /// <summary>
        /// Conferência do estoque de balcão (isBalcao) ou personalizado de um local: as linhas de
        /// estoque confirmadas que não são venda, mais, sem saldo, os produtos de balcão ou as
        /// edições de cliente que ainda não têm linha de estoque no local.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByIsBalcaoLocalEstoque(bool isBalcao, int idLocalEstoque)
        {
            try
            {
                // Passes false, so every customer's editions are listed, not only the restocking
                // ones.
                return listarEstoqueConferenciaByIsBalcaoLocalEstoque(isBalcao, idLocalEstoque, false);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// A mesma conferência; com isApenasReposicao, só os clientes de reposição de estoque.
        /// </summary>
        public List<SC_EstoqueConferencia> getEstoqueConferenciaScriptByIsBalcaoLocalEstoqueReposicao(bool isBalcao, int idLocalEstoque, bool isApenasReposicao)
        {
            try
            {
                return listarEstoqueConferenciaByIsBalcaoLocalEstoque(isBalcao, idLocalEstoque, isApenasReposicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Returns the existing stock rows first and the missing items after them; an item that
        /// already has a filtered stock row is not added again.
        /// </summary>
        private List<SC_EstoqueConferencia> listarEstoqueConferenciaByIsBalcaoLocalEstoque(bool isBalcao, int idLocalEstoque, bool isApenasReposicao)
        {
            UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

            // Kept as an unexecuted query so it can be reused inside the subqueries below.
            // Comparing ISBALCAOPROD == true with isBalcao puts a null flag on the non-counter
            // side, and with isApenasReposicao false the restocking test drops out.
            var listaEntityEstoque = uNIPRODEntities.vwESTOQUE.Where(row => row.EFEITO != "V" && row.CONFIRMADO >= 1 && row.LOCALESTOQUE == idLocalEstoque
                && (row.ISBALCAOPROD == true) == isBalcao
                && (!isApenasReposicao || row.ISREPOSICAOESTOQUE == true));

            List<SC_EstoqueConferencia> listaRetorno = preencherEstoqueConferenciaByEstoque(listaEntityEstoque);

            if (isBalcao)
            {
                // A product counts as missing when no filtered stock row has its IDPROD, whatever
                // the edition.
                var listaEntityProduto = uNIPRODEntities.PRODUTOes.Where(row => row.ATIVO == true && row.PRODCLASSE.ISBALCAO == true
                    && listaEntityEstoque.Count(estoque => estoque.IDPROD == row.IDPROD) == 0);
                listaRetorno.AddRange(preencherEstoqueConferenciaByProduto(listaEntityProduto, idLocalEstoque));
            }
            else
            {
                // An edition is missing only when no stock row matches both product and edition; a
                // class with null ISBALCAO counts as non-counter, and the client id is compared as
                // text against the edition's IDCLIENTE.
                var listaEntityEdicao = uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.PRODUTO.ATIVO == true && row.PRODUTO.PRODCLASSE.ISBALCAO != true
                    && row.EDICAO.ATIVO == true
                    && (!isApenasReposicao || uNIPRODEntities.CLIENTEs.Any(cliente => cliente.IDCLIENTE.ToString() == row.IDCLIENTE && cliente.ISREPOSICAOESTOQUE == true))
                    && listaEntityEstoque.Count(estoque => estoque.IDPROD == row.IDPRD && estoque.IDEDICAO == row.IDEDICAO) == 0);
                listaRetorno.AddRange(preencherEstoqueConferenciaByClienteProdutoEdicao(listaEntityEdicao, idLocalEstoque));
            }

            return listaRetorno;
        }
        #endregion
    }
}
