using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {

        #region Cliente_Produto_Edicao
        /// <summary>
        /// Faz uma consulta entre as tabelas CLIENTE e CLIENTEPRODEDICAO e retorna o nome e o arquivo do cliente, como também a edicao e o produto que o código está relacionado
        /// </summary>
        /// <returns>Lista de SC_ClienteProdEdicaoControleBob</returns>
        public List<SC_ClienteProdEdicaoControleBob> getClienteProdEdicaoScriptControleBobByControleBobina()
        {
            try
            {
                // The client is matched by comparing its numeric IDCLIENTE, converted to text,
                // with the string IDCLIENTE stored on CLIENTEPRODEDICAO. If no client matches, the
                // subquery yields no ISREPOSICAOESTOQUE value, the comparison with true fails, and
                // the row is left out. Only rows for stock-replenishing clients, with subcategory
                // 8 and an active product and edition, pass. (Any em vez de FirstOrDefault: o
                // substituto SQLite não traduz o FirstOrDefault, que vira APPLY.)
                var listaClienteProdEdicaoEnt = from row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs
                                             where ConexaoEntity.uNIPRODEntities.CLIENTEs.Any(cli => cli.IDCLIENTE.ToString() == row.IDCLIENTE && cli.ISREPOSICAOESTOQUE == true)
                                             && row.PRODUTO.IDSUBCATEGORIA == 8
                                             && row.PRODUTO.ATIVO == true
                                             && row.EDICAO.ATIVO == true
                                             select row;
                // The query is not run here. It runs only when the helper calls ToList, so
                // database errors from this filter are raised inside the helper's try block, not
                // this one.
                return preencherClienteProdEdicaoScriptControleBob(listaClienteProdEdicaoEnt);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Faz uma consulta entre as tabelas CLIENTE e CLIENTEPRODEDICAO, e preenche o objeto a partir da consulta feita
        /// </summary>
        /// <returns>Lista de SC_ClienteProdEdicaoControleBob</returns>
        private List<SC_ClienteProdEdicaoControleBob> preencherClienteProdEdicaoScriptControleBob(IQueryable<CLIENTEPRODEDICAO> listaClienteProdEdicaoEnt)
        {
            try
            {
                // Each row is paired with its client by the same text comparison on IDCLIENTE used
                // in the caller. Grouping on names, codes and ids merges rows that share all seven
                // values, so the result holds each client/product/edition combination once.
                // (A left join: o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY.)
                var listaClienteProdEdicao = from row in listaClienteProdEdicaoEnt
                                             join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cli.IDCLIENTE.ToString() into clientes
                                             from cli in clientes.DefaultIfEmpty()
                                             select new
                                             {
                                                 CLIENTEPRODEDICAO = row,
                                                 CLIENTE = cli
                                             } into novo
                                             group novo by new
                                             {
                                                 NOMEFANTASIACLIENTE = novo.CLIENTE.NOMEFANTASIA,
                                                 IDARQUIVOCLIENTE = novo.CLIENTE.IDARQUIVO,
                                                 NOMEEDICAO = novo.CLIENTEPRODEDICAO.EDICAO.DESCRICAO,
                                                 NOMEFANTASIAPRODUTO = novo.CLIENTEPRODEDICAO.PRODUTO.NOMEFANTASIA,
                                                 CODIGOPROD = novo.CLIENTEPRODEDICAO.PRODUTO.CODIGOPROD,
                                                 IDPROD = novo.CLIENTEPRODEDICAO.IDPRD,
                                                 IDEDICAO = novo.CLIENTEPRODEDICAO.IDEDICAO
                                             } into grupo
                                             select new SC_ClienteProdEdicaoControleBob
                                             {
                                                 NOMEFANTASIACLIENTE = grupo.Key.NOMEFANTASIACLIENTE,
                                                 IDARQUIVOCLIENTE = grupo.Key.IDARQUIVOCLIENTE,
                                                 NOMEEDICAO = grupo.Key.NOMEEDICAO,
                                                 NOMEFANTASIAPRODUTO = grupo.Key.NOMEFANTASIAPRODUTO,
                                                 CODIGOPROD = grupo.Key.CODIGOPROD,
                                                 IDPROD = grupo.Key.IDPROD,
                                                 IDEDICAO = grupo.Key.IDEDICAO
                                             };
                // The whole query, including the caller's filter, is sent to the database and run
                // at this point.
                return listaClienteProdEdicao.ToList();
            }
            catch (Exception e)
            {
                // Errors here are rethrown through the inner-exception variant, unlike the caller,
                // which uses lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// Faz uma consulta na tabela CLIENTEPRODEDICAO e retorna uma entidade 
        /// </summary>
        /// <returns>CLIENTEPRODEDICAO</returns>
        private CLIENTEPRODEDICAO getEntityClienteProdEdicao(string idCliente, int idProd, int idEdicao)
        {
            try
            {
                // Returns null when no row has this client, product and edition. FirstOrDefault
                // also returns null when the table is empty.
                CLIENTEPRODEDICAO clienteProdEdicaoEnt = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.FirstOrDefault(row => row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao);
                return clienteProdEdicaoEnt;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Deleta um registro da tabela CLIENTEPRODEDICAO pelo id do CLIENTE, PROD e EDICAO
        /// </summary>
        /// <param name="idCliente"></param>
        /// <param name="idProd"></param>
        /// <param name="idEdicao"></param>
        public void deleteClienteProdEdicaoByIdClienteProdEdicao(string idCliente, int idProd, int idEdicao)
        {
            try
            {
                CLIENTEPRODEDICAO clienteProdEdicaoEnt = this.getEntityClienteProdEdicao(idCliente, idProd, idEdicao);

                // A missing record is not an error. The call then does nothing and nothing is
                // saved.
                if (clienteProdEdicaoEnt != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.CLIENTEPRODEDICAOs.Remove(clienteProdEdicaoEnt);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Inseri um registro na tabela de ClienteProdEdicao
        /// </summary>
        /// <param name="idCliente"></param>
        /// <param name="idProd"></param>
        /// <param name="idEdicao"></param>
        /// <param name="ultimaCompra"></param>
        /// <param name="precoUnitario"></param>
        /// <param name="multiploEspecial"></param>
        /// <param name="nomeEspecial"></param>
        /// <param name="prioridade"></param>
        /// <param name="codNoCliente"></param>
        public void insertClienteProdEdicao(string idCliente, int idProd, int idEdicao,
            DateTime ultimaCompra, decimal? precoUnitario, decimal? multiploEspecial,
            string nomeEspecial, byte? prioridade, string codNoCliente)
        {
            try
            {
                // All nine fields are set from the arguments. The nullable ones may be stored as
                // null.
                CLIENTEPRODEDICAO clienteProdEdicaoEnt = new CLIENTEPRODEDICAO();
                clienteProdEdicaoEnt.IDCLIENTE = idCliente;
                clienteProdEdicaoEnt.IDPRD = idProd;
                clienteProdEdicaoEnt.IDEDICAO = idEdicao;
                clienteProdEdicaoEnt.ULTIMACOMPRA = ultimaCompra;
                clienteProdEdicaoEnt.PRECOUNITARIO = precoUnitario;
                clienteProdEdicaoEnt.MULTIPLOESPECIAL = multiploEspecial;
                clienteProdEdicaoEnt.NOMEESPECIAL = nomeEspecial;
                clienteProdEdicaoEnt.PRIORIDADE = prioridade;
                clienteProdEdicaoEnt.CODNOCLIENTE = codNoCliente;
                // The record is added and saved at once. Any failure from SaveChanges, such as a
                // key that already exists, is rethrown through the inner-exception variant.
                ConexaoEntity.uNIPRODEntitiesModificacao.CLIENTEPRODEDICAOs.Add(clienteProdEdicaoEnt);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Atualiza o campo ultimacompra 
        /// </summary>
        /// <param name="idCliente"></param>
        /// <param name="idProd"></param>
        /// <param name="idEdicao"></param>
        /// <param name="dataUltimaCompra"></param>
        public void updateClienteProdEdicaoByUltimaCompra(string idCliente, int idProd, int idEdicao, DateTime dataUltimaCompra)
        {
            // This method has no try block, so errors reach the caller without being wrapped by
            // Excecao.
            CLIENTEPRODEDICAO clienteProdEdicaoEnt = getEntityClienteProdEdicao(idCliente, idProd, idEdicao);

            // Nothing is saved when no record matches.
            if (clienteProdEdicaoEnt != null)
            {
                clienteProdEdicaoEnt.ULTIMACOMPRA = dataUltimaCompra;
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
        }

        /// <summary>
        /// Overwrites all four special fields together. A null argument clears that field, because
        /// nothing is skipped.
        /// </summary>
        public void updateClienteProdEdicaoByDadosEspecial(string idCliente, int idProd, int idEdicao,
            decimal? multiploEspecial, string nomeEspecial, byte? prioridade, string codNoCliente)
        {
            try
            {
                var listaClienteProdEdicaoEnt = from row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs
                                                where row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao
                                                select row;
                if (listaClienteProdEdicaoEnt != null)
                {
                    // Enumerating runs the query. When no rows match the key, the loop does
                    // nothing and SaveChanges has no changes to send.
                    foreach (CLIENTEPRODEDICAO item in listaClienteProdEdicaoEnt)
                    {
                        item.MULTIPLOESPECIAL = multiploEspecial;
                        item.NOMEESPECIAL = nomeEspecial;
                        item.PRIORIDADE = prioridade;
                        item.CODNOCLIENTE = codNoCliente;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets only MULTIPLOESPECIAL. A null value clears it.
        /// </summary>
        public void updateClienteProdEdicaoByMultiploEspecial(string idCliente, int idProd, int idEdicao, decimal? multiploEspecial)
        {
            try
            {
                var listaClienteProdEdicaoEnt = from row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs
                                                where row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao
                                                select row;
                if (listaClienteProdEdicaoEnt != null)
                {
                    // Every row matching the client, product and edition key is updated. No rows
                    // means no change.
                    foreach (CLIENTEPRODEDICAO item in listaClienteProdEdicaoEnt)
                    {
                        item.MULTIPLOESPECIAL = multiploEspecial;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// Sets only NOMEESPECIAL. A null value clears it.
        /// </summary>
        public void updateClienteProdEdicaoByNomeEspecial(string idCliente, int idProd, int idEdicao, string nomeEspecial)
        {
            try
            {
                var listaClienteProdEdicaoEnt = from row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs
                                                where row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao
                                                select row;
                if (listaClienteProdEdicaoEnt != null)
                {
                    // Every row matching the key is updated. No rows means no change.
                    foreach (CLIENTEPRODEDICAO item in listaClienteProdEdicaoEnt)
                    {
                        item.NOMEESPECIAL = nomeEspecial;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets only PRIORIDADE. A null value clears it.
        /// </summary>
        public void updateClienteProdEdicaoByPrioridade(string idCliente, int idProd, int idEdicao, byte? prioridade)
        {
            try
            {
                var listaClienteProdEdicaoEnt = from row in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs
                                                where row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao
                                                select row;
                if (listaClienteProdEdicaoEnt != null)
                {
                    // Every row matching the key is updated. No rows means no change.
                    foreach (CLIENTEPRODEDICAO item in listaClienteProdEdicaoEnt)
                    {
                        item.PRIORIDADE = prioridade;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion
    }
}
