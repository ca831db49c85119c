/*
 * Builds stock summaries from the vwESTOQUE view for the partial DAOEstoque class. Each public
 * method composes a filtered IQueryable over the view that has not yet run and hands it to a
 * helper. The shared helper groups rows by client, edition and product, sums the quantity columns
 * and executes the query. getEstoquePrensaByPendentesPrensa passes its query to
 * preencherEstoquePrensa and returns SC_EstoquePrensa items instead. Each method passes any
 * exception to Excecao.lancarExcecaoInnerException and throws what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Turns the filtered view rows into one SC_EstoquePersonalizado per distinct key,
        /// composing the caller's filters and this grouping into a single query.
        /// </summary>
        private List<SC_EstoquePersonalizado> preencherEstoquePersonalizado(IQueryable<vwESTOQUE> listaEntity)
        {
            try
            {

                // The query runs only at ToList, inside this try, so data access errors are raised
                // here and not in the callers. The SALDO filter applies after grouping, to the
                // summed balance: two rows of one key with SALDOATUAL 5 and -5 sum to 0, and that
                // group is dropped.
                return 
                (
                    from row in listaEntity
                    group row 
                    by new 
                    { 
                        // All eight fields form the key, so rows that differ in any one of them,
                        // such as ISREPOSICAOESTOQUE, yield separate result lines.
                        NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE, 
                        ISREPOSICAOESTOQUE = row.ISREPOSICAOESTOQUE, 
                        IDEDICAO = row.IDEDICAO, 
                        IDARQUIVOEDICAO = row.IDARQUIVOEDICAO,
                        NOMEEDICAO = row.NOMEEDICAO,
                        IDPROD = row.IDPROD,
                        NOMEFANTASIAPRODUTO = row.NOMEFANTASIAPRODUTO,
                        CODIGOPROD = row.CODIGOPROD 
                    } 

                    into grupo 

                    select new SC_EstoquePersonalizado()
                    {
                        NOMEFANTASIACLIENTE = grupo.Key.NOMEFANTASIACLIENTE,
                        ISREPOSICAOESTOQUE = grupo.Key.ISREPOSICAOESTOQUE,
                        IDEDICAO = grupo.Key.IDEDICAO,
                        IDARQUIVOEDICAO = grupo.Key.IDARQUIVOEDICAO,
                        NOMEEDICAO = grupo.Key.NOMEEDICAO,
                        IDPROD = grupo.Key.IDPROD,
                        NOMEFANTASIAPRODUTO = grupo.Key.NOMEFANTASIAPRODUTO,
                        CODIGOPROD = grupo.Key.CODIGOPROD,
                        INICIAL = grupo.Sum(row => row.SALDOINICIAL),
                        ENTRADAS = grupo.Sum(row => row.ENTRADAS),
                        SAIDAS = grupo.Sum(row => row.SAIDAS),
                        PEDIDO = grupo.Sum(row => row.PEDIDO),
                        SALDO = grupo.Sum(row => row.SALDOATUAL),
                        DISPONVEL = grupo.Sum(row => row.DISPONVEL)
                    }
    
                ).Where(row => row.SALDO != 0).ToList();
  
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_EstoquePersonalizado> getEstoquePersonalizadoByIdVen(int idVen)
        {
            try
            {
                // An idVen of -1 turns off the IDVEN filter, keeping matching rows for every
                // IDVEN; any other value keeps only rows with an equal IDVEN.
                IQueryable<vwESTOQUE> listaEntity = from row in ConexaoEntity.uNIPRODEntities.vwESTOQUE
                                                    where row.EFEITO != "V" && row.CONFIRMADO >= 1
                                                          && row.ISBALCAOPROD == false
                                                          && (idVen == -1 || row.IDVEN == idVen)
                                                          && row.LOCALESTOQUE == 3
                                                    select row;

                return preencherEstoquePersonalizado(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_EstoquePersonalizado> getEstoquePersonalizadoByIdVenIsReposicao(int idVen, bool isReposicao)
        {
            try
            {
                // Same filters as getEstoquePersonalizadoByIdVen plus an exact ISREPOSICAOESTOQUE
                // match, so each product line comes from only one of the two reposição values.
                IQueryable<vwESTOQUE> listaEntity = from row in ConexaoEntity.uNIPRODEntities.vwESTOQUE
                                                    where row.EFEITO != "V" && row.CONFIRMADO >= 1
                                                          && row.ISBALCAOPROD == false
                                                          && (idVen == -1 || row.IDVEN == idVen)
                                                          && row.ISREPOSICAOESTOQUE == isReposicao
                                                          && row.LOCALESTOQUE == 3
                                                    select row;

                return preencherEstoquePersonalizado(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_EstoquePrensa> getEstoquePrensaByPendentesPrensa()
        {
            try
            {
                // Unlike the other queries, this one keeps only rows whose EFEITO is "M" and
                // applies no CONFIRMADO, ISBALCAOPROD or IDVEN filter.
                IQueryable<vwESTOQUE> listaEntity = from row in ConexaoEntity.uNIPRODEntities.vwESTOQUE
                                                    where row.EFEITO == "M" && row.LOCALESTOQUE == 3
                                                    select row;

                return preencherEstoquePrensa(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

    }
}
