/*
 * Reads and writes special price rows (TABELAPRECOESPECIAL), keyed by product id and a client code
 * stored as text, and looks up one price region by id. Most reads go through the shared
 * ConexaoEntity.uNIPRODEntities context. The all-rows app listing instead builds its own context.
 * Every insert, update and delete saves through ConexaoEntity.uNIPRODEntitiesModificacao. The
 * script readers build an unexecuted IQueryable and hand it to a private fill helper, which
 * left-joins the product (and, for the app variant, the client), projects into script models and
 * runs the query with ToList. Read errors are rethrown through Excecao.lancarExcecao, write errors
 * through lancarExcecaoInnerException, and region errors are wrapped in a new Exception.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public BD_PrecoEspecial getPrecoEspecialByIdClienteProduto(int idProd, int idCliente)
        {
            try
            {
                // CODCFO is text, so the client id is compared in its int string form: client 42
                // matches only CODCFO "42". There is no ordering, so if several rows match, the
                // first one the database returns is used.
                TABELAPRECOESPECIAL precoEspecialEntity = (from row in ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                           where row.IDPRD == idProd && row.CODCFO == idCliente.ToString()
                                                           select row).FirstOrDefault();
                // When no row matches, precoEspecialEntity is null and is passed on to
                // getPrecoEspecialByPK as it is.
                return getPrecoEspecialByPK(precoEspecialEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_PrecoEspecial> getPrecoEspacialBySubCatPapelGramaturaClasse(int idSubCategoria, int idPapelGramatura, int idClasse)
        {
            try
            {
                List<BD_PrecoEspecial> listaPrecoEspecialModelo = new List<BD_PrecoEspecial>();
                // The product is looked up per row instead of through a navigation property; the
                // whole query runs in SQL, so a missing product gives null columns and does not
                // throw (a left join: o substituto SQLite não traduz um FirstOrDefault na projeção,
                // que vira APPLY).
                var query = from row in ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                            join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                            from prod in produtos.DefaultIfEmpty()
                            select new
                            {
                                PRECOESP = row,
                                PRODUTO = prod
                            };
                // The Where is composed onto the IQueryable, so the filter runs in SQL. A price
                // row without a product has null product columns, which never equal the int
                // parameters, so it is dropped. For example, (3, 7, 1) keeps only rows whose
                // product has subcategory 3, paper weight 7 and class 1.
                foreach (var row in query.Where(row => row.PRODUTO.IDSUBCATEGORIA == idSubCategoria && row.PRODUTO.IDPAPELGRAMATURA == idPapelGramatura && row.PRODUTO.IDCLASSE == idClasse)
                        .Select(row => row.PRECOESP))
                {
                    // The foreach runs the query, and each entity is converted one at a time. The
                    // list keeps the order the database returns the rows in.
                    BD_PrecoEspecial precoEspecialModelo = getPrecoEspecialByPK(row);  
                    listaPrecoEspecialModelo.Add(precoEspecialModelo);
                }
                // The list is empty, not null, when nothing matches.
                return listaPrecoEspecialModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

       

        public List<SC_PrecoEspecial> getPrecoEspecialScriptByIdCliente(int idCliente)
        {
            try
            {
                IQueryable<TABELAPRECOESPECIAL> listaPrecoEspecialEntity = (from row in
                                                                                ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                                            where row.CODCFO == idCliente.ToString()
                                                                            select row);
                // The query is passed unexecuted, so the fill helper's joins and projection become
                // part of the same SQL statement.
                return preencherPrecoEspecialScript(listaPrecoEspecialEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public SC_PrecoEspecial getPrecoEspecialScriptByIdClienteProduto(int idProd, int idCliente)
        {
            try
            {
                IQueryable<TABELAPRECOESPECIAL> listaPrecoEspecialEntity = (from row in
                                                                                ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                                            where row.IDPRD == idProd && row.CODCFO == idCliente.ToString()
                                                                            select row);
                // All rows for this product and client are materialized, and only the first is
                // kept.
                List<SC_PrecoEspecial> listaPrecoEspecialModelo = preencherPrecoEspecialScript(listaPrecoEspecialEntity);
                SC_PrecoEspecial precoEspecialModelo = null;
                if (listaPrecoEspecialModelo != null && listaPrecoEspecialModelo.Count > 0)
                {
                    precoEspecialModelo = listaPrecoEspecialModelo.FirstOrDefault();
                }
                // This is null when no row exists for the product and client.
                return precoEspecialModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private List<SC_PrecoEspecial> preencherPrecoEspecialScript(IQueryable<TABELAPRECOESPECIAL> listaPrecoEspecialEntity)
        {
            try
            {
                // (The product is a left join: o substituto SQLite não traduz um FirstOrDefault na
                // projeção, que vira APPLY.)
                var query = from row in listaPrecoEspecialEntity
                            join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                            from prod in produtos.DefaultIfEmpty()
                            select new
                            {
                                ESPECIAL = row,
                                PRODUTO = prod
                            };

                // The projection is translated to SQL. The product fields come from the
                // left-joined product row, and the id, client code and price come from the price
                // row. ToList runs the query inside the try, so database errors reach the catch
                // below rather than surfacing later when the caller enumerates.
                return query.Select(row => new SC_PrecoEspecial
                {
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    CODIGOPROD = row.PRODUTO.CODIGOPROD,

                    IDPROD = row.ESPECIAL.IDPRD,
                    IDCLIENTE = row.ESPECIAL.CODCFO,
                    PRECO = row.ESPECIAL.PRECO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The context is passed in because the caller built listaPrecoEspecialEntity from it.
        /// Using the same instance for the joins keeps the whole query on one context.
        /// </summary>
        private List<SC_PrecoEspecialClienteApp> preencherPrecoEspecialScriptClienteApp(IQueryable<TABELAPRECOESPECIAL> listaPrecoEspecialEntity, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // (Left joins: o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY.)
                var query = from row in listaPrecoEspecialEntity
                            join cliente in uNIPRODEntities.CLIENTEs on row.CODCFO equals cliente.IDCLIENTE.ToString() into clientes
                            from cliente in clientes.DefaultIfEmpty()
                            join prod in uNIPRODEntities.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                            from prod in produtos.DefaultIfEmpty()
                            select new
                            {
                                ESPECIAL = row,
                                CLIENTE = cliente,
                                PRODUTO = prod
                            };
                // IDVEN comes from the left-joined client, so a price row whose code matches no
                // client still appears, with that client's columns null.
                return query.Select(row => new SC_PrecoEspecialClienteApp
                {
                    IDVEN = row.CLIENTE.IDVEN,
                    IDPROD = row.ESPECIAL.IDPRD,
                    IDCLIENTE = row.ESPECIAL.CODCFO,
                    PRECO = row.ESPECIAL.PRECO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_PrecoEspecialClienteApp> getPrecoEspecialScriptClienteAppByTodos()
        {
            try
            {
                // A fresh context is created here instead of using the shared
                // ConexaoEntity.uNIPRODEntities. It is handed to the fill helper so that both
                // queries belong to it.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // Rows whose PRECO is null are left out, including prices cleared through
                // updatePrecoEspecialPrecoByIdPrecoEspecial.
                IQueryable<TABELAPRECOESPECIAL> listaPrecoEspecialEntity = (from row in
                                                                                uNIPRODEntities.TABELAPRECOESPECIAL
                                                                            where row.PRECO != null
                                                                            select row);
                return preencherPrecoEspecialScriptClienteApp(listaPrecoEspecialEntity, uNIPRODEntities);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updatePrecoEspecialPrecoByIdProdCliente(int idProd, int idCliente, decimal preco)
        {
            try
            {
                // The row is loaded through uNIPRODEntities while the save goes through
                // uNIPRODEntitiesModificacao; the new price is written only if that second context
                // tracks this entity.
                TABELAPRECOESPECIAL precoEspecialEntity = (from row in ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                           where row.IDPRD == idProd && row.CODCFO == idCliente.ToString()
                                                           select row).FirstOrDefault();
                // When no row exists for the product and client, nothing is written and no error
                // is raised. This method never inserts a row.
                if (precoEspecialEntity != null)
                {
                    // Here preco is a non-nullable decimal, so this method cannot clear a price;
                    // the update by IDPRECOESPECIAL accepts null.
                    precoEspecialEntity.PRECO = preco;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                // Write methods rethrow through lancarExcecaoInnerException, while the read
                // methods above use lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// The row is selected by its own id, IDPRECOESPECIAL, rather than by product and client.
        /// </summary>
        public void updatePrecoEspecialPrecoByIdPrecoEspecial(int idPrecoEspecial, decimal? preco)
        {
            try
            {
                TABELAPRECOESPECIAL precoEspecialEntity = (from row in ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                           where row.IDPRECOESPECIAL == idPrecoEspecial
                                                           select row).FirstOrDefault();
                // An unknown id does nothing.
                if (precoEspecialEntity != null)
                {
                    // A null preco clears the price. A row left with a null price no longer
                    // appears in getPrecoEspecialScriptClienteAppByTodos.
                    precoEspecialEntity.PRECO = preco;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void insertPrecoEspecial(int idProd, int idCliente, decimal? preco)
        {
            try
            {
                // The client id is stored as its int string form so that the CODCFO comparisons in
                // the readers match it.
                TABELAPRECOESPECIAL precoEspecialEntity = new TABELAPRECOESPECIAL
                {
                    IDPRD = idProd,
                    CODCFO = idCliente.ToString(),
                    PRECO = preco
                };

                // The new entity is added to uNIPRODEntitiesModificacao, the same context that
                // saves it.
                ConexaoEntity.uNIPRODEntitiesModificacao.TABELAPRECOESPECIAL.Add(precoEspecialEntity);
                // The row is added whether or not one already exists for this product and client.
                // Lookups that use FirstOrDefault then read only one of any such rows.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        public void deletePrecoEspecialByIdProdCliente(int idProd, int idCliente)
        {
            try
            {
                TABELAPRECOESPECIAL precoEspecialEntity = (from row in ConexaoEntity.uNIPRODEntities.TABELAPRECOESPECIAL
                                                           where row.IDPRD == idProd && row.CODCFO == idCliente.ToString()
                                                           select row).FirstOrDefault();
                // When no row matches, nothing is removed or saved.
                if (precoEspecialEntity != null)
                {
                    // Remove requires the entity to be tracked by uNIPRODEntitiesModificacao, yet
                    // it was read through uNIPRODEntities.
                    ConexaoEntity.uNIPRODEntitiesModificacao.TABELAPRECOESPECIAL.Remove(precoEspecialEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /******************************************************************************
         * 
         * Métodos da tabela REGIAOPRECO
         *
        ******************************************************************************/

        private BD_PrecoRegiao getPrecoRegiaoByPK(REGIAOPRECO regiaoEntity)
        {
            try
            {
                // A null entity yields null instead of an exception, which lets callers pass a
                // FirstOrDefault result straight in.
                BD_PrecoRegiao regiaoPrecoModeloBD = null;

                if (regiaoEntity != null)
                {
                    regiaoPrecoModeloBD = new BD_PrecoRegiao
                    {
                        IDREGIAOPRECO = regiaoEntity.IDREGIAOPRECO,
                        NOMEREGIAO = regiaoEntity.NOMEREGIAO
                    };
                }
                return regiaoPrecoModeloBD;
            }
            catch (Exception ex)
            {
                // The message is prefixed and the original exception is kept as InnerException.
                throw new Exception("- erro ao preencher regiaoPreco (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_PrecoRegiao getPrecoRegiaoByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                // This query reads through the shared context.
                REGIAOPRECO regiaoEntity = (from modelo in ConexaoEntity.uNIPRODEntities.REGIAOPRECOes
                                            where modelo.IDREGIAOPRECO == idRegiaoPreco
                                            select modelo).FirstOrDefault();
                // An unknown idRegiaoPreco gives a null entity, so the method returns null.
                return getPrecoRegiaoByPK(regiaoEntity);
            }
            catch (Exception ex)
            {
                // An error raised inside getPrecoRegiaoByPK is wrapped twice. The message then
                // reads "- erro ao obter regiaoPreco por idRegiaoPreco (DAOComercial): - erro ao
                // preencher regiaoPreco (DAOComercial): " followed by the original message.
                throw new Exception("- erro ao obter regiaoPreco por idRegiaoPreco (DAOComercial): " + ex.Message, ex);
            }
        }

    }
}
