/*
 * Reads commercial client data through the Entity Framework contexts exposed by ConexaoEntity and
 * maps it into model classes: prospective clients and clients filtered by neighbourhood and city
 * become script rows, and client types and client contacts become BD_ objects. Each read builds a
 * LINQ query and then maps rows through a private mapper that turns a null entity into a null
 * result. All reads use the shared uNIPRODEntities context except the client type lookup by id,
 * which creates its own context. The contact update loads through the shared context and saves
 * through uNIPRODEntitiesModificacao. Failures are rethrown through Excecao helpers or wrapped
 * with a message naming the operation.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Maps a still-unexecuted CLIENTEALVO query into script rows. The Select becomes part of
        /// the SQL, and AddRange enumerates it, so the database is hit inside this try.
        /// VENDEDOR.NOME and CLIENTESEGMENTO.DESCRICAO are read through navigation properties in
        /// the same query. Fields a prospect lacks get fixed values, and ISALVO = 1 tells these
        /// rows apart from real client rows. DESCATIVO is "Ativo" only when ATIVO equals true; any
        /// other value, including null if the column allows it, gives "Inativo". IDPERIODICIDADE
        /// falls back to 0 when null.
        /// </summary>
        private List<SC_ClienteEAlvo> preecheClienteEAlvoScriptByClienteAlvo(IQueryable<CLIENTEALVO> listaClienteAlvoEntity)
        {
            try
            {
                List<SC_ClienteEAlvo> listaComSeguimento = new List<SC_ClienteEAlvo>();
                listaComSeguimento.AddRange(listaClienteAlvoEntity.Select(row => new SC_ClienteEAlvo
                {
                    IDCLIENTE = row.IDCLIENTE.ToString(),
                    NOME = row.NOME,
                    CNPJCPF = row.CNPJCPF,
                    IDVEN = row.IDVEN,
                    VENDEDOR = row.VENDEDOR.NOME,
                    DATACRIACAO = row.DATACRIACAO,
                    NOMEFANTASIA = row.NOMEFANTASIA,
                    CIDADEPRI = row.CIDADE,
                    UFPRI = row.UF,
                    BAIRROPRI = row.BAIRRO,
                    RUAPRI = row.RUA,
                    NOMECONTATOPRI = row.CONTATO,
                    NUMEROPRI = row.NUMERO,
                    CEPPRI = row.CEP,
                    COMPLEMENTOPRI = row.COMPLEMENTO,
                    EMAILPRI = row.EMAIL,
                    IDCLIENTETIPO = row.IDCLIENTETIPO,
                    // Constantes sem Convert: LINQ to Entities não traduz Convert.ToInt16/ToInt32/ToBoolean.
                    CIFFOB = (short)0,
                    IDTIPOCADASTRO = 0,
                    ISREPOSICAOESTOQUE = false,
                    IDCONDPAG = 1,
                    LIMITECREDITO = false,
                    ISOPTANTEPELOSIMPLES = row.ISOPTANTEPELOSIMPLES,
                    ISCONTRIBUINTE = row.ISCONTRIBUINTE,
                    ISDESCISS = row.ISDESCISS,
                    ISCADASTRADOSUFRAMA = row.ISCADASTRADOSUFRAMA,
                    DIASEMANA = row.DIASEMANA,
                    IDPERIODICIDADE = row.IDPERIODICIDADE ?? 0,
                    IDTRA = 0,
                    IDTIPOPRAZO = 1,
                    ATIVO = row.ATIVO,
                    DESCATIVO = row.ATIVO == true ? "Ativo" : "Inativo",
                    IDSEGMENTO = row.IDSEGMENTO,
                    SEGMENTO = row.CLIENTESEGMENTO.DESCRICAO,
                    TELEFONE1PRI = row.TELEFONE1,
                    ISALVO = 1,
                    IDARQUIVO = -1,
                }));
                return listaComSeguimento;
            }
            catch (Exception e)
            {
                // Unlike the other methods here, this one rethrows through
                // lancarExcecaoInnerException rather than lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }


        //#################### CLIENTE ############################
        #region Cliente - script
        public List<SC_ClienteEAlvo> getClienteScriptByBairroCidade(int idBairro, int idCidade)
        {
            try
            {
                // Only the address with IDENDTIPO 1 is considered. A client with no such address
                // gets a null ENDEREPRI, and the database comparison on it is not true, so that
                // client drops out of the result rather than failing.
                // (The address, lowest id of type 1, is a left join: o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY.)
                IQueryable<CLIENTE> listaClienteEntity = (from row in ConexaoEntity.uNIPRODEntities.CLIENTEs
                                                          let idEnderecoPri = row.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                                                          from end in row.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                                                          select new
                {
                    // The anonymous pair carries the client together with its chosen address. The
                    // filter can then reach BAIRRO and CIDADE before projecting back to the bare
                    // CLIENTE. Example: a client with type-1 addresses 7 and 3 and a type-2
                    // address 2 gets idEnderecoPri = 3, so only address 3's bairro and cidade are
                    // compared.
                    CLIENTE = row,
                    ENDEREPRI = end
                })
                .Where(row => row.ENDEREPRI.BAIRRO.IDBAIRRO == idBairro && row.ENDEREPRI.CIDADE.IDCIDADE == idCidade)
                .Select(row => row.CLIENTE);
                // Nothing has run against the database yet. The filtered query is passed on still
                // composable, and it executes only when enumerated.
                return preecheClienteEAlvoScriptByCliente(listaClienteEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        //#################### CLIENTE TIPO ############################
        #region Cliente tipo - Entity
        private BD_ClienteTipo getClienteTipoByPK(CLIENTETIPO entity)
        {
            // Despite the name, no key lookup happens here. It copies an already loaded entity
            // into a BD_ClienteTipo. A null entity yields null, so callers that pass a
            // FirstOrDefault result return null for an unknown id.
            BD_ClienteTipo row = null;
            if (entity != null)
            {
                row = new BD_ClienteTipo()
                {
                    IDCLIENTETIPO = entity.IDCLIENTETIPO,
                    DESCRICAO = entity.DESCRICAO,
                    DESCRICAOAUX = entity.DESCRICAOAUX,
                    DIFAL = entity.DIFAL,
                    DIFALORIGEM = entity.DIFALORIGEM,
                    DIFALDESTINO = entity.DIFALDESTINO,
                    ATIVO = entity.ATIVO,
                    ISFIMREVENDA = entity.ISFIMREVENDA
                };
            }
            return row;
        }

        public List<BD_ClienteTipo> getClienteTipoByTodos()
        {
            try
            {
                List<BD_ClienteTipo> listaClienteTipo = new List<BD_ClienteTipo>();
                // Returns every client type, active or not. The mapping runs while the query is
                // still being enumerated, so rows are read from the open query one by one.
                foreach (CLIENTETIPO entity in ConexaoEntity.uNIPRODEntities.CLIENTETIPOes.AsQueryable())
                {
                    BD_ClienteTipo row = getClienteTipoByPK(entity);
                    listaClienteTipo.Add(row);
                }
                return listaClienteTipo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, "");
            }
        }

        public List<BD_ClienteTipo> getClienteTipoByTodosAtivo()
        {
            try
            {
                List<BD_ClienteTipo> listaClienteTipo = new List<BD_ClienteTipo>();
                // ToList loads all active types before mapping begins, so the query has finished
                // reading when getClienteTipoByPK runs.
                List<CLIENTETIPO> lista = ConexaoEntity.uNIPRODEntities.CLIENTETIPOes.Where(row => row.ATIVO == true).ToList();
                foreach (CLIENTETIPO entity in lista)
                {
                    BD_ClienteTipo row = getClienteTipoByPK(entity);
                    listaClienteTipo.Add(row);
                }
                return listaClienteTipo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, "");
            }
        }

        public List<BD_ClienteTipo> getClienteTipoByAtivoMostrarCadastro()
        {
            try
            {
                List<BD_ClienteTipo> listaClienteTipo = new List<BD_ClienteTipo>();
                // Both flags must equal true. A row where either is false or null is excluded.
                List<CLIENTETIPO> lista = ConexaoEntity.uNIPRODEntities.CLIENTETIPOes.Where(row => row.ATIVO == true && row.ISMOSTRARCADASTRO == true).ToList();
                foreach (CLIENTETIPO entity in lista)
                {
                    BD_ClienteTipo row = getClienteTipoByPK(entity);
                    listaClienteTipo.Add(row);
                }
                return listaClienteTipo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, "");
            }
        }

        public BD_ClienteTipo getClienteTipoByIdClienteTipo(int idClienteTipo)
        {
            try
            {
                // This lookup goes through a context obtained from criarInstanciaUNIPRODEntities
                // rather than the shared uNIPRODEntities. Entities it returns are therefore not
                // tracked by the shared context.
                CLIENTETIPO entity = ConexaoEntity.criarInstanciaUNIPRODEntities().CLIENTETIPOes.FirstOrDefault(row => row.IDCLIENTETIPO == idClienteTipo);
                // An id with no matching row produces null rather than an exception.
                return getClienteTipoByPK(entity);
            }
            catch (Exception e)
            {
                // The prefix names the operation, and the original exception is kept as the inner
                // exception so its stack trace is not lost.
                throw new System.Exception("- erro ao obter cliente tipo por id (DAOComercial): "+e.Message, e);
            }
        }

        #endregion

        //#################### CLIENTE CONTATO ############################
        #region Cliente contato - Entity
        private BD_ClienteContato getClienteContatoByPK(CLIENTECONTATO clienteContatoEntity)
        {
            try
            {
                // Same null-in, null-out rule as getClienteTipoByPK. Copying plain properties, the
                // try only serves to wrap an unexpected error with this message.
                BD_ClienteContato bd_clienteContato = null;
                if (clienteContatoEntity != null)
                {
                    bd_clienteContato = new BD_ClienteContato()
                    {
                        IDCLIENTE = clienteContatoEntity.IDCLIENTE,
                        IDCONTATO = clienteContatoEntity.IDCONTATO,
                        NOME = clienteContatoEntity.NOME,
                        EMAIL = clienteContatoEntity.EMAIL,
                        TELEFONE = clienteContatoEntity.TELEFONE,
                        RAMAL = clienteContatoEntity.RAMAL,
                        FAX = clienteContatoEntity.FAX,
                        FUNCAO = clienteContatoEntity.FUNCAO,
                        OBSERVACAO = clienteContatoEntity.OBSERVACAO,
                        CODUSUARIO = clienteContatoEntity.CODUSUARIO,
                        ATIVO = clienteContatoEntity.ATIVO,
                        DATANASCIMENTO = clienteContatoEntity.DATANASCIMENTO
                    };
                }
                return bd_clienteContato;
            }
            catch (Exception e)
            {
                throw new System.Exception("- erro ao preencher clienteContato (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_ClienteContato> getClienteContatoByIdCliente(int idCliente)
        {
            try
            {
                List<BD_ClienteContato> listaRetorno = new List<BD_ClienteContato>();
                // Returns contacts of the client whatever their ATIVO value, and an empty list
                // when the client has none. Rows are mapped while the query is enumerated.
                IQueryable<CLIENTECONTATO> listaentity = ConexaoEntity.uNIPRODEntities.CLIENTECONTATOes.Where(row => row.IDCLIENTE == idCliente);
                foreach (CLIENTECONTATO entity in listaentity)
                {
                    BD_ClienteContato bdClienteContato = getClienteContatoByPK(entity);
                    listaRetorno.Add(bdClienteContato);
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw new System.Exception("- erro ao obter clienteContato por idcliente (DAOComercial): " + e.Message, e);
            }
        }

        public BD_ClienteContato getClienteContatoByIdContato(int idContato)
        {
            try
            {
                // An unknown idContato gives a null entity, which getClienteContatoByPK turns into
                // a null result.
                CLIENTECONTATO entity = ConexaoEntity.uNIPRODEntities.CLIENTECONTATOes.FirstOrDefault(row => row.IDCONTATO == idContato);
                return getClienteContatoByPK(entity);
            }
            catch (Exception e)
            {
                throw new System.Exception("- erro ao obter clienteContato por idContato (DAOComercial): " + e.Message, e);
            }
        }

        private CLIENTECONTATO getEntityClienteContato(int idContato)
        {
            try
            {
                // The entity is returned tracked by uNIPRODEntities, so changes to its properties
                // are recorded on that context.
                return ConexaoEntity.uNIPRODEntities.CLIENTECONTATOes.FirstOrDefault(row => row.IDCONTATO == idContato);
            }
            catch (Exception)
            {
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the query's own error.
                throw;
            }
        }

        public void setClienteContatoUpdateDetalhes(int idContato, int idCliente, string nome, string email, string telefone,
            string ramal, string fax, string funcao, string observacao, string codUsuario, short ativo, DateTime? dataNascimento)
        {
            try
            {
                // When idContato matches nothing, the method returns without error and nothing is
                // saved. Callers get no signal that no update happened.
                CLIENTECONTATO entity = getEntityClienteContato(idContato);
                if (entity != null)
                {
                    // Every field is overwritten with the argument, including nulls, so this is a
                    // full replacement rather than a partial update. Changing idCliente moves the
                    // contact to another client.
                    entity.IDCLIENTE = idCliente;
                    entity.NOME = nome;
                    entity.EMAIL = email;
                    entity.TELEFONE = telefone;
                    entity.RAMAL = ramal;
                    entity.FAX = fax;
                    entity.FUNCAO = funcao;
                    entity.OBSERVACAO = observacao;
                    entity.CODUSUARIO = codUsuario;
                    entity.ATIVO = ativo;
                    entity.DATANASCIMENTO = dataNascimento;
                    // SaveChanges is called on uNIPRODEntitiesModificacao, while the entity was
                    // loaded through uNIPRODEntities.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, "");
            }
        }
        #endregion
    }
}
