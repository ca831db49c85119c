/*
 * Maps rows from the UNIPROD Entity Framework model into BD_ and SC_ objects, and writes changes
 * back for users, logged-in sessions, permissions, forms, modules, focus logs, holidays,
 * notifications, companies, counters, locked records, parameters, sectors and tickets. Most
 * methods look rows up through ConexaoEntity.uNIPRODEntities but call SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. An edit, Add or Remove therefore reaches the database
 * only when that second context tracks the same entities. Background methods, and several others,
 * build a private context for each call. Each preencher helper turns a null entity into null,
 * which is how single-row getters report that nothing was found.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    #region DAO USUARIO

    /// <summary>
    /// Holds no fields, so every method works only from its arguments and the static members of
    /// ConexaoEntity. Two instances of this class behave the same, and the class keeps nothing
    /// between calls.
    /// </summary>
    internal class DAOGeral
    {
        #region PRIVATE

        /// <summary>
        /// Copies eleven USUARIO columns, SENHA among them, into a new BD_Usuario. A null entity
        /// gives back null rather than an empty object. Callers that use FirstOrDefault therefore
        /// pass "user not found" on to their own caller as a null result. CODUSUARIO and CORFOCO
        /// are carried over unchanged, so the model matches the row that was read.
        /// </summary>
        private BD_Usuario preencherUsuario(USUARIO usuarioEntity)
        {
            try
            {
                BD_Usuario usuario = null;
                // The null check is what lets list builders and single-row getters share this
                // helper. List loops never hand it null, and FirstOrDefault results may.
                if (usuarioEntity != null)
                {
                    usuario = new BD_Usuario()
                    {
                        CODUSUARIO = usuarioEntity.CODUSUARIO,
                        NOME = usuarioEntity.NOME,
                        ATIVO = usuarioEntity.ATIVO,
                        SENHA = usuarioEntity.SENHA,
                        EMAIL = usuarioEntity.EMAIL,
                        RAMAL = usuarioEntity.RAMAL,
                        VERSAOEXE = usuarioEntity.VERSAOEXE,
                        VERSAOBCK = usuarioEntity.VERSAOBCK,
                        IDSETOR = usuarioEntity.IDSETOR,
                        CORFOCO = usuarioEntity.CORFOCO,
                        ISMODOLEVE = usuarioEntity.ISMODOLEVE
                    };
                }
                return usuario;
            }
            catch (Exception ex)
            {
                // The caught exception stays as InnerException, and its message gets a prefix. For
                // example, a message "x" becomes "- erro ao preencher usuario (DAOGeral): x".
                throw new Exception("- erro ao preencher usuario (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Looks up one user by CODUSUARIO on a context built just for this call, not on the shared
        /// ConexaoEntity.uNIPRODEntities. The loaded entity is tracked only by that throwaway
        /// context, so nothing done here affects or sees pending changes on the shared contexts.
        /// </summary>
        public BD_Usuario getUsuarioByCodUsuarioBackground(string codUsuario)
        {
            try
            {
                // The object initializer sets the connection string and the command timeout on the
                // new context's Database before any query runs. Both values are read from
                // ConexaoEntity at the moment of the call.
                UNIPRODEntities uNIPRODEntities = new UNIPRODEntities()
                {
                    Database = { Connection = { ConnectionString = ConexaoEntity.stringConexao }, CommandTimeout = ConexaoEntity.TimeOut }
                };
                DbSet<USUARIO> usuarioEntities = uNIPRODEntities.USUARIO;
                // FirstOrDefault gives null when no row has this CODUSUARIO. If several rows
                // match, whichever the database returns first is used, since no ordering is
                // applied.
                USUARIO usuario = usuarioEntities.FirstOrDefault(row => row.CODUSUARIO == codUsuario);

                // A null from the lookup passes straight through preencherUsuario, so the method
                // returns null for an unknown code instead of throwing.
                return preencherUsuario(usuario);
            }
            catch (Exception ex)
            {
                // Failures in the query or the mapping both end here with the same prefix. The
                // original exception, including any wrapped by preencherUsuario, is kept as
                // InnerException.
                throw new Exception("- erro ao filtrar usuario por codusuario (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns every user, active or not, from the shared context. An empty table gives an
        /// empty list, never null.
        /// </summary>
        public List<BD_Usuario> getUsuarioByTodos()
        {
            try
            {
                List<BD_Usuario> listaUsuario = new List<BD_Usuario>();

                // ToList runs the whole query before the loop starts. Mapping then works on rows
                // already in memory, and no reader stays open during it.
                List<USUARIO> usuarioEntities = ConexaoEntity.uNIPRODEntities.USUARIO.ToList();
                foreach (USUARIO usuario in usuarioEntities)
                {
                    // The list entities are never null, so preencherUsuario always returns a model
                    // here and the result list holds no null entries.
                    listaUsuario.Add(preencherUsuario(usuario));
                }

                return listaUsuario;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter usuario todos (DAOGeral): " + ex.Message, ex);
            }

        }

        /// <summary>
        /// Returns only users whose ATIVO is true. The Where is left as an IQueryable, so the SQL
        /// runs when the foreach below starts enumerating, and rows are mapped as they are read.
        /// </summary>
        public List<BD_Usuario> getUsuarioByAtivo()
        {
            try
            {
                List<BD_Usuario> listaUsuario = new List<BD_Usuario>();

                IQueryable<USUARIO> usuarioEntities = ConexaoEntity.uNIPRODEntities.USUARIO.Where(row => row.ATIVO == true);
                foreach (USUARIO usuario in usuarioEntities)
                {
                    listaUsuario.Add(preencherUsuario(usuario));
                }

                return listaUsuario;
            }
            catch (Exception ex)
            {
                // Unlike the wrappers above, this hands the exception to Excecao.lancarExcecao and
                // throws whatever that returns. The caller sees that helper's result, not a
                // prefixed message.
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Returns active users whose setor has the given CODUSUARIOLIDER. For example, with leader
        /// code "L01", an active user in a setor led by "L01" is returned. An inactive user in the
        /// same setor, or an active user in a setor led by "L02", is not.
        /// </summary>
        public List<BD_Usuario> getUsuarioByAtivoCodUsuarioLider(string codUsuarioLider)
        {
            try
            {
                List<BD_Usuario> listaUsuario = new List<BD_Usuario>();

                // The row.SETOR navigation is translated into a join inside the same SQL
                // statement. The leader filter costs no extra round trip per user.
                IQueryable<USUARIO> usuarioEntities = ConexaoEntity.uNIPRODEntities.USUARIO.Where(row => row.ATIVO == true && row.SETOR.CODUSUARIOLIDER == codUsuarioLider);
                foreach (USUARIO usuario in usuarioEntities)
                {
                    listaUsuario.Add(preencherUsuario(usuario));
                }

                return listaUsuario;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns active users that have at least one VISITA row. The condition filters USUARIO
        /// rows without joining them to visits, so a user with five visits still appears once.
        /// </summary>
        public List<BD_Usuario> getUsuarioByTemVisitas()
        {
            try
            {
                List<BD_Usuario> listaUsuario = new List<BD_Usuario>();

                // VISITA.Count() > 0 is part of the expression tree, so the count is computed in
                // SQL per user, not by loading visits into memory.
                IQueryable<USUARIO> usuarioEntities = ConexaoEntity.uNIPRODEntities.USUARIO.Where(row => row.ATIVO == true && row.VISITA.Count() > 0);
                foreach (USUARIO usuario in usuarioEntities)
                {
                    listaUsuario.Add(preencherUsuario(usuario));
                }

                return listaUsuario;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters on IDSETOR alone and includes inactive users. IDSETOR is nullable in the update
        /// and insert signatures, and a user with no setor never equals an int argument, so such
        /// users are never returned.
        /// </summary>
        public List<BD_Usuario> getUsuarioByIdSetor(int idSetor)
        {
            try
            {
                List<BD_Usuario> listaUsuario = new List<BD_Usuario>();

                IQueryable<USUARIO> usuarioEntities = ConexaoEntity.uNIPRODEntities.USUARIO.Where(row => row.IDSETOR == idSetor);
                foreach (USUARIO usuario in usuarioEntities)
                {
                    listaUsuario.Add(preencherUsuario(usuario));
                }

                return listaUsuario;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads one flag without building a BD_Usuario. The null-conditional operator makes the
        /// result null when no user has this code, so callers must treat null separately from
        /// false.
        /// </summary>
        public bool? scalarUsuarioIsModoLeveByCodUsuario(string codUsuario)
        {
            try
            {
                USUARIO usuario = ConexaoEntity.uNIPRODEntities.USUARIO.FirstOrDefault(row => row.CODUSUARIO == codUsuario);

                return usuario?.ISMODOLEVE;
            }
            catch (Exception ex)
            {
                // This and the other write and scalar methods below use
                // Excecao.lancarExcecaoInnerException rather than lancarExcecao. Which helper a
                // method uses decides what its callers receive on failure.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Stores a colour code in CORFOCO for one user. An unknown codUsuario is silently ignored:
        /// nothing is changed, nothing is saved, and no exception is raised.
        /// </summary>
        public void setUsuarioCorFoco(string codUsuario, int codigoCor)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                // The entity is found and edited through the shared read context. The following
                // SaveChanges is called on a different ConexaoEntity member.
                USUARIO usuario = uNIPRODEntities.USUARIO.FirstOrDefault(row => row.CODUSUARIO == codUsuario);
                if (usuario != null)
                {
                    usuario.CORFOCO = codigoCor;

                    // In Entity Framework, SaveChanges writes only the changes tracked by its own
                    // context. This edit reaches the database only if uNIPRODEntitiesModificacao
                    // tracks the entity loaded from uNIPRODEntities.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Replaces EMAIL for one user, following the same lookup, edit and save path as
        /// setUsuarioCorFoco. A missing user means no write and no error.
        /// </summary>
        public void updateUsuarioEmailByCodUsuario(string codUsuario, string email)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                USUARIO usuario = uNIPRODEntities.USUARIO.FirstOrDefault(row => row.CODUSUARIO == codUsuario);
                if (usuario != null)
                {
                    // The value is stored as given. Null or an empty string replaces the previous
                    // address, and no format check is made here.
                    usuario.EMAIL = email;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Overwrites nine USUARIO columns in one save. CODUSUARIO is only the lookup key, and
        /// CORFOCO is left untouched. Every argument, including null strings or a null idSetor,
        /// replaces the stored value. Callers that want to keep a column must pass its current
        /// value back.
        /// </summary>
        public void updateUsuarioDetalhesByCodUsuario(string codUsuario, bool ativo, string nomeUsuario, string senha, string email, string ramal, string versaoExe, string versaoBkp, int? idSetor, bool isModoLeve)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                USUARIO usuario = uNIPRODEntities.USUARIO.FirstOrDefault(row => row.CODUSUARIO == codUsuario);
                if (usuario != null)
                {
                    usuario.ATIVO = ativo;
                    usuario.NOME = nomeUsuario;
                    usuario.SENHA = senha;
                    usuario.EMAIL = email;
                    usuario.RAMAL = ramal;
                    usuario.VERSAOEXE = versaoExe;
                    usuario.VERSAOBCK = versaoBkp;
                    usuario.IDSETOR = idSetor;
                    usuario.ISMODOLEVE = isModoLeve;

                    // One SaveChanges covers all nine assignments. Per Entity Framework's
                    // SaveChanges behaviour, the columns are written together or the save fails as
                    // a whole.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes one user by CODUSUARIO. If no such user exists the method returns without
        /// saving. The user's USUARIOPERMISSAO rows are not touched here;
        /// deleteUsuarioPermissaoByUsuario is a separate call.
        /// </summary>
        public void deleteUsuarioByCodUsuario(string codUsuario)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                USUARIO usuario = uNIPRODEntities.USUARIO.FirstOrDefault(row => row.CODUSUARIO == codUsuario);
                if (usuario != null)
                {
                    // In Entity Framework, DbSet.Remove expects the entity to be tracked by that
                    // same context. The entity comes from uNIPRODEntities while Remove runs on
                    // uNIPRODEntitiesModificacao, so this depends on how ConexaoEntity relates
                    // those two members.
                    ConexaoEntity.uNIPRODEntitiesModificacao.USUARIO.Remove(usuario);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Creates a user with the given columns. CORFOCO is not set, so it keeps the entity's
        /// default. No lookup for an existing CODUSUARIO is made first, so any rejection of a
        /// duplicate can only surface as an exception from SaveChanges.
        /// </summary>
        public void insertUsuario(string codUsuario, bool ativo, string nomeUsuario, string senha, string email, string ramal, string versaoExe, string versaoBkp, int? idSetor, bool isModoLeve)
        {
            try
            {
                USUARIO novoUsuario = new USUARIO();
                novoUsuario.CODUSUARIO = codUsuario;
                novoUsuario.ATIVO = ativo;
                novoUsuario.NOME = nomeUsuario;
                novoUsuario.SENHA = senha;
                novoUsuario.EMAIL = email;
                novoUsuario.RAMAL = ramal;
                novoUsuario.VERSAOEXE = versaoExe;
                novoUsuario.VERSAOBCK = versaoBkp;
                novoUsuario.IDSETOR = idSetor;
                novoUsuario.ISMODOLEVE = isModoLeve;

                // Add and SaveChanges run on the same context, so this insert does not depend on
                // any other context tracking the new entity.
                ConexaoEntity.uNIPRODEntitiesModificacao.USUARIO.Add(novoUsuario);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #region USUARIOLOGADO

        #region PRIVATE

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Finds the session row whose IDPROCESSADOR equals enderecoMac and whose USUARIOWINDOWS
        /// equals usuarioWindows, both matched exactly. It returns null when that machine and
        /// Windows user pair has no row.
        /// </summary>
        public BD_UsuarioLogado getUsuarioLogadoByPK(string usuarioWindows, string enderecoMac)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;
                DbSet<USUARIOLOGADO> usuariologadoEntity = uNIPRODEntities.USUARIOLOGADO;
                USUARIOLOGADO usuariologado = usuariologadoEntity.FirstOrDefault(row => row.IDPROCESSADOR == enderecoMac && row.USUARIOWINDOWS == usuarioWindows);
                BD_UsuarioLogado usuariologadoModel = null;
                if (usuariologado != null)
                {
                    // Fields are renamed on the way out: IDPROCESSADOR becomes NUMEROMAC and IDEMP
                    // becomes IDEMPRESA. Code that reads BD_UsuarioLogado sees the model names,
                    // not the column names.
                    usuariologadoModel = new BD_UsuarioLogado()
                    {
                        CODUSUARIO = usuariologado.CODUSUARIO,
                        NUMEROMAC = usuariologado.IDPROCESSADOR,
                        USUARIOWINDOWS = usuariologado.USUARIOWINDOWS,
                        IDEMPRESA = usuariologado.IDEMP
                    };
                }
                return usuariologadoModel;
            }
            catch (Exception ex)
            {
                // This wrapper appends the caught exception's StackTrace to the prefix, not its
                // Message as the other wrappers do. The message text itself is found only on
                // InnerException.
                throw new Exception("- erro ao obter usuario logado (DAOGeral): " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Inserts or updates the session row for one Windows user on one machine. For example, if
        /// that pair last saved company 1 and now calls with company 2, the existing row is reused
        /// and IDEMP becomes 2. The first call from a new machine adds a row instead.
        /// </summary>
        public void setUsuarioLogado(string usuarioWindows, string enderecoMac, string codUsuario, int idEmpresa)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;
                DbSet<USUARIOLOGADO> usuarioLogadoOrigin = uNIPRODEntities.USUARIOLOGADO;
                USUARIOLOGADO usuarioLogado = null;

                // The lookup uses the same two columns as getUsuarioLogadoByPK. A row written here
                // is the one that method reads back.
                usuarioLogado = usuarioLogadoOrigin.FirstOrDefault(row => row.IDPROCESSADOR == enderecoMac && row.USUARIOWINDOWS == usuarioWindows);

                if (usuarioLogado != null)
                {
                    // Only IDEMP and CODUSUARIO change on an existing row. The key columns stay as
                    // they were.
                    usuarioLogado.IDEMP = idEmpresa;
                    usuarioLogado.CODUSUARIO = codUsuario;
                }
                else
                {
                    usuarioLogado = new USUARIOLOGADO()
                    {
                        USUARIOWINDOWS = usuarioWindows,
                        IDPROCESSADOR = enderecoMac,
                        CODUSUARIO = codUsuario,
                        IDEMP = idEmpresa
                    };

                    // The new row is added to the shared read context's set, not to
                    // uNIPRODEntitiesModificacao. It is inserted only if the SaveChanges below
                    // sees it as tracked.
                    uNIPRODEntities.USUARIOLOGADO.Add(usuarioLogado);
                }
                // A single save serves both branches, so an update and an insert go through the
                // same call and the same failure path.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion USUARIOLOGADO

        #region USUARIOPERMISSAO

        #region PRIVATE

        /// <summary>
        /// Copies the five USUARIOPERMISSAO columns, including the optional INICIO_PERMISSAO and
        /// FIM_PERMISSAO dates, into a BD_UsuarioPermissao. A null entity maps to null.
        /// </summary>
        private BD_UsuarioPermissao preencherUsuarioPermissao(USUARIOPERMISSAO usuarioPermissaoEntity)
        {
            try
            {
                BD_UsuarioPermissao usuarioPermissao = null;
                if (usuarioPermissaoEntity != null)
                {
                    usuarioPermissao = new BD_UsuarioPermissao()
                    {
                        IDEMP = usuarioPermissaoEntity.IDEMP,
                        IDPERMISSAO = usuarioPermissaoEntity.IDPERMISSAO,
                        CODUSUARIO = usuarioPermissaoEntity.CODUSUARIO,
                        INICIO_PERMISSAO = usuarioPermissaoEntity.INICIO_PERMISSAO,
                        FIM_PERMISSAO = usuarioPermissaoEntity.FIM_PERMISSAO
                    };
                }
                return usuarioPermissao;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher usuario permissao (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Lists one user's permission rows within one company (IDEMP). The query is deferred and
        /// runs when the foreach enumerates it. An empty list means the user has no rows in that
        /// company.
        /// </summary>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByCodUsuario(int idEmp, string codUsuario)
        {
            try
            {
                List<BD_UsuarioPermissao> listaUsuarioPermissao = new List<BD_UsuarioPermissao>();

                IQueryable<USUARIOPERMISSAO> usuarioPermissaoEntities = ConexaoEntity.uNIPRODEntities.USUARIOPERMISSAO.Where(row => row.CODUSUARIO == codUsuario && row.IDEMP == idEmp);
                foreach (USUARIOPERMISSAO usuarioPermissao in usuarioPermissaoEntities)
                {
                    listaUsuarioPermissao.Add(preencherUsuarioPermissao(usuarioPermissao));
                }

                return listaUsuarioPermissao;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter usuario permissao por codusuario (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The overload without idEmp returns the user's permission rows across every company. A
        /// permission held in two companies appears twice, once per IDEMP.
        /// </summary>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByCodUsuario(string codUsuario)
        {
            try
            {
                List<BD_UsuarioPermissao> listaUsuarioPermissao = new List<BD_UsuarioPermissao>();

                IQueryable<USUARIOPERMISSAO> usuarioPermissaoEntities = ConexaoEntity.uNIPRODEntities.USUARIOPERMISSAO.Where(row => row.CODUSUARIO == codUsuario);
                foreach (USUARIOPERMISSAO usuarioPermissao in usuarioPermissaoEntities)
                {
                    listaUsuarioPermissao.Add(preencherUsuarioPermissao(usuarioPermissao));
                }

                return listaUsuarioPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the single row linking user, permission and company, or null when there is none.
        /// INICIO_PERMISSAO and FIM_PERMISSAO are returned but not compared with any date here, so
        /// a non-null result does not mean the permission is currently in force.
        /// </summary>
        public BD_UsuarioPermissao getUsuarioPermissaoByCodUsuarioPermisssao(int idEmp, string codUsuario, int idPermissao)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                USUARIOPERMISSAO usuarioPermissaoEntity = uNIPRODEntities.USUARIOPERMISSAO.FirstOrDefault(row => row.CODUSUARIO == codUsuario && row.IDPERMISSAO == idPermissao && row.IDEMP == idEmp);

                return preencherUsuarioPermissao(usuarioPermissaoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter usuario permissao por codusuario (DAOGeral): " + ex.Message, ex);
            }
        }



        /// <summary>
        /// Same filter on user and permission, but on a new context from
        /// criarInstanciaUNIPRODEntities and without a company filter. The list can therefore hold
        /// one row per company where the user has that permission.
        /// </summary>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByUsuarioPermissaoBackground(string codUsuario, int idPermissao)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                List<BD_UsuarioPermissao> listaUsuarioPermissao = new List<BD_UsuarioPermissao>();

                IQueryable<USUARIOPERMISSAO> usuarioPermissaoEntities = uNIPRODEntities.USUARIOPERMISSAO.Where(row => row.CODUSUARIO == codUsuario && row.IDPERMISSAO == idPermissao);
                foreach (USUARIOPERMISSAO usuarioPermissao in usuarioPermissaoEntities)
                {
                    listaUsuarioPermissao.Add(preencherUsuarioPermissao(usuarioPermissao));
                }

                return listaUsuarioPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }


        #region SCRIPTS

        /// <summary>
        /// Builds the filtered query but does not run it. Passing it on as IQueryable lets
        /// preencherUsuarioPermissaoScript fold its projection into the same SQL statement.
        /// </summary>
        public List<SC_UsuarioPermissao> getUsuarioPermissaoScriptByIdEmpCodUsuario(int idEmp, string codUsuario)
        {
            try
            {
                IQueryable<USUARIOPERMISSAO> listaPermisoesEntity = ConexaoEntity.uNIPRODEntities.USUARIOPERMISSAO.Where(row => row.CODUSUARIO == codUsuario && row.IDEMP == idEmp);

                return preencherUsuarioPermissaoScript(listaPermisoesEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Projects each permission row together with its PERMISSAO description and LOCAL into
        /// SC_UsuarioPermissao. Entity Framework translates the Select, navigation included, so
        /// ToList issues one query that returns the already joined columns.
        /// </summary>
        private List<SC_UsuarioPermissao> preencherUsuarioPermissaoScript(IQueryable<USUARIOPERMISSAO> listaPermisoesEntity)
        {
            try
            {
                List<SC_UsuarioPermissao> listaSCUsuarioPermissao;
                // Because this Select runs on IQueryable, only the listed columns are fetched. No
                // full entities are materialized or tracked for this result.
                listaSCUsuarioPermissao = listaPermisoesEntity.Select(row => new SC_UsuarioPermissao()
                {
                    DESCPERMISSAO = row.PERMISSAO.DESCRICAO,
                    LOCALPERMISSAO = row.PERMISSAO.LOCAL,
                    IDEMP = row.IDEMP,
                    IDPERMISSAO = row.IDPERMISSAO,
                    CODUSUARIO = row.CODUSUARIO,
                    INICIO_PERMISSAO = row.INICIO_PERMISSAO,
                    FIM_PERMISSAO = row.FIM_PERMISSAO
                }).ToList();

                return listaSCUsuarioPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion SCRIPTS




        /// <summary>
        /// Inserts one permission link with optional validity dates. No check for an existing
        /// identical row is made first, so uniqueness depends only on what the database enforces at
        /// SaveChanges.
        /// </summary>
        public void insertUsuarioPermissao(int idEmp, string codUsuario, int idPermissao, DateTime? inicioPermissao, DateTime? fimPermissao)
        {
            try
            {
                USUARIOPERMISSAO novoUsuarioPermissao = new USUARIOPERMISSAO();
                novoUsuarioPermissao.IDEMP = idEmp;
                novoUsuarioPermissao.CODUSUARIO = codUsuario;
                novoUsuarioPermissao.INICIO_PERMISSAO = inicioPermissao;
                novoUsuarioPermissao.FIM_PERMISSAO = fimPermissao;
                novoUsuarioPermissao.IDPERMISSAO = idPermissao;

                ConexaoEntity.uNIPRODEntitiesModificacao.USUARIOPERMISSAO.Add(novoUsuarioPermissao);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes the one link matched on permission, user and company. If none matches, nothing
        /// is saved. Like deleteUsuarioByCodUsuario, it finds the row on uNIPRODEntities and
        /// removes it through uNIPRODEntitiesModificacao.
        /// </summary>
        public void deleteUsuarioPermissaoByPermissaoUsuario(int idPermissao, string codUsuario, int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                USUARIOPERMISSAO usuarioPermissao = uNIPRODEntities.USUARIOPERMISSAO.FirstOrDefault(row => row.IDPERMISSAO == idPermissao && row.CODUSUARIO == codUsuario && row.IDEMP == idEmp);
                if (usuarioPermissao != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.USUARIOPERMISSAO.Remove(usuarioPermissao);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes every permission row of the user across all companies. With no matching rows,
        /// RemoveRange receives an empty sequence and the save has nothing from this call to write.
        /// </summary>
        public void deleteUsuarioPermissaoByUsuario(string codUsuario)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                var usuarioPermissaoEntity = uNIPRODEntities.USUARIOPERMISSAO.Where(row => row.CODUSUARIO == codUsuario);
                if (usuarioPermissaoEntity != null)
                {
                    // RemoveRange enumerates the query from the shared read context and marks each
                    // row for deletion on uNIPRODEntitiesModificacao. The rows are loaded from the
                    // database at this point, before SaveChanges issues the deletes.
                    ConexaoEntity.uNIPRODEntitiesModificacao.USUARIOPERMISSAO.RemoveRange(usuarioPermissaoEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion USUARIOPERMISSAO

        #region FORMULARIO

        #region PRIVATE

        /// <summary>
        /// Copies IDFORM, NOMEFORM, IDPERMISSAO and IDMODULO into a BD_Formulario. A null entity
        /// maps to null.
        /// </summary>
        private BD_Formulario preencherFormulario(FORMULARIO formularioEntity)
        {
            try
            {
                BD_Formulario formulario = null;
                if (formularioEntity != null)
                {
                    formulario = new BD_Formulario()
                    {
                        IDFORM = formularioEntity.IDFORM,
                        NOMEFORM = formularioEntity.NOMEFORM,
                        IDPERMISSAO = formularioEntity.IDPERMISSAO,
                        IDMODULO = formularioEntity.IDMODULO
                    };
                }
                return formulario;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher formulario (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Lists the forms of one module. Unknown module ids give an empty list, not an error.
        /// </summary>
        public List<BD_Formulario> getFormularioByIdModulo(int idModulo)
        {
            try
            {
                List<BD_Formulario> listaFormulario = new List<BD_Formulario>();

                IQueryable<FORMULARIO> formularioEntities = ConexaoEntity.uNIPRODEntities.FORMULARIO.Where(row => row.IDMODULO == idModulo);
                foreach (FORMULARIO formulario in formularioEntities)
                {
                    listaFormulario.Add(preencherFormulario(formulario));
                }

                return listaFormulario;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Finds a form by name, constrained to the module with the given NOMEMODULO, using a new
        /// context built for this call. A form name that exists only under another module gives
        /// null, as does an unknown module name.
        /// </summary>
        public BD_Formulario getFormularioByNomeFormNomeModuloBackgroud(string nomeFormulario, string nomeModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = new UNIPRODEntities()
                {
                    Database = { Connection = { ConnectionString = ConexaoEntity.stringConexao }, CommandTimeout = ConexaoEntity.TimeOut }
                };
                DbSet<FORMULARIO> formularioEntities = uNIPRODEntities.FORMULARIO;
                // row.MODULO.NOMEMODULO is translated into a join, so both names are matched in
                // one SQL query. If several rows match, the first returned is used.
                FORMULARIO formulario = formularioEntities.FirstOrDefault(row => row.NOMEFORM == nomeFormulario && row.MODULO.NOMEMODULO == nomeModulo);

                return preencherFormulario(formulario);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter formulario por nomeform (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks a form up by IDFORM on the shared context. It returns null when the id is unknown.
        /// </summary>
        public BD_Formulario getFormularioByIdForm(int idForm)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                FORMULARIO formularioEntity = uNIPRODEntities.FORMULARIO.FirstOrDefault(row => row.IDFORM == idForm);

                return preencherFormulario(formularioEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }


        #region SCRIPTS

        /// <summary>
        /// Loads every form into memory with ToList, then builds SC_Formulario entries that include
        /// the module name.
        /// </summary>
        public List<SC_Formulario> getFormularioScriptByTodos()
        {
            try
            {
                List<FORMULARIO> listaFormularioEntity = ConexaoEntity.uNIPRODEntities.FORMULARIO.ToList();

                return preencherFormularioScript(listaFormularioEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Runs as LINQ to Objects over an already loaded list, so row.MODULO is read from each
        /// entity in memory after the database query. A form whose MODULO is null makes this throw
        /// NullReferenceException, which the catch hands to Excecao.lancarExcecaoInnerException.
        /// </summary>
        private List<SC_Formulario> preencherFormularioScript(List<FORMULARIO> listaFormularioEntity)
        {
            try
            {
                List<SC_Formulario> listaSCFormulario;
                listaSCFormulario = listaFormularioEntity.Select(row => new SC_Formulario()
                {
                    NOMEMODULO = row.MODULO.NOMEMODULO,
                    IDFORM = row.IDFORM,
                    NOMEFORM = row.NOMEFORM,
                    IDPERMISSAO = row.IDPERMISSAO,
                    IDMODULO = row.IDMODULO
                }).ToList();

                return listaSCFormulario;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        #endregion SCRIPTS


        /// <summary>
        /// Overwrites IDPERMISSAO, NOMEFORM and IDMODULO of one form. An unknown idForm is silently
        /// ignored. Moving a form to another module is done by passing a new idModulo.
        /// </summary>
        public void updateFormularioDetalhesByIdForm(int idForm, int idPermissao, string nomeForm, int idModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                FORMULARIO formulario = uNIPRODEntities.FORMULARIO.FirstOrDefault(row => row.IDFORM == idForm);
                if (formulario != null)
                {
                    formulario.IDPERMISSAO = idPermissao;
                    formulario.NOMEFORM = nomeForm;
                    formulario.IDMODULO = idModulo;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes one form by IDFORM if it exists, through the same two-context Remove path as the
        /// other deletes.
        /// </summary>
        public void deleteFormularioByIdForm(int idForm)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                FORMULARIO formulario = uNIPRODEntities.FORMULARIO.FirstOrDefault(row => row.IDFORM == idForm);
                if (formulario != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.FORMULARIO.Remove(formulario);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes every form of one module. deleteModuloByIdModulo does not call this, so removing
        /// a module's forms is always a separate call.
        /// </summary>
        public void deleteFormularioByIdModulo(int idModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                IQueryable<FORMULARIO> formulario = uNIPRODEntities.FORMULARIO.Where(row => row.IDMODULO == idModulo);
                if (formulario != null)
                {
                    // RemoveRange enumerates the query at this point. A module with no forms
                    // passes an empty sequence and nothing is deleted.
                    ConexaoEntity.uNIPRODEntitiesModificacao.FORMULARIO.RemoveRange(formulario);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Inserts a form. IDFORM is not assigned here, so its value is whatever the entity default
        /// or the database provides at SaveChanges.
        /// </summary>
        public void insertFormulario(int idPermissao, string nomeForm, int idModulo)
        {
            try
            {
                FORMULARIO novoFormulario = new FORMULARIO();
                novoFormulario.IDPERMISSAO = idPermissao;
                novoFormulario.NOMEFORM = nomeForm;
                novoFormulario.IDMODULO = idModulo;

                ConexaoEntity.uNIPRODEntitiesModificacao.FORMULARIO.Add(novoFormulario);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion FORMULARIO

        #region MODULO

        #region PRIVATE

        /// <summary>
        /// Copies IDMODULO and NOMEMODULO into a BD_Modulo. A null entity maps to null.
        /// </summary>
        private BD_Modulo preencherModulo(MODULO moduloEntity)
        {
            try
            {
                BD_Modulo modulo = null;
                if (moduloEntity != null)
                {
                    modulo = new BD_Modulo()
                    {
                        IDMODULO = moduloEntity.IDMODULO,
                        NOMEMODULO = moduloEntity.NOMEMODULO
                    };
                }
                return modulo;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher modulo (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns the module with this id, or null when there is none.
        /// </summary>
        public BD_Modulo getModuloByIdModulo(int idModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                MODULO moduloEntity = uNIPRODEntities.MODULOes.FirstOrDefault(row => row.IDMODULO == idModulo);

                return preencherModulo(moduloEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Matches NOMEMODULO exactly. If several modules share a name, the first row returned is
        /// used. Unlike getModuloByIdModulo, failures get a prefixed message here.
        /// </summary>
        public BD_Modulo getModuloByNomeModulo(string nomeModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                MODULO moduloEntity = uNIPRODEntities.MODULOes.FirstOrDefault(row => row.NOMEMODULO == nomeModulo);

                return preencherModulo(moduloEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter modulo por nomeModulo (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads every module with ToList before mapping. An empty table yields an empty list.
        /// </summary>
        public List<BD_Modulo> getModuloByTodos()
        {
            try
            {
                List<BD_Modulo> listaModulo = new List<BD_Modulo>();

                List<MODULO> moduloEntities = ConexaoEntity.uNIPRODEntities.MODULOes.ToList();
                foreach (MODULO modulo in moduloEntities)
                {
                    BD_Modulo itemModulo = preencherModulo(modulo);
                    listaModulo.Add(itemModulo);
                }
                return listaModulo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Renames one module. An unknown idModulo means nothing is saved and no error is raised.
        /// </summary>
        public void updateModuloDetalhesByIdModulo(int idModulo, string nomeModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                MODULO modulo = uNIPRODEntities.MODULOes.FirstOrDefault(row => row.IDMODULO == idModulo);
                if (modulo != null)
                {
                    modulo.NOMEMODULO = nomeModulo;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes one module row. Forms pointing at it are not deleted by this method.
        /// </summary>
        public void deleteModuloByIdModulo(int idModulo)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                MODULO modulo = uNIPRODEntities.MODULOes.FirstOrDefault(row => row.IDMODULO == idModulo);
                if (modulo != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.MODULOes.Remove(modulo);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Inserts a module and returns its IDMODULO as read from the entity after the save.
        /// </summary>
        public int insertModulo(string nomeModulo)
        {
            try
            {
                MODULO novoModulo = new MODULO();
                novoModulo.NOMEMODULO = nomeModulo;

                ConexaoEntity.uNIPRODEntitiesModificacao.MODULOes.Add(novoModulo);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // The id is read after SaveChanges, so the caller gets any key value the save
                // wrote back to the entity, not the value the entity had before the insert.
                return novoModulo.IDMODULO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion MODULO

        #region LOG FOCO

        #region PRIVATE

        /// <summary>
        /// Copies the eight LOGFOCO columns into a BD_LogFoco. Unlike most preencher helpers, its
        /// catch goes through Excecao.lancarExcecaoInnerException instead of a prefixed message.
        /// </summary>
        private BD_LogFoco preencherLogFoco(LOGFOCO logFocoEntity)
        {
            try
            {
                BD_LogFoco logFoco = null;
                if (logFocoEntity != null)
                {
                    logFoco = new BD_LogFoco()
                    {
                        IDLOG = logFocoEntity.IDLOG,
                        DESCRICAO = logFocoEntity.DESCRICAO,
                        CAMINHO = logFocoEntity.CAMINHO,
                        FORMULARIO = logFocoEntity.FORMULARIO,
                        DATA = logFocoEntity.DATA,
                        USUARIO = logFocoEntity.USUARIO,
                        IDORIGEM = logFocoEntity.IDORIGEM,
                        DESCORIGEM = logFocoEntity.DESCORIGEM
                    };
                }
                return logFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns log entries whose DATA lies between dataInicio and dataFim, with both ends
        /// included. If dataFim is a midnight value, entries later that same day fall outside the
        /// range, so a caller wanting whole days must pass the end of the last day.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.DATA >= dataInicio && row.DATA <= dataFim);

                // The deferred query runs here, and each row is mapped while the result is read.
                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds an exact IDORIGEM match to the inclusive date range. IDORIGEM is a string in this
        /// table, while the locked-record methods take an int origin id.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByIdOrigem(string idOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.IDORIGEM == idOrigem && row.DATA >= dataInicio && row.DATA <= dataFim);

                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Requires both IDORIGEM and DESCORIGEM to match exactly, together with the inclusive date
        /// range. Leaving one of them out needs getLogFocoByIdOrigem or getLogFocoByDescOrigem
        /// instead.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByIdOrigemDescOrigem(string idOrigem, string descOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.IDORIGEM == idOrigem && row.DESCORIGEM == descOrigem && row.DATA >= dataInicio && row.DATA <= dataFim);

                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters on DESCORIGEM and the inclusive date range only, so entries from every IDORIGEM
        /// under that description are returned.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByDescOrigem(string descOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.DESCORIGEM == descOrigem && row.DATA >= dataInicio && row.DATA <= dataFim);

                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike the other log filters, this is a substring match. The DESCRICAO column is
        /// upper-cased in the query, but the search term is not. An upper-case term such as "ERRO"
        /// matches a stored "Erro ao gravar" regardless of how the database compares case.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByDescricao(string descricao, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                // ToUpper and Contains are translated into SQL, so the substring search and the
                // date range are evaluated on the server.
                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.DESCRICAO.ToUpper().Contains(descricao) && row.DATA >= dataInicio && row.DATA <= dataFim);

                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Matches the FORMULARIO column exactly, combined with the inclusive date range. The names
        /// listed by getFormularioLogScriptByTodos are the values this filter can match.
        /// </summary>
        public List<BD_LogFoco> getLogFocoByFormulario(string formulario, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<BD_LogFoco> listaLogFoco = new List<BD_LogFoco>();

                IQueryable<LOGFOCO> logFocoEntities = ConexaoEntity.uNIPRODEntities.LOGFOCOes.Where(row => row.FORMULARIO == formulario && row.DATA >= dataInicio && row.DATA <= dataFim);

                foreach (LOGFOCO logFocoEntity in logFocoEntities)
                {
                    BD_LogFoco logFoco = preencherLogFoco(logFocoEntity);
                    listaLogFoco.Add(logFoco);
                }

                return listaLogFoco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region scripts

        /// <summary>
        /// Returns one SC_FormularioLog per distinct FORMULARIO value found in the log table. The
        /// projection and Distinct are both translated, so the database does the de-duplication and
        /// only the names are transferred.
        /// </summary>
        public List<SC_FormularioLog> getFormularioLogScriptByTodos()
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.LOGFOCOes
                    .Select(grupo => new SC_FormularioLog()
                    {
                        NOMEFORMULARIOLOG = grupo.FORMULARIO
                    }).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion scripts

        /// <summary>
        /// Writes one focus-log row. DATA is not taken from the client: getDataAtualBackground asks
        /// the database for its current time on a separate context before the insert.
        /// </summary>
        public void setLogFoco(string descricao, string caminho, string formulario, string codUsuario, string idOrigem, string descOrigem)
        {
            try
            {

                LOGFOCO logFoco;
                logFoco = new LOGFOCO()
                {
                    DESCRICAO = descricao,
                    CAMINHO = caminho,
                    FORMULARIO = formulario,
                    DATA = getDataAtualBackground(),
                    USUARIO = codUsuario,
                    IDORIGEM = idOrigem,
                    DESCORIGEM = descOrigem
                };

                // The entity is added to the shared read context, and SaveChanges is called on
                // uNIPRODEntitiesModificacao. The row is inserted only if that context tracks the
                // addition.
                ConexaoEntity.uNIPRODEntities.LOGFOCOes.Add(logFoco);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Returns the database server's current time by running SELECT GETDATE() on a fresh
        /// context. Single requires exactly one row, which GETDATE() always yields; otherwise it
        /// would throw.
        /// </summary>
        public DateTime getDataAtualBackground()
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = new UNIPRODEntities()
                {
                    Database = { Connection = { ConnectionString = ConexaoEntity.stringConexao }, CommandTimeout = ConexaoEntity.TimeOut }
                };
                // GETDATE() is a SQL Server function that returns the server's local date and
                // time, so timestamps from different client machines share one clock.
                return uNIPRODEntities.Database.SqlQuery<DateTime>("SELECT GETDATE()").Single();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion LOG FOCO

        #region FERIADO

        #region PRIVATE

        /// <summary>
        /// Copies DIA, MES, ANO and DESCRICAO into a BD_Feriado. A null entity maps to null.
        /// </summary>
        private BD_Feriado preencherFeriado(FERIADO feriadoEntity)
        {
            try
            {
                BD_Feriado feriado = null;
                if (feriadoEntity != null)
                {
                    feriado = new BD_Feriado()
                    {
                        DIA = feriadoEntity.DIA,
                        MES = feriadoEntity.MES,
                        ANO = feriadoEntity.ANO,
                        DESCRICAO = feriadoEntity.DESCRICAO
                    };
                }
                return feriado;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher feriado (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Matches day, month and year exactly. A holiday stored for one year does not match the
        /// same day in another year, and an unknown date returns null.
        /// </summary>
        public BD_Feriado getFeriadoByData(int dia, int mes, int ano)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;
                FERIADO feriadoEntity = uNIPRODEntities.FERIADO.FirstOrDefault(row => row.DIA == dia && row.MES == mes && row.ANO == ano);
                return preencherFeriado(feriadoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao filtrar feriado por data (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads every holiday row into memory, then maps each one. An empty table gives an empty
        /// list.
        /// </summary>
        public List<BD_Feriado> getFeriadoByTodos()
        {
            try
            {
                List<BD_Feriado> listaFeriado = new List<BD_Feriado>();
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;
                List<FERIADO> feriadoEntities = uNIPRODEntities.FERIADO.ToList();
                foreach (FERIADO feriado in feriadoEntities)
                {
                    listaFeriado.Add(preencherFeriado(feriado));
                }

                return listaFeriado;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao filtrar feriado todos (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts a holiday without checking for an existing row on the same date. Whether a
        /// second row for that date is accepted depends on the database at SaveChanges.
        /// </summary>
        public void setFeriado(int dia, int mes, int ano, string descricao)
        {
            try
            {
                FERIADO novoFeriado;

                novoFeriado = new FERIADO()
                {
                    DIA = dia,
                    MES = mes,
                    ANO = ano,
                    DESCRICAO = descricao
                };

                // As in setLogFoco, the Add happens on uNIPRODEntities and the save on
                // uNIPRODEntitiesModificacao, so the insert relies on those two sharing tracked
                // changes.
                ConexaoEntity.uNIPRODEntities.FERIADO.Add(novoFeriado);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes the holiday on the exact date if one exists. getFeriadoByData and this method
        /// use the same three-column match.
        /// </summary>
        public void deleteFeriado(int dia, int mes, int ano)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                FERIADO feriado = uNIPRODEntities.FERIADO.FirstOrDefault(row => row.DIA == dia && row.MES == mes && row.ANO == ano);
                if (feriado != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.FERIADO.Remove(feriado);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion FERIADO

        #region NOTIFICACAO     
        /// <summary>
        /// Creates a notification for codUsuarioNot. DATACRIACAO is the server time from
        /// getDataAtualBackground, DATANOT is the caller's value, and DATAVISUALIZACAO starts as
        /// null.
        /// </summary>
        public void setNotificacao(string descricao, string codUsuarioCriacao, string codUsuarioNot, DateTime dataNot, bool isChamado)
        {
            try
            {

                NOTIFICACAO notificacao;
                notificacao = new NOTIFICACAO()
                {
                    DESCRICAO = descricao,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    CODUSUARIONOT = codUsuarioNot,
                    DATACRIACAO = getDataAtualBackground(),
                    DATANOT = dataNot,
                    DATAVISUALIZACAO = null,
                    ISCHAMADO = isChamado
                };

                // Add on the shared read context, save on uNIPRODEntitiesModificacao, the same
                // pairing as setLogFoco and setFeriado.
                ConexaoEntity.uNIPRODEntities.NOTIFICACAO.Add(notificacao);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion NOTIFICACAO


        #region EMPRESA

        #region PRIVATE

        /// <summary>
        /// Copies fourteen EMPRESA columns, LOGO included, into a BD_Empresa. A null entity maps to
        /// null. Its catch uses Excecao.lancarExcecaoInnerException.
        /// </summary>
        private BD_Empresa preencherEmpresa(EMPRESA empresaEntity)
        {
            try
            {
                BD_Empresa empresa = null;
                if (empresaEntity != null)
                {
                    empresa = new BD_Empresa()
                    {
                        IDEMP = empresaEntity.IDEMP,
                        NOME = empresaEntity.NOME,
                        IDCLIENTE = empresaEntity.IDCLIENTE,
                        ATIVO = empresaEntity.ATIVO,
                        PERCFATURA = empresaEntity.PERCFATURA,
                        LOGO = empresaEntity.LOGO,
                        CODREGIMETRIBUTARIO = empresaEntity.CODREGIMETRIBUTARIO,
                        VALORFRETECTRC = empresaEntity.VALORFRETECTRC,
                        EMITEPEDIDO = empresaEntity.EMITEPEDIDO,
                        IDEMPFATURAMENTO = empresaEntity.IDEMPFATURAMENTO,
                        IDTRAPADRAO = empresaEntity.IDTRAPADRAO,
                        RNTRC = empresaEntity.RNTRC,
                        IDEMPESTOQUE = empresaEntity.IDEMPESTOQUE,
                        PERMITEPERSONALISADO = empresaEntity.PERMITEPERSONALISADO
                    };
                }
                return empresa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        #region PUBLIC

        /// <summary>
        /// Looks a company up on a context made by criarInstanciaUNIPRODEntities for this call. It
        /// returns null when idEmp is unknown.
        /// </summary>
        public BD_Empresa getEmpresaByIdEmpBackground(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                EMPRESA empresaEntity = uNIPRODEntities.EMPRESAs.FirstOrDefault(row => row.IDEMP == idEmp);
                return preencherEmpresa(empresaEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter empresa por idemp (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns every company, active or not, on a fresh context. AsQueryable on the DbSet adds
        /// no filter, and the rows are read as the foreach enumerates them.
        /// </summary>
        public List<BD_Empresa> getEmpresaByTodas()
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                IQueryable<EMPRESA> empresaEntities = uNIPRODEntities.EMPRESAs.AsQueryable();
                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }
                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter empresa todas (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns companies with EMITEPEDIDO true. ATIVO is not checked, so inactive companies
        /// with that flag are included.
        /// </summary>
        public List<BD_Empresa> getEmpresaByEmitePedido()
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();

                List<EMPRESA> empresaEntities = ConexaoEntity.uNIPRODEntities.EMPRESAs.Where(row => row.EMITEPEDIDO == true).ToList();

                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }

                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter empresa todas (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Matches CLIENTEEMPRESA.CNPJCPF exactly through a join. The argument must be formatted
        /// the same way as the stored value, with or without punctuation as stored. More than one
        /// company can share a client, hence the list.
        /// </summary>
        public List<BD_Empresa> getEmpresaByCNPJ(string cnpj)
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();

                IQueryable<EMPRESA> empresaEntities = ConexaoEntity.uNIPRODEntities.EMPRESAs.Where(row => row.CLIENTEEMPRESA.CNPJCPF == cnpj);
                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }

                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }


        /// <summary>
        /// Returns companies with USAEMISSORNFSE true, without an ATIVO filter.
        /// </summary>
        public List<BD_Empresa> getEmpresaByUsaEmissorNFSe()
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();

                IQueryable<EMPRESA> empresaEntities = ConexaoEntity.uNIPRODEntities.EMPRESAs.Where(row => row.USAEMISSORNFSE == true);

                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }

                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }


        /// <summary>
        /// The list's Contains is translated into an IN clause over IDEMP. Each company appears at
        /// most once whatever duplicates the list holds, and an empty list returns no rows. The
        /// list is read when the foreach runs the query.
        /// </summary>
        public List<BD_Empresa> getEmpresaByListaIdEmp(List<int> listaIdEmp)
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();
                IQueryable<EMPRESA> empresaEntities = ConexaoEntity.uNIPRODEntities.EMPRESAs.Where(row => listaIdEmp.Contains(row.IDEMP));

                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }
                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Requires both ISFATURAFRANQUIA and ATIVO to be true, and materializes the rows with
        /// ToList before mapping.
        /// </summary>
        public List<BD_Empresa> getEmpresaByIsFaturaFranquia()
        {
            try
            {
                List<BD_Empresa> listaEmpresa = new List<BD_Empresa>();

                List<EMPRESA> empresaEntities = ConexaoEntity.uNIPRODEntities.EMPRESAs.Where(row => row.ISFATURAFRANQUIA == true && row.ATIVO == true).ToList();

                foreach (EMPRESA empresa in empresaEntities)
                {
                    listaEmpresa.Add(preencherEmpresa(empresa));
                }

                return listaEmpresa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns CONTABILIDADECNPJNFE for one company, or null when the company does not exist. A
        /// null result can therefore mean a missing company or an empty column.
        /// </summary>
        public string scalarEmpresaContabilidadeCNPJNFEByIdEmp(int idEmp)
        {
            try
            {
                EMPRESA empresa = ConexaoEntity.uNIPRODEntities.EMPRESAs.FirstOrDefault(row => row.IDEMP == idEmp);
                return empresa?.CONTABILIDADECNPJNFE;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Returns USAIMPORTADORXML for one company. It returns null when idEmp is unknown, so null
        /// is not the same as false.
        /// </summary>
        public bool? scalarEmpresaUsaImportadorXMLByIdEmp(int idEmp)
        {
            try
            {
                EMPRESA empresa = ConexaoEntity.uNIPRODEntities.EMPRESAs.FirstOrDefault(row => row.IDEMP == idEmp);
                return empresa?.USAIMPORTADORXML;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Reads the invoicing percentage for one company and subcategory pair on a fresh context.
        /// It returns null when that pair has no EMPRESAPERCFATURA row. This is separate from the
        /// PERCFATURA column that preencherEmpresa copies from EMPRESA.
        /// </summary>
        public decimal? scalarEmpresaPercFaturaByEmpSubCat(int idEmp, int idSubCategoria)
        {
            try
            {
                EMPRESAPERCFATURA percEmpresa = ConexaoEntity.criarInstanciaUNIPRODEntities().EMPRESAPERCFATURA.FirstOrDefault(row => row.IDEMP == idEmp && row.IDSUBCATEGORIA == idSubCategoria);
                return percEmpresa?.PERCFATURA;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        #endregion PUBLIC

        #region EMPRESALOCALXML
        #region PRIVATE
        /// <summary>
        /// Projects EMPRESALOCALXML rows into BD_EmpresaLocalXml inside the query. Only IDEMP and
        /// LOCALXML are fetched, and ToList runs it.
        /// </summary>
        private List<BD_EmpresaLocalXml> PreencherEmpresaLocalXml(IQueryable<EMPRESALOCALXML> listaEntity)
        {
            try
            {
                List<BD_EmpresaLocalXml> listaEmpresaLocalXml;
                listaEmpresaLocalXml = listaEntity.Select(localXml => new BD_EmpresaLocalXml()
                {
                    IDEMP = localXml.IDEMP,
                    LOCALXML = localXml.LOCALXML
                }).ToList();

                return listaEmpresaLocalXml;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        #endregion PRIVATE
        #region PUBLIC

        /// <summary>
        /// Fetches every local-XML row of the company into a list, then keeps the first. The result
        /// is null when the company has none. With several rows, which one comes first is not
        /// fixed, since no ordering is applied.
        /// </summary>
        public BD_EmpresaLocalXml GetEmpresaLocalXmlByIdEmp(int idEmp)
        {
            try
            {

                IQueryable<EMPRESALOCALXML> listaEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().EMPRESALOCALXML.Where(localXml => localXml.IDEMP == idEmp);

                return PreencherEmpresaLocalXml(listaEntity).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion PUBLIC

        #endregion EMPRESALOCALXML

        #region AUTOINC
        #region PUBLIC

        /// <summary>
        /// Calls RETORNARGAUTOINC for codAutoInc on a fresh context and returns the first value it
        /// yields. For example, a result of 15 returns 15, while an empty result or a null value
        /// returns 0. A 0 from this method does not by itself tell the caller which of those
        /// happened.
        /// </summary>
        public int setAutoInc(string codAutoInc)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                int autoIncValue = 0;

                System.Data.Entity.Core.Objects.ObjectResult<int?> retAutoInc;

                // An ObjectResult can be enumerated only once, so the value is read with a single
                // FirstOrDefault and not inspected again.
                retAutoInc = uNIPRODEntities.RETORNARGAUTOINC(codAutoInc);
                if (retAutoInc != null)
                {
                    autoIncValue = retAutoInc.FirstOrDefault() ?? 0;
                }

                return autoIncValue;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Same pattern as setAutoInc, but calls RETORNARGAUTOINC_CODSERIE with a series code. A
        /// null ObjectResult, an empty result or a null value all give 0.
        /// </summary>
        public int updateAutoIncByCodSerie(string codSerie)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                System.Data.Entity.Core.Objects.ObjectResult<int?> retAutoIncByCodSerie;
                retAutoIncByCodSerie = uNIPRODEntities.RETORNARGAUTOINC_CODSERIE(codSerie);

                return retAutoIncByCodSerie?.FirstOrDefault() ?? 0;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Counts AUTOINC rows with this CODAUTOINC on a fresh context. 0 means no row uses the
        /// code.
        /// </summary>
        public int scalarAutoIncCountByCodAutoInc(string codAutoInc)
        {
            try
            {
                int count;

                count = ConexaoEntity.criarInstanciaUNIPRODEntities().AUTOINC.Count(row => row.CODAUTOINC == codAutoInc);

                return count;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Counts AUTOINC rows whose CODSERIE matches. It is the series-code counterpart of
        /// scalarAutoIncCountByCodAutoInc.
        /// </summary>
        public int scalarAutoIncCountByCodSerie(string codSerie)
        {
            try
            {
                int count;

                count = ConexaoEntity.criarInstanciaUNIPRODEntities().AUTOINC.Count(row => row.CODSERIE == codSerie);

                return count;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion PUBLIC
        #endregion AUTOINC

        #region REGISTROBLOQUEADO

        #region PRIVATE

        /// <summary>
        /// Copies IDORIGEM, DESCORIGEM and CODUSUARIO into a BD_RegistroBloqueado. A null entity
        /// maps to null.
        /// </summary>
        private BD_RegistroBloqueado preencherRegistroBloqueado(REGISTROBLOQUEADO registroBloqueadoEntity)
        {
            try
            {
                BD_RegistroBloqueado registroBloqueado = null;
                if (registroBloqueadoEntity != null)
                {
                    registroBloqueado = new BD_RegistroBloqueado()
                    {
                        IDORIGEM = registroBloqueadoEntity.IDORIGEM,
                        DESCORIGEM = registroBloqueadoEntity.DESCORIGEM,
                        CODUSUARIO = registroBloqueadoEntity.CODUSUARIO
                    };
                }
                return registroBloqueado;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher registro bloqueado (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns the lock for the record identified by IDORIGEM and DESCORIGEM, or null when the
        /// record is not locked. CODUSUARIO in the result tells which user holds it.
        /// </summary>
        public BD_RegistroBloqueado getRegistroBloqueadoByOrigem(int idOrigem, string descOrigem)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                REGISTROBLOQUEADO registroBloqueadoEntity = uNIPRODEntities.REGISTROBLOQUEADOes.FirstOrDefault(row => row.IDORIGEM == idOrigem && row.DESCORIGEM == descOrigem);

                return preencherRegistroBloqueado(registroBloqueadoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter registro bloqueado por origem (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// This method has no try/catch, so any exception from the query reaches the caller
        /// unchanged, not wrapped or passed to Excecao.
        /// </summary>
        public List<BD_RegistroBloqueado> getRegistroBloqueadoByTodos()
        {

            // ToList loads every lock row before mapping, so the list reflects the table at the
            // moment of this query.
            List<REGISTROBLOQUEADO> registroBloqueadoEntities = ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.ToList();
            List<BD_RegistroBloqueado> listaRegistroBloqueado = new List<BD_RegistroBloqueado>();
            foreach (REGISTROBLOQUEADO registroBloqueado in registroBloqueadoEntities)
            {
                listaRegistroBloqueado.Add(preencherRegistroBloqueado(registroBloqueado));
            }

            return listaRegistroBloqueado;

        }

        /// <summary>
        /// Takes a lock on a record for codUsuario. For example, if record 10 with description
        /// "PEDIDO" is locked by U1, a second call by U1 does nothing, a call by U2 throws, and a
        /// call on an unlocked record adds a new row for the caller.
        /// </summary>
        public void setRegistroBloqueado(int idOrigem, string descOrigem, string codUsuario)
        {
            try
            {
                REGISTROBLOQUEADO registroBloqueadoEntity = ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.FirstOrDefault(row => row.IDORIGEM == idOrigem && row.DESCORIGEM == descOrigem);

                if (registroBloqueadoEntity != null)
                {
                    // The exception thrown here is caught by this method's own catch below and
                    // passed through Excecao.lancarExcecaoInnerException. Callers therefore get
                    // that helper's result, not this exception directly.
                    if (registroBloqueadoEntity.CODUSUARIO != codUsuario)
                    {
                        throw new Exception(string.Format("O registro ID: '{0}', DESC: '{1}'´já está bloqueado para o Usuário: '{2}'.", idOrigem, descOrigem, codUsuario));
                    }
                }
                else
                {
                    REGISTROBLOQUEADO registroBloqueadoEntity_ = new REGISTROBLOQUEADO()
                    {
                        IDORIGEM = idOrigem,
                        DESCORIGEM = descOrigem,
                        CODUSUARIO = codUsuario
                    };

                    // Add on the shared read context, save on uNIPRODEntitiesModificacao, so the
                    // new lock row is written only if that context sees the addition.
                    ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.Add(registroBloqueadoEntity_);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Removes the lock on a record whatever user holds it, since CODUSUARIO is not compared.
        /// If the record is not locked, nothing is saved.
        /// </summary>
        public void deleteRegistroBloqueado(int idOrigem, string descOrigem)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                REGISTROBLOQUEADO registroBloqueado = uNIPRODEntities.REGISTROBLOQUEADOes.FirstOrDefault(row => row.IDORIGEM == idOrigem && row.DESCORIGEM == descOrigem);
                if (registroBloqueado != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.REGISTROBLOQUEADOes.Remove(registroBloqueado);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion REGISTROBLOQUEADO

        #region PERMISSAO

        #region PRIVATE

        /// <summary>
        /// Copies IDPERMISSAO, DESCRICAO, LOCAL and ATIVA into a BD_Permissao. ATIVA is a byte,
        /// matching the byte parameter taken by the update and insert methods. A null entity maps
        /// to null.
        /// </summary>
        private BD_Permissao preencherPermissao(PERMISSAO permissaoEntity)
        {
            try
            {
                BD_Permissao permissao = null;
                if (permissaoEntity != null)
                {
                    permissao = new BD_Permissao()
                    {
                        IDPERMISSAO = permissaoEntity.IDPERMISSAO,
                        DESCRICAO = permissaoEntity.DESCRICAO,
                        LOCAL = permissaoEntity.LOCAL,
                        ATIVA = permissaoEntity.ATIVA
                    };
                }
                return permissao;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher permissao (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns one permission by id, or null when the id is unknown.
        /// </summary>
        public BD_Permissao getPermissaoByIdPermissao(int idPermissao)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                PERMISSAO permissaoEntity = uNIPRODEntities.PERMISSAO.FirstOrDefault(row => row.IDPERMISSAO == idPermissao);

                return preencherPermissao(permissaoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter permissao por idPermissao (DAOGeral): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads every permission, active or not, into memory before mapping.
        /// </summary>
        public List<BD_Permissao> getPermissaoByTodos()
        {
            try
            {
                List<BD_Permissao> listaPermissao = new List<BD_Permissao>();

                List<PERMISSAO> permissaoEntities = ConexaoEntity.uNIPRODEntities.PERMISSAO.ToList();
                foreach (PERMISSAO permissao in permissaoEntities)
                {
                    BD_Permissao itemPermissao = preencherPermissao(permissao);
                    listaPermissao.Add(itemPermissao);
                }
                return listaPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Returns the permissions the user does not hold in company idEmp. For example, if the
        /// user holds P1 in company 1 and P2 only in company 2, a call for company 1 returns P2 and
        /// every other permission except P1.
        /// </summary>
        public List<BD_Permissao> getPermissaoByUsuarioNaoTemIdEmp(string codUsuario, int idEmp)
        {
            try
            {
                List<BD_Permissao> listaPermissao = new List<BD_Permissao>();

                // The nested Where and Count over USUARIOPERMISSAO are translated into a
                // correlated subquery. The test runs per permission on the server, not over loaded
                // collections.
                IQueryable<PERMISSAO> permissaoEntities = ConexaoEntity.uNIPRODEntities.PERMISSAO.Where(row => row.USUARIOPERMISSAO.Where(usuaPerm => usuaPerm.CODUSUARIO == codUsuario && usuaPerm.IDEMP == idEmp).Count() == 0);
                foreach (PERMISSAO permissao in permissaoEntities)
                {
                    BD_Permissao itemPermissao = preencherPermissao(permissao);
                    listaPermissao.Add(itemPermissao);
                }

                return listaPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the permissions, in company idEmp, that the leader holds and the user does not.
        /// For example, P1 held by the leader only is returned, P2 held by both is not, and P3 held
        /// by the leader only in another company is not.
        /// </summary>
        public List<BD_Permissao> getPermissaoByUsuarioNaoTemCodLiderIdEmp(string codUsuario, string codLider, int idEmp)
        {
            try
            {
                List<BD_Permissao> listaPermissao = new List<BD_Permissao>();

                IQueryable<PERMISSAO> permissaoEntities = ConexaoEntity.uNIPRODEntities.PERMISSAO.Where(
                    row => row.USUARIOPERMISSAO.Where(usuaPerm => usuaPerm.CODUSUARIO == codUsuario && usuaPerm.IDEMP == idEmp).Count() == 0 &&
                        row.USUARIOPERMISSAO.Where(usuaPerm => usuaPerm.CODUSUARIO == codLider && usuaPerm.IDEMP == idEmp).Count() > 0);
                foreach (PERMISSAO permissao in permissaoEntities)
                {
                    BD_Permissao itemPermissao = preencherPermissao(permissao);
                    listaPermissao.Add(itemPermissao);
                }

                return listaPermissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the highest IDPERMISSAO. Max over an int column fails when the PERMISSAO table
        /// has no rows, and that exception goes to Excecao.lancarExcecaoInnerException.
        /// </summary>
        public int scalarPermissaoMaxIdPermissao()
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.PERMISSAO.Max(row => row.IDPERMISSAO);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Overwrites DESCRICAO, LOCAL and ATIVA of one permission. An unknown idPermissao is
        /// silently ignored.
        /// </summary>
        public void updatePermissaoDetalhesByIdPermissao(int idPermissao, string descricao, string local, byte ativa)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                PERMISSAO permissao = uNIPRODEntities.PERMISSAO.FirstOrDefault(row => row.IDPERMISSAO == idPermissao);
                if (permissao != null)
                {
                    permissao.DESCRICAO = descricao;
                    permissao.LOCAL = local;
                    permissao.ATIVA = ativa;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes one permission if it exists. USUARIOPERMISSAO and FORMULARIO rows that reference
        /// it are not touched by this method.
        /// </summary>
        public void deletePermissaoByIdPermissao(int idPermissao)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                PERMISSAO permissao = uNIPRODEntities.PERMISSAO.FirstOrDefault(row => row.IDPERMISSAO == idPermissao);
                if (permissao != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.PERMISSAO.Remove(permissao);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Inserts a permission with an IDPERMISSAO supplied by the caller, unlike insertFormulario
        /// and insertModulo, which leave the id unset. A clashing id can only surface as an
        /// exception from SaveChanges.
        /// </summary>
        public void insertPermissao(int idPermissao, string descricao, string local, byte ativa)
        {
            try
            {
                PERMISSAO novoPermissao = new PERMISSAO();
                novoPermissao.IDPERMISSAO = idPermissao;
                novoPermissao.DESCRICAO = descricao;
                novoPermissao.LOCAL = local;
                novoPermissao.ATIVA = ativa;

                ConexaoEntity.uNIPRODEntitiesModificacao.PERMISSAO.Add(novoPermissao);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion PERMISSAO

        #region PARAMS

        #region PRIVATE

        /// <summary>
        /// Copies the ZZGPARAMS row of one company into a BD_Params. The mixed-case entity
        /// properties, such as ErrorEPA or DataApura, become upper-case model properties, and a few
        /// names differ beyond case, such as TextoLinkPBHnaNFe to TEXTOLINKPBHNANFE. A null entity
        /// maps to null.
        /// </summary>
        private BD_Params preencherParams(ZZGPARAMS paramsEntity)
        {
            try
            {
                BD_Params paramsModel = null;
                if (paramsEntity != null)
                {
                    paramsModel = new BD_Params()
                    {
                        IDEMP = paramsEntity.IDEMP,
                        IDMOV = paramsEntity.IDMOV,
                        IDMOV2 = paramsEntity.IDMOV2,
                        IDMOV3 = paramsEntity.IDMOV3,
                        ERROREPA = paramsEntity.ErrorEPA,
                        ERROREXP = paramsEntity.ErrorExp,
                        ERRORENT = paramsEntity.ErrorEnt,
                        NUMVALIDE = paramsEntity.NumValide,
                        CODCOLIGADA = paramsEntity.CODCOLIGADA,
                        DATAAPURA = paramsEntity.DataApura,
                        DATAAPURABALCAO = paramsEntity.DataApuraBalcao,
                        DATAAPURAENCOM = paramsEntity.DataApuraEncom,
                        DATAAPURAEXPED = paramsEntity.DataApuraExped,
                        APRURANDOBALCAO = paramsEntity.APRURANDOBALCAO,
                        APRURANDOENCOM = paramsEntity.APRURANDOENCOM,
                        APRURANDOEXPED = paramsEntity.APRURANDOEXPED,
                        IDCLIENTEALVO = paramsEntity.IDCLIENTEALVO,
                        ALIQPIS = paramsEntity.AliqPIS,
                        ALIQCOFINS = paramsEntity.AliqCOFINS,
                        ALIQISS = paramsEntity.AliqISS,
                        DATAULTIMAAGENDA = paramsEntity.DataUltimaAgenda,
                        APURANDOCAIXA = paramsEntity.APURANDOCAIXA,
                        DATAAPURACAIXA = paramsEntity.DataApuraCAIXA,
                        TEXTOPADRAOBOLETO = paramsEntity.textoPadraoBoleto,
                        VALIDADEORCAMENTO = paramsEntity.validadeOrcamento,
                        VENCIMENTOORCAMENTO = paramsEntity.vencimentoOrcamento,
                        HORACARRODEFINIDO = paramsEntity.horaCarroDefinido,
                        VALORMINIMODP = paramsEntity.ValorMinimoDP,
                        DATAFECHAMENTOINSUMOS = paramsEntity.DataFechamentoInsumos,
                        FECHANDOCAIXA = paramsEntity.FECHANDOCAIXA,
                        FUSOEMISSAO = paramsEntity.FUSOEMISSAO,
                        FUSOSAIDA = paramsEntity.FUSOSAIDA,
                        DATASAIDAROTA = paramsEntity.DataSaidaRota,
                        HORAAPURABALCAO = paramsEntity.HoraApuraBalcao,
                        HORAAPURAENCOM = paramsEntity.HoraApuraEncom,
                        HORAAPURAEXPED = paramsEntity.HoraApuraExped,
                        IDMOVPERSONALINICIO = paramsEntity.IDMOVPERSONALINICIO,
                        IDMOVPERSONALFIM = paramsEntity.IDMOVPERSONALFIM,
                        IDMOVBALCAOINICIO = paramsEntity.IDMOVBALCAOINICIO,
                        IDMOVBALCAOFIM = paramsEntity.IDMOVBALCAOFIM,
                        IDMOVEXPEDICAOINICIO = paramsEntity.IDMOVEXPEDICAOINICIO,
                        IDMOVEXPEDICAOFIM = paramsEntity.IDMOVEXPEDICAOFIM,
                        IDMOVREPOSICAOINICIO = paramsEntity.IDMOVREPOSICAOINICIO,
                        IDMOVREPOSICAOFIM = paramsEntity.IDMOVREPOSICAOFIM,
                        DATAAPURAREPOSICAO = paramsEntity.DataApuraReposicao,
                        APRURANDOREPOSICAO = paramsEntity.APRURANDOReposicao,
                        HORAAPURAREPOSICAO = paramsEntity.HoraApuraReposicao,
                        IDMOVPERSONAL = paramsEntity.IDMOVPERSONAL,
                        IDMOVBALCAO = paramsEntity.IDMOVBALCAO,
                        IDMOVEXPEDICAO = paramsEntity.IDMOVEXPEDICAO,
                        IDMOVREPOSICAO = paramsEntity.IDMOVREPOSICAO,
                        UTILIZANDOEMISSOR = paramsEntity.UTILIZANDOEMISSOR,
                        DATAAPLICACAOPRECO = paramsEntity.DATAAPLICACAOPRECO,
                        VALORMINIMOADIANTAMENTO = paramsEntity.ValorMinimoAdiantamento,
                        TEXTOLINKPBHNANFE = paramsEntity.TextoLinkPBHnaNFe,
                        ISSERVIDORLINUX = paramsEntity.ISSERVIDORLINUX,
                        IDCAIXAPADRAO = paramsEntity.IDCAIXAPADRAO,
                        PERCENTUALSIMPLES = paramsEntity.PERCENTUALSIMPLES,
                        INICIOEMITIREAPSOLDIST = paramsEntity.INICIOEMITIREAPSOLDIST,
                        FIMEMITIREAPSOLDIST = paramsEntity.FIMEMITIREAPSOLDIST,
                        ULTIMAEXECCRIADORPED = paramsEntity.ULTIMAEXECCRIADORPED
                    };
                }
                // LIMITEHORATRANSP and LIMITEHORACASASOL are not among the copied columns. They
                // are read directly by the scalar methods further down.
                return paramsModel;

            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher params (DAOGeral): " + ex.Message, ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns the parameters of one company, read on a fresh context, or null when the company
        /// has no ZZGPARAMS row.
        /// </summary>
        public BD_Params getParamsByIdEmp(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                ZZGPARAMS paramsEntity = uNIPRODEntities.ZZGPARAMS.FirstOrDefault(row => row.IDEMP == idEmp);

                return preencherParams(paramsEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        /// <summary>
        /// Sets DATAAPLICACAOPRECO on every ZZGPARAMS row, whatever its IDEMP. If the table is
        /// empty, SaveChanges is not called.
        /// </summary>
        public void updateParamsDataAplicacaoPreco(DateTime dataAplicacaoPreco)
        {
            try
            {
                // ToList loads every row before any change, so the loop only edits entities
                // already held in memory.
                List<ZZGPARAMS> listaParams = ConexaoEntity.uNIPRODEntities.ZZGPARAMS.ToList();

                if (listaParams != null && listaParams.Count > 0)
                {
                    foreach (ZZGPARAMS paramsEntity in listaParams)
                    {
                        paramsEntity.DATAAPLICACAOPRECO = dataAplicacaoPreco;
                    }

                    // A single save writes the new date for all companies together.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets APURANDOCAIXA, a short, for one company. A company without a ZZGPARAMS row is
        /// silently skipped.
        /// </summary>
        public void updateParamsApurandoCaixaByIdEmp(int idEmp, short apurandoCaixa)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                ZZGPARAMS paramsEntity = uNIPRODEntities.ZZGPARAMS.FirstOrDefault(row => row.IDEMP == idEmp);
                if (paramsEntity != null)
                {
                    paramsEntity.APURANDOCAIXA = apurandoCaixa;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets ULTIMAEXECCRIADORPED on every ZZGPARAMS row. Unlike most writers here, it reads,
        /// edits and saves on one fresh context of its own, so it does not depend on the shared
        /// ConexaoEntity contexts.
        /// </summary>
        public void updateParamsUltimaExecCriadorPedidos(DateTime ultimaExec)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Each entity is tracked by the context as the foreach materializes it, so edits
                // made during enumeration are all seen by the SaveChanges that follows.
                foreach (ZZGPARAMS paramsEntity in uNIPRODEntities.ZZGPARAMS.AsQueryable())
                {
                    paramsEntity.ULTIMAEXECCRIADORPED = ultimaExec;
                }
                uNIPRODEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns LIMITEHORATRANSP for one company, which may be null. When the company has no
        /// ZZGPARAMS row, reading the property on a null entity throws NullReferenceException,
        /// which the catch passes to Excecao.lancarExcecaoInnerException.
        /// </summary>
        public TimeSpan? scalarParamsLimiteHoraTranspByIdEmp(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                var paramsEntity = uNIPRODEntities.ZZGPARAMS.FirstOrDefault(row => row.IDEMP == idEmp);

                return paramsEntity.LIMITEHORATRANSP;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Same lookup and missing-row behaviour as scalarParamsLimiteHoraTranspByIdEmp, but
        /// returns LIMITEHORACASASOL.
        /// </summary>
        public TimeSpan? scalarParamsLimiteHoraCasaSolByIdEmp(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                var paramsEntity = uNIPRODEntities.ZZGPARAMS.FirstOrDefault(row => row.IDEMP == idEmp);

                return paramsEntity.LIMITEHORACASASOL;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// horaCarroDefinido is stored as text and parsed with TimeSpan.Parse. For example, "07:30"
        /// becomes 7 hours 30 minutes. A successful call therefore never returns null despite the
        /// nullable return type.
        /// </summary>
        public TimeSpan? scalarParamsHoraCarroDefinidoByIdEmp(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                var paramsEntity = uNIPRODEntities.ZZGPARAMS.FirstOrDefault(row => row.IDEMP == idEmp);

                var hora = paramsEntity.horaCarroDefinido;

                // A null string makes TimeSpan.Parse throw ArgumentNullException, and text it
                // cannot read throws FormatException. A missing row fails one line earlier. Every
                // one of these ends in the catch.
                return TimeSpan.Parse(hora);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion PUBLIC

        #endregion PARAMS

        #region SETOR

        #region PRIVATE

        /// <summary>
        /// Copies IDSETOR, NOME and CODUSUARIOLIDER into a BD_Setor. A null entity maps to null.
        /// Its catch uses Excecao.lancarExcecao.
        /// </summary>
        private BD_Setor preencherSetor(SETOR setorEntity)
        {
            try
            {
                BD_Setor setor = null;
                if (setorEntity != null)
                {
                    setor = new BD_Setor()
                    {
                        IDSETOR = setorEntity.IDSETOR,
                        NOME = setorEntity.NOME,
                        CODUSUARIOLIDER = setorEntity.CODUSUARIOLIDER,
                    };
                }
                return setor;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion PRIVATE

        #region PUBLIC

        /// <summary>
        /// Returns one setor by id, or null when the id is unknown.
        /// </summary>
        public BD_Setor getSetorByIdSetor(int idSetor)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;

                SETOR setorEntity = uNIPRODEntities.SETORs.FirstOrDefault(row => row.IDSETOR == idSetor);

                return preencherSetor(setorEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Loads every setor into memory before mapping. An empty table gives an empty list.
        /// </summary>
        public List<BD_Setor> getSetorByTodos()
        {
            try
            {
                List<BD_Setor> listaSetor = new List<BD_Setor>();

                List<SETOR> setorEntities = ConexaoEntity.uNIPRODEntities.SETORs.ToList();
                foreach (SETOR setor in setorEntities)
                {
                    BD_Setor itemSetor = preencherSetor(setor);
                    listaSetor.Add(itemSetor);
                }
                return listaSetor;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        #endregion PUBLIC

        #endregion SETOR

        #region CHAMADO

        #region PUBLIC CONTROLE
        /// <summary>
        /// Inserts a ticket whose DATACRIACAO is supplied by the caller. Unlike setNotificacao and
        /// setLogFoco, it does not ask the server for the time. Add and SaveChanges run on the same
        /// uNIPRODEntitiesModificacao context.
        /// </summary>
        public void insertChamado(string codUsuarioCriacao, DateTime dataCriacao, int idAreaOperacao, int idStatusChamado, string motivo)
        {
            try
            {
                CHAMADO novoChamado = new CHAMADO();
                novoChamado.CODUSUARIOCRIACAO = codUsuarioCriacao;
                novoChamado.DATACRIACAO = dataCriacao;
                novoChamado.IDAREAOPERACAO = idAreaOperacao;
                novoChamado.IDSTATUSCHAMADO = idStatusChamado;
                novoChamado.MOTIVO = motivo;

                ConexaoEntity.uNIPRODEntitiesModificacao.CHAMADO.Add(novoChamado);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion PUBLIC CONTROLE
        #endregion CHAMADO


        #endregion PUBLIC
    }

    #endregion DAO USUARIO
}
