/*
 * Reads stock data through Entity Framework contexts from ConexaoEntity and maps each entity row
 * onto the program's own BD_ and SC_ models. The public lookups build a query, run it, and pass
 * the rows to private getEstoque*ByPK mappers, which turn each row into a model object and return
 * null when no row is given. scalarEstoqueDisponivel is the one method that computes a value in
 * the query instead of copying columns. Errors are either wrapped in a new Exception with a
 * Portuguese prefix and the original as inner exception, or passed to Excecao and the result
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        #region [ ESTOQUEDISPONIVEL ]

        /// <summary>
        /// Maps one ESTOQUEDISPONIVEL_V2 row to BD_EstoqueDisponivel and returns null when the row
        /// is null, so callers get null for "not found". Null quantities become 0 through
        /// GetValueOrDefault.
        /// </summary>
        private BD_EstoqueDisponivel getEstoqueDisponivelByPK(ESTOQUEDISPONIVEL_V2 estoqueDispEntity)
        {
            try
            {
                BD_EstoqueDisponivel BD_EstoqueDisponivel = null;
                if (estoqueDispEntity != null) {
                    BD_EstoqueDisponivel = new BD_EstoqueDisponivel
                    {
                        IDPROD = estoqueDispEntity.IDPROD,
                        IDEDICAO = estoqueDispEntity.IDEDICAO,
                        QUANTPEDIDO = estoqueDispEntity.PEDIDO.GetValueOrDefault(),
                        QUANTAEMBARCAR = estoqueDispEntity.AEMBARCAR.GetValueOrDefault(),
                        QUANTDISPONIVEL = estoqueDispEntity.DISPONIVEL.GetValueOrDefault(),
                        QUANTDISPONIVELREAL = estoqueDispEntity.DISPONIVELREAL.GetValueOrDefault()
                    };
                }
                return BD_EstoqueDisponivel;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher EstoqueDisponivel (DAOEstoque): " + e.Message, e);
            }
        }

        /// <summary>
        /// The query runs at FirstOrDefault, so database errors are raised inside the try and
        /// wrapped with the method's message prefix.
        /// </summary>
        public BD_EstoqueDisponivel getEstoqueDisponivelByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // This uses a fresh context from criarInstanciaUNIPRODEntities, while the
                // ZNTEstoque lookups use the shared uNIPRODEntities. Only the first matching row
                // is returned, with no ordering.
                var estoqueDispEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().ESTOQUEDISPONIVEL_V2.FirstOrDefault(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao);
                return getEstoqueDisponivelByPK(estoqueDispEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro no EstoqueDiponivel (DAOEstoque): " + e.Message, e);
            }
        }

        #endregion [ ESTOQUEDISPONIVEL ]

        /// <summary>
        /// Sums the available balance for a product and edition over ZNTEstoque, leaving out rows
        /// whose EFEITO is "V" or "M", and never returns a negative value.
        /// </summary>
        public decimal scalarEstoqueDisponivel(int idProd, int idEdicao)
        {
            decimal retorno;
            try
            {
                // The edition is matched as text against CLICHE. A row's PEDIDO is subtracted only
                // when EFEITO is "P" and CONFIRMADO is 1, and otherwise counts as 0. Example:
                // ENTRADAS 10, SALDO 5, SAIDAS 3 and a confirmed pedido of 4 give 10 + 5 - 3 - 4 =
                // 8.
                var estoque = ConexaoEntity.uNIPRODEntities.ZNTEstoque.Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.EFEITO != "V" && row.EFEITO != "M").Select(row => new
                {
                    ENTRADA = row.ENTRADAS,
                    SAIDA = row.SAIDAS,
                    SALDO = row.SALDO,
                    PEDIDO = row.EFEITO == "P" ? row.CONFIRMADO == 1 ? row.PEDIDO : 0 : 0
                }).Sum(row => (row.ENTRADA + row.SALDO) - row.SAIDA - row.PEDIDO);

                // A negative total is clamped to 0, and a null sum also becomes 0 through
                // GetValueOrDefault.
                retorno = (estoque < 0 ? 0 : estoque).GetValueOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
            return retorno;
        }

        #region [ ESTOQUE ]

        /// <summary>
        /// Maps one ZNTEstoque row to BD_Estoque and returns null for a null row. CLICHE holds the
        /// edition as text and is turned into IDEDICAO.
        /// </summary>
        private BD_Estoque getEstoqueByPK(ZNTEstoque estoqueEntity)
        {
            try
            {
                BD_Estoque BD_Estoque = null;
                if (estoqueEntity != null) {
                    // An empty or null CLICHE gives edition 0. Text that Convert.ToInt32 cannot
                    // parse throws, and the catch below wraps it.
                    int edicao =! string.IsNullOrEmpty(estoqueEntity.CLICHE) ? Convert.ToInt32(estoqueEntity.CLICHE) : 0;
                    BD_Estoque = new BD_Estoque
                    {
                        IDLANESTOQUE = estoqueEntity.IDLANESTOQUE,
                        IDMOV = estoqueEntity.IDMOV,
                        NSEQITMMOV = estoqueEntity.NSEQITMMOV,
                        IDPRD = estoqueEntity.IDPRD.GetValueOrDefault(),
                        IDEDICAO = edicao,
                        ENTRADAS = estoqueEntity.ENTRADAS,
                        SAIDAS = estoqueEntity.SAIDAS,
                        SALDO = estoqueEntity.SALDO,
                        PEDIDO = estoqueEntity.PEDIDO,
                        DATAAPURACAO = estoqueEntity.DATAAPURACAO,
                        CONFIRMADO = estoqueEntity.CONFIRMADO,
                        EFEITO = estoqueEntity.EFEITO,
                        LOCALESTOQUE = estoqueEntity.ESTOQUE
                    };
                }
                return BD_Estoque;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher Estoque (DAOEstoque): " + e.Message, e);
            }
        }

        /// <summary>
        /// Enumerating the IQueryable runs the query. Each row is mapped in the order the database
        /// returns it, and no rows give an empty list rather than null.
        /// </summary>
        private List<BD_Estoque> getEstoqueByPK(IQueryable<ZNTEstoque> listaEstoqueEntity)
        {
            try
            {
                List<BD_Estoque> lista = new List<BD_Estoque>();
                foreach (var estoqueEntity in listaEstoqueEntity) {
                    lista.Add(getEstoqueByPK(estoqueEntity));
                }
                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_Estoque> getEstoqueByIdmov(int idmov)
        {
            try
            {
                // Uses the shared uNIPRODEntities context. The query is not run here but inside
                // the mapper's foreach.
                var query = ConexaoEntity.uNIPRODEntities.ZNTEstoque.Where(row => row.IDMOV == idmov);
                return getEstoqueByPK(query);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// Returns the first row that matches the product and edition text, with no ordering, or
        /// null when there is none.
        /// </summary>
        public BD_Estoque getEstoqueByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                var estoqueEntity = ConexaoEntity.uNIPRODEntities.ZNTEstoque.FirstOrDefault(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString());
                return getEstoqueByPK(estoqueEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro no Estoque (DAOEstoque): " + e.Message, e);
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one filters on the IDEDICAO column rather than on CLICHE,
        /// and it also requires an exact EFEITO match.
        /// </summary>
        public List<BD_Estoque> getEstoqueByProdEdicaoEfeito(int idProd, int idEdicao, string efeito)
        {
            try
            {
                // Builds the list itself instead of calling the list mapper, so errors here go
                // straight to Excecao.lancarExcecao.
                List<BD_Estoque> lista = new List<BD_Estoque>();
                var query = ConexaoEntity.uNIPRODEntities.ZNTEstoque.Where(row => row.IDPRD == idProd && row.IDEDICAO == idEdicao && row.EFEITO == efeito);
                foreach (var estoqueEntity in query) {
                    lista.Add(getEstoqueByPK(estoqueEntity));
                }
                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        #endregion [ ESTOQUE ]

        /// <summary>
        /// Returns every row of the vwESTOQUEBALCAO view as SC_EstoqueBalcao, with PRODUTO, EDICAO
        /// and CLASSE renamed to NOMEFANTASIAPRODUTO, NOMEEDICAO and DESCCLASSE.
        /// </summary>
        public List<SC_EstoqueBalcao> getEstoqueBalcaoByTodos()
        {
            try
            {
                // Projects inside the query on a fresh context, so only the listed columns are
                // read.
                var query = ConexaoEntity.criarInstanciaUNIPRODEntities().vwESTOQUEBALCAO.Select(row => new SC_EstoqueBalcao
                {
                    AGRUPADOR = row.AGRUPADOR,
                    ORDENACAOEDICAO = row.ORDENACAOEDICAO,
                    ORDENACAOIDCLASSE = row.ORDENACAOIDCLASSE,
                    IDPROD = row.IDPROD,
                    IDPRODCOV = row.IDPRODCOV,
                    NOMEFANTASIAPRODUTO = row.PRODUTO,
                    IDCLASSE = row.IDCLASSE,
                    IDPAPEL = row.IDPAPEL,
                    IDPAPELGRAMATURA = row.IDPAPELGRAMATURA,
                    LARGURA = row.LARGURA,
                    ALTURA = row.ALTURA,
                    ATIVO = row.ATIVO,
                    IDCATEGORIA = row.IDCATEGORIA,
                    IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                    MULTIPLO = row.MULTIPLO,
                    PESOLIQUIDO = row.PESOLIQUIDO,
                    CODFORMAFISCAL = row.CODFORMAFISCAL,
                    CODUND = row.CODUND,
                    IDEDICAO = row.IDEDICAO,
                    NOMEEDICAO = row.EDICAO,
                    DESCCLASSE = row.CLASSE,
                    DESCPAPEL = row.DESCPAPEL,
                    ESTOQUEMINIMO = row.ESTOQUEMINIMO,
                    FABRICA = row.FABRICA,
                    EXPEDICAO = row.EXPEDICAO,
                    IMPLANTADO = row.IMPLANTADO,
                    SALDO = row.SALDO,
                    AEMBARCAR = row.AEMBARCAR,
                    PEDIDO = row.PEDIDO,
                    DISPONIVEL = row.DISPONIVEL
                });
                // The query runs only at ToList, which keeps database errors inside this try
                // block.
                return query.ToList();
            }
            catch (Exception e)
            {
                // Errors here go to lancarExcecaoInnerException, not lancarExcecao as in the other
                // methods.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
