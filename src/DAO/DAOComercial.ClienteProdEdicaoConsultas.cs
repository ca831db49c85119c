/*
 * Reads and writes customer data through the Entity Framework contexts held by ConexaoEntity: it
 * inserts and deletes customer contacts and queries the CLIENTEPRODEDICAO rows that tie a customer
 * to a product and an edition. The lookup methods filter those rows by customer, product, edition
 * and active flags, then copy each entity into a BD_ClienteProdEdicao through one private mapper.
 * The script query instead keeps an IQueryable, left-joins it to CLIENTE and projects into
 * SC_ClienteProdEdicao in a single query that runs at ToList.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region clienteContato

        /// <summary>
        /// Builds a CLIENTECONTATO from the arguments as given, with no checks, and saves it at
        /// once; a null dataNascimento is stored as null.
        /// </summary>
        public void insertClienteContato(int idCliente, string nome, string email, string telefone, string ramal, string fax, string funcao, string observacao, string codUsuario, short ativo, DateTime? dataNascimento)
        {
            try
            {
                CLIENTECONTATO clienteContato = new CLIENTECONTATO()
                {
                    IDCLIENTE = idCliente,
                    NOME = nome,
                    EMAIL = email,
                    TELEFONE = telefone,
                    RAMAL = ramal,
                    FAX = fax,
                    FUNCAO = funcao,
                    OBSERVACAO = observacao,
                    CODUSUARIO = codUsuario,
                    ATIVO = ativo,
                    DATANASCIMENTO = dataNascimento
                };
                // The new contact is added through uNIPRODEntities but saved through
                // uNIPRODEntitiesModificacao; the save only writes it if both names refer to the
                // same context.
                ConexaoEntity.uNIPRODEntities.CLIENTECONTATOes.Add(clienteContato);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Whatever lancarExcecaoInnerException returns is thrown, so the caller sees that
                // exception rather than ex itself.
                throw Excecao.lancarExcecaoInnerException(ex, "");
            }
        }

        /// <summary>
        /// Finds the contact through getEntityClienteContato and, when found, removes and saves it
        /// in one step; an id with no contact returns without error and saves nothing.
        /// </summary>
        public void deleteClienteContatoByIdContato(int idContato)
        {
            try
            {
                CLIENTECONTATO clienteContato = getEntityClienteContato(idContato);

                if (clienteContato != null)
                {
                    // Removed and saved through uNIPRODEntitiesModificacao, so the entity must be
                    // tracked by that context for Remove to accept it.
                    ConexaoEntity.uNIPRODEntitiesModificacao.CLIENTECONTATOes.Remove(clienteContato);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Failures here go through lancarExcecao, unlike the insert, which uses
                // lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        #endregion clienteContato

        #region clienteProdEdicao

        /// <summary>
        /// Runs no query: it copies the nine columns of an already loaded CLIENTEPRODEDICAO into a
        /// new BD_ClienteProdEdicao, and a null entity gives null, which is how the single-row
        /// lookups report no match.
        /// </summary>
        private BD_ClienteProdEdicao getClienteProdEdicaoByPK(CLIENTEPRODEDICAO clienteProdEdicaoEnt){
            try
            {
                BD_ClienteProdEdicao clienteProdEdicao = null;
                if (clienteProdEdicaoEnt != null)
                {
                    clienteProdEdicao = new BD_ClienteProdEdicao()
                    {
                        IDCLIENTE = clienteProdEdicaoEnt.IDCLIENTE,
                        IDPRD = clienteProdEdicaoEnt.IDPRD,
                        IDEDICAO = clienteProdEdicaoEnt.IDEDICAO,
                        ULTIMACOMPRA = clienteProdEdicaoEnt.ULTIMACOMPRA,
                        PRECOUNITARIO = clienteProdEdicaoEnt.PRECOUNITARIO,
                        MULTIPLOESPECIAL = clienteProdEdicaoEnt.MULTIPLOESPECIAL,
                        NOMEESPECIAL = clienteProdEdicaoEnt.NOMEESPECIAL,
                        PRIORIDADE = clienteProdEdicaoEnt.PRIORIDADE,
                        CODNOCLIENTE = clienteProdEdicaoEnt.CODNOCLIENTE
                    };
                }
                return clienteProdEdicao;
            }
            catch (Exception ex)
            {
                // Adds a DAOComercial prefix to the message and keeps ex as the inner exception.
                throw new Exception("- erro ao preencher clienteProdEdicao (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns every row of the customer whose product is active, whatever the edition's state;
        /// no match gives an empty list, not null, and the query is read from the database as the
        /// loop runs.
        /// </summary>
        public List<BD_ClienteProdEdicao> getClienteProdEdicaoByIdCliente(string idCliente)
        {
            try
            {
                List<BD_ClienteProdEdicao> lista = new List<BD_ClienteProdEdicao>();

                foreach (CLIENTEPRODEDICAO clienteProdEdicaoEnt in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDCLIENTE == idCliente && row.PRODUTO.ATIVO == true))
                {
                    lista.Add(this.getClienteProdEdicaoByPK(clienteProdEdicaoEnt));
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todas clienteProdEdicao (DAOComercial): " + ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Matches on customer and product only, with no active filter and no ordering, so when the
        /// customer has the product under several editions this code does not fix which row
        /// FirstOrDefault returns; no match gives null through the mapper.
        /// </summary>
        public BD_ClienteProdEdicao getClienteProdEdicaoByIdClienteIdProd(string idCliente, int idProd)
        {
            try
            {
                CLIENTEPRODEDICAO clienteProdEdicaoEnt = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.FirstOrDefault(row => row.IDCLIENTE == idCliente && row.IDPRD == idProd);
                return this.getClienteProdEdicaoByPK(clienteProdEdicaoEnt);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Matches the full customer, product and edition triple with no active filter, so rows for
        /// inactive products or editions are still returned; no match gives null.
        /// </summary>
        public BD_ClienteProdEdicao getClienteProdEdicaoByClienteProdEdicao(string idCliente, int idProd, int idEdicao)
        {
            try
            {
                CLIENTEPRODEDICAO clienteProdEdicaoEnt = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.FirstOrDefault(row => row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao);
                return this.getClienteProdEdicaoByPK(clienteProdEdicaoEnt);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Narrower than getClienteProdEdicaoByIdCliente: besides an active product it needs an
        /// active edition, a product class with ISPADRAO set, and a product whose IDLOCALESTOQUE is
        /// not 1. Example: an active product in a default class but with an inactive edition is
        /// left out here, yet returned by getClienteProdEdicaoByIdCliente.
        /// </summary>
        public List<BD_ClienteProdEdicao> getClienteProdEdicaoByRequisicao(string idCliente)
        {
            try
            {
                List<BD_ClienteProdEdicao> lista = new List<BD_ClienteProdEdicao>();

                foreach (CLIENTEPRODEDICAO clienteProdEdicaoEnt in ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDCLIENTE == idCliente && row.PRODUTO.ATIVO == true && row.EDICAO.ATIVO == true && row.PRODUTO.PRODCLASSE.ISPADRAO == true && row.PRODUTO.IDLOCALESTOQUE != 1))
                {
                    lista.Add(this.getClienteProdEdicaoByPK(clienteProdEdicaoEnt));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todas clienteProdEdicao (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The Where only builds an IQueryable; nothing is read until
        /// preencherClienteProdEdicaoScript calls ToList, so filter, join and projection reach the
        /// database as one query.
        /// </summary>
        public List<SC_ClienteProdEdicao> getClienteProdEdicaoScriptByIdClienteAtivos(string idCliente)
        {
            try
            {
                IQueryable<CLIENTEPRODEDICAO> listaClienteProdEdicaoEnt = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDCLIENTE == idCliente && 
                         row.PRODUTO.ATIVO == true && row.EDICAO.ATIVO == true);
                return this.preencherClienteProdEdicaoScript(listaClienteProdEdicaoEnt);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        private List<SC_ClienteProdEdicao> preencherClienteProdEdicaoScript(IQueryable<CLIENTEPRODEDICAO> listaClienteProdEdicaoEnt)
        {
            try
            {
                // DefaultIfEmpty keeps a CLIENTEPRODEDICAO row even when no CLIENTE matches, so
                // cli can be null for some rows.
                var listaComCliente =
                    from row in listaClienteProdEdicaoEnt
                    join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cli.IDCLIENTE.ToString() into clientes
                    from cli in clientes.DefaultIfEmpty()
                    select new
                    {
                        // The customer is matched by comparing its numeric IDCLIENTE, converted to
                        // text, with the string IDCLIENTE of the row, because the two columns have
                        // different types here (a left join: o substituto SQLite não traduz um
                        // FirstOrDefault na projeção, que vira APPLY).
                        CLIENTEPRODEDICAO = row,
                        CLIENTE = cli
                    };

                // ToList runs the whole query once and returns a list, empty when nothing matches.
                return
                (
                    from ent in listaComCliente
                    select new SC_ClienteProdEdicao
                    {
                        // The projection is translated into the query, so for a row with no
                        // customer the two customer fields come back null instead of throwing;
                        // CODUND is trimmed in the same query.
                        NOMEFANTASIACLIENTE = ent.CLIENTE.NOMEFANTASIA,
                        IDARQUIVOCLIENTE = ent.CLIENTE.IDARQUIVO,
                        NOMEEDICAO = ent.CLIENTEPRODEDICAO.EDICAO.DESCRICAO,
                        NOMEFANTASIAPRODUTO = ent.CLIENTEPRODEDICAO.PRODUTO.NOMEFANTASIA,
                        CODIGOPROD = ent.CLIENTEPRODEDICAO.PRODUTO.CODIGOPROD,
                        CODUND = ent.CLIENTEPRODEDICAO.PRODUTO.CODUND.Trim(),
                        MULTIPLO = ent.CLIENTEPRODEDICAO.PRODUTO.MULTIPLO,
                        PESOBRUTO = ent.CLIENTEPRODEDICAO.PRODUTO.PESOBRUTO,
                        PESOLIQUIDO = ent.CLIENTEPRODEDICAO.PRODUTO.PESOLIQUIDO,
                        IDCLIENTE = ent.CLIENTEPRODEDICAO.IDCLIENTE,
                        IDPROD = ent.CLIENTEPRODEDICAO.IDPRD,
                        IDEDICAO = ent.CLIENTEPRODEDICAO.IDEDICAO,
                        ULTIMACOMPRA = ent.CLIENTEPRODEDICAO.ULTIMACOMPRA,
                        PRECOUNITARIO = ent.CLIENTEPRODEDICAO.PRECOUNITARIO,
                        MULTIPLOESPECIAL = ent.CLIENTEPRODEDICAO.MULTIPLOESPECIAL,
                        NOMEESPECIAL = ent.CLIENTEPRODEDICAO.NOMEESPECIAL,
                        PRIORIDADE = ent.CLIENTEPRODEDICAO.PRIORIDADE,
                        CODNOCLIENTE = ent.CLIENTEPRODEDICAO.CODNOCLIENTE
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                // Wrapped with the InnerException variant of Excecao, as in insertClienteContato.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion
    }
}
