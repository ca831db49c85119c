/*
 * Reads and writes address, country, state, city and city-to-company rows through Entity
 * Framework, and turns them into the SC_ and BD_ model objects that callers use. Query methods
 * build a LINQ query on a context taken from ConexaoEntity. They then either project straight to
 * SC_ objects inside the SQL query, or materialize entities and copy each one through a private
 * ...ByPK converter that maps a null entity to null. Write methods load or create an entity, set
 * its columns and call SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao, so nothing reaches
 * the database until that call. Most failures are rethrown through the Excecao helpers or as a new
 * Exception whose message starts with a Portuguese prefix naming the operation, with the original
 * exception kept as the inner one.
 */
namespace CamadaDados.DAO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CamadaDados.Modelos;

    internal partial class DAOComercial
    {
        #region Endereco

        /// <summary>
        /// Returns every address in the given neighbourhood, as SC_Endereco objects filled by a
        /// single projected query; the list is empty when none match.
        /// </summary>
        public List<SC_Endereco> getEnderecoByIdBairro(int idBairro)
        {
            try
            {
                // The filter stays on IQueryable, so it becomes part of the SQL built by
                // preencherEnderecoScript rather than running in memory.
                IQueryable<ENDERECO> listaEnderecoEntity = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(row => row.IDBAIRRO == idBairro);

                return DAOComercial.preencherEnderecoScript(listaEnderecoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns one address for a client and address type, or null when that pair has no row.
        /// </summary>
        public SC_Endereco getEnderecoScriptByIdClienteEndTipo(int idCliente, int idEndTipo)
        {
            try
            {
                IQueryable<ENDERECO> listaEnderecoEntity = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(row => row.IDCLIENTE == idCliente && row.IDENDTIPO == idEndTipo);

                // All matching rows are materialized before FirstOrDefault picks one, and there is
                // no OrderBy. If a client has several addresses of the same type, which one is
                // returned depends on the order the database gives.
                return DAOComercial.preencherEnderecoScript(listaEnderecoEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Shared by both address readers. The Select is on an IQueryable, so the whole projection,
        /// including the neighbourhood, city, state and country names read through navigation
        /// properties, is translated into one SQL query with joins. ToList runs it.
        /// </summary>
        private static List<SC_Endereco> preencherEnderecoScript(IQueryable<ENDERECO> listaEnderecoEntity)
        {
            try
            {
                List<SC_Endereco> lista = listaEnderecoEntity.Select(row =>
                                                        new SC_Endereco() 
                                                        { 
                                                            NOMEBAIRRO = row.BAIRRO.NOME,
                                                            NOMECIDADE = row.CIDADE.NOME,
                                                            CODIGOIBGECIDADE = row.CIDADE.CODIBGE,
                                                            NOMEESTADO = row.ESTADO.NOME,
                                                            CODIGOIBGEESTADO = row.ESTADO.CODIBGE,
                                                            NOMEPAIS = row.PAIS.DESCRICAO,
                                                            IDENDERECO = row.IDENDERECO,
                                                            IDCLIENTE = row.IDCLIENTE,
                                                            IDENDTIPO = row.IDENDTIPO,
                                                            CEP = row.CEP,
                                                            IDPAIS = row.IDPAIS,
                                                            UF = row.UF,
                                                            IDCIDADE = row.IDCIDADE,
                                                            IDTIPOBAIRRO = row.IDTIPOBAIRRO,
                                                            IDBAIRRO = row.IDBAIRRO,
                                                            IDTIPORUA = row.IDTIPORUA,
                                                            RUA = row.RUA,
                                                            NUMERO = row.NUMERO,
                                                            COMPLEMENTO = row.COMPLEMENTO,
                                                            TELEFONE1 = row.TELEFONE1,
                                                            TELEFONE2 = row.TELEFONE2,
                                                            CELULAR = row.CELULAR,
                                                            NOMECONTATO = row.NOMECONTATO,
                                                            EMAIL = row.EMAIL,
                                                            CAIXAPOSTAL = row.CAIXAPOSTAL
                                                        }
                                                    ).ToList();

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Loads the tracked ENDERECO entity for an id, or null when there is no such row. The bare
        /// throw rethrows with the original stack trace unchanged.
        /// </summary>
        private ENDERECO getEntityEndereco(int idEndereco)
        {
            try
            {
                ENDERECO endereco = ConexaoEntity.uNIPRODEntities.ENDERECOes.FirstOrDefault(row => row.IDENDERECO == idEndereco);

                return endereco;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Overwrites every editable column of an existing address with the given values, so a null
        /// argument clears that column. IDCLIENTE and IDENDTIPO are not touched.
        /// </summary>
        public void setEnderecoUpdateDetalhes(int idEndereco, string cep, int? idPais, string UF, int? idCidade, int? idTipoBairro, int? idBairro, int? idTipoRua, string rua,
                                 string numero, string complemento, string telefone1, string telefone2, string celular, string nomeContato, string email, string caixaPostal)
        {
            try
            {
                ENDERECO endereco = this.getEntityEndereco(idEndereco);

                // An unknown idEndereco does nothing at all: no exception is thrown and nothing is
                // saved.
                if (endereco != null)
                {
                    endereco.CEP = cep;
                    endereco.IDPAIS = idPais;
                    endereco.UF = UF;
                    endereco.IDCIDADE = idCidade;
                    endereco.IDTIPOBAIRRO = idTipoBairro;
                    endereco.IDBAIRRO = idBairro;
                    endereco.IDTIPORUA = idTipoRua;
                    endereco.RUA = rua;
                    endereco.NUMERO = numero;
                    endereco.COMPLEMENTO = complemento;
                    endereco.TELEFONE1 = telefone1;
                    endereco.TELEFONE2 = telefone2;
                    endereco.CELULAR = celular;
                    endereco.NOMECONTATO = nomeContato;
                    endereco.EMAIL = email;
                    endereco.CAIXAPOSTAL = caixaPostal;

                    // Persists the property changes made above. Until this call the new values
                    // exist only on the in-memory entity.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates a new address for a client and address type. IDENDERECO is left unset here.
        /// </summary>
        public void insertEndereco(int idCliente, int idEndTipo, string cep, int? idPais, string UF, 
                                    int? idCidade, int? idTipoBairro, int? idBairro, int? idTipoRua, string rua,
                                    string numero, string complemento, string telefone1, string telefone2, 
                                    string celular, string nomeContato, string email, string caixaPostal)
        {
            try
            {
                ENDERECO endereco = new ENDERECO()
                {
                    IDCLIENTE = idCliente,
                    IDENDTIPO = idEndTipo,
                    CEP = cep,
                    IDPAIS = idPais,
                    UF = UF,
                    IDCIDADE = idCidade,
                    IDTIPOBAIRRO = idTipoBairro,
                    IDBAIRRO = idBairro,
                    IDTIPORUA = idTipoRua,
                    RUA = rua,
                    NUMERO = numero,
                    COMPLEMENTO = complemento,
                    TELEFONE1 = telefone1,
                    TELEFONE2 = telefone2,
                    CELULAR = celular,
                    NOMECONTATO = nomeContato,
                    EMAIL = email,
                    CAIXAPOSTAL = caixaPostal,
                };

                // Add only queues the insert. The row is written by the SaveChanges call that
                // follows.
                ConexaoEntity.uNIPRODEntities.ENDERECOes.Add(endereco);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion Endereco

        #region Pais

        /// <summary>
        /// Copies a PAIS entity into a BD_Pais and maps a null entity to null. The public lookups
        /// therefore return null for an unknown country instead of throwing.
        /// </summary>
        private BD_Pais getPaisByPK(PAIS paisEntity)
        {
            try
            {
                BD_Pais pais = null;
                if (paisEntity != null)
                {
                    pais = new BD_Pais()
                    {
                        IDPAIS = paisEntity.IDPAIS,
                        DESCRICAO = paisEntity.DESCRICAO
                    };
                }

                return pais;
            }
            catch (Exception e)
            {
                // Callers wrap this again with their own prefix. A failure here from
                // getPaisByIdPais therefore reads "- erro ao obter Pais por idPais (DAOComercial):
                // - erro ao preencher Pais (DAOComercial): " followed by the original message.
                throw new Exception("- erro ao preencher Pais (DAOComercial): " + e.Message, e);
            }
        }

        public BD_Pais getPaisByIdPais(int idPais)
        {
            try
            {
                // Queries through ConexaoEntity.criarInstanciaUNIPRODEntities() rather than the
                // uNIPRODEntities property used by the other country readers.
                PAIS paisEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().PAIS.FirstOrDefault(row => row.IDPAIS == idPais);

                return this.getPaisByPK(paisEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter Pais por idPais (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Pais> getPaisByTodos()
        {
            try
            {
                List<BD_Pais> lista = new List<BD_Pais>();
                // Loads the whole PAIS table into memory before converting each row.
                List<PAIS> listaEntity = ConexaoEntity.uNIPRODEntities.PAIS.ToList();

                foreach (var item in listaEntity)
                {
                    BD_Pais pais = this.getPaisByPK(item);
                    lista.Add(pais);
                }

                return lista;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter Pais todos (DAOComercial): " + e.Message, e);
            }
        }

        public BD_Pais getPaisByNome(string nomePais)
        {
            try
            {
                // Exact match on DESCRICAO. The comparison runs in the database, so how case and
                // accents are handled follows its collation.
                PAIS paisEntity = ConexaoEntity.uNIPRODEntities.PAIS.FirstOrDefault(row => row.DESCRICAO == nomePais);

                return this.getPaisByPK(paisEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter Pais por NomePais (DAOComercial): " + e.Message, e);
            }
        }

        #endregion Pais

        #region Estado

        /// <summary>
        /// Copies a state entity into BD_Estado, including its tax fields FCP and ALIQINTERNA and
        /// its price region. A null entity gives null.
        /// </summary>
        private BD_Estado getEstadoByPK(ESTADO estadoEntity)
        {
            try
            {
                BD_Estado estado = null;
                if (estadoEntity != null)
                {
                    estado = new BD_Estado()
                    {
                        CODIBGE = estadoEntity.CODIBGE,
                        SIGLA = estadoEntity.SIGLA,
                        NOME = estadoEntity.NOME,
                        IDPAIS = estadoEntity.IDPAIS,
                        FCP = estadoEntity.FCP,
                        ALIQINTERNA = estadoEntity.ALIQINTERNA,
                        IDREGIAOPRECO = estadoEntity.IDREGIAOPRECO
                    };
                }

                return estado;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher estado (DAOComercial): " + e.Message, e);
            }
        }

        public BD_Estado getEstadoBySigla(string sigla)
        {
            try
            {
                // Uses criarInstanciaUNIPRODEntities() like getPaisByIdPais. The first state with
                // the given SIGLA is returned, or null when no state matches.
                ESTADO estadoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().ESTADOes.FirstOrDefault(row => row.SIGLA == sigla);

                return this.getEstadoByPK(estadoEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter estado por sigla (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Estado> getEstadoByTodos()
        {
            try
            {
                List<BD_Estado> listaBdEstado = new List<BD_Estado>();
                List<ESTADO> listEstado = ConexaoEntity.uNIPRODEntities.ESTADOes.ToList();

                foreach (var item in listEstado)
                {
                    listaBdEstado.Add(this.getEstadoByPK(item));
                }

                return listaBdEstado;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos estado (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Estado> getEstadoByBrasil()
        {
            try
            {
                List<BD_Estado> listaBdEstado = new List<BD_Estado>();
                // Only states whose IDPAIS equals the fixed value 1 are returned. The filter runs
                // in SQL before ToList.
                List<ESTADO> listEstado = ConexaoEntity.uNIPRODEntities.ESTADOes.Where(row => row.IDPAIS == 1).ToList();

                foreach (var item in listEstado)
                {
                    listaBdEstado.Add(this.getEstadoByPK(item));
                }

                return listaBdEstado;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos estado (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Estado> getEstadoByIdRegiaoPreco(int? idRegiaoPreco)
        {
            try
            {
                List<BD_Estado> lista = new List<BD_Estado>();

                // The query is not materialized first: the foreach below runs it and converts rows
                // while they are read.
                var listaEntity = ConexaoEntity.uNIPRODEntities.ESTADOes.Where(row => row.IDREGIAOPRECO == idRegiaoPreco);

                foreach (var item in listaEntity)
                {
                    BD_Estado estado = this.getEstadoByPK(item);
                    lista.Add(estado);

                }

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Sets the price region of every state with this SIGLA to idRegiaoPrecoNovo. Passing null
        /// clears it.
        /// </summary>
        public void updateEstadoIdRegiaoPrecoBySigla(string sigla, int? idRegiaoPrecoNovo)
        {
            try
            {
                var listaEntity = ConexaoEntity.uNIPRODEntities.ESTADOes.Where(row => row.SIGLA == sigla);

                if (listaEntity != null)
                {
                    // Enumerating the query runs it. Each matching entity is changed in memory and
                    // saved together by the SaveChanges below.
                    foreach (var item in listaEntity)
                    {
                        item.IDREGIAOPRECO = idRegiaoPrecoNovo;
                    }

                    // SaveChanges is called even when no state matched, in which case it has
                    // nothing to write.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Moves every state from one price region to another in one save. For example, with old 3
        /// and new 5, all states in region 3 end up in region 5, and states in other regions keep
        /// their region.
        /// </summary>
        public void updateEstadoIdRegiaoPrecoByIdRegiaoPreco(int? idRegiaoPrecoAntigo, int? idRegiaoPrecoNovo)
        {
            try
            {
                var listaEntity = ConexaoEntity.uNIPRODEntities.ESTADOes.Where(row => row.IDREGIAOPRECO == idRegiaoPrecoAntigo);

                if (listaEntity != null)
                {
                    foreach (var item in listaEntity)
                    {
                        item.IDREGIAOPRECO = idRegiaoPrecoNovo;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion Estado

        #region Cidade

        /// <summary>
        /// Copies a city entity into BD_Cidade and derives ISREGIAOMETRO from REGIAOMETRO.
        /// </summary>
        private BD_Cidade getCidadeByPK(CIDADE cidadeEntity)
        {
            try
            {
                BD_Cidade cidade = null;
                if (cidadeEntity != null)
                {
                    cidade = new BD_Cidade()
                    {
                        CODIBGE = cidadeEntity.CODIBGE,
                        UF = cidadeEntity.UF,
                        NOME = cidadeEntity.NOME,
                        NOMEABREV = cidadeEntity.NOMEABREV,
                        REGIAOMETRO = cidadeEntity.REGIAOMETRO,
                        ISREGIAOMETRO = (cidadeEntity.REGIAOMETRO ?? 0) == 1,
                        PRAZOENTREGA = cidadeEntity.PRAZOENTREGA,
                        LATITUDE = cidadeEntity.LATITUDE,
                        LONGITUDE = cidadeEntity.LONGITUDE,
                        IDTRA = cidadeEntity.IDTRA,
                        IDCIDADE = cidadeEntity.IDCIDADE,
                        IDREGIAO = cidadeEntity.IDREGIAO,
                        REGFRETE = cidadeEntity.REGFRETE,
                        ROTAENTREGA = cidadeEntity.ROTAENTREGA
                    };
                }

                return cidade;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher cidade (DAOComercial): " + e.Message, e);
            }
        }

        public BD_Cidade getCidadeByIdCidade(int idCidade)
        {
            try
            {
                // Uses criarInstanciaUNIPRODEntities() and returns null for an unknown idCidade
                // through getCidadeByPK.
                CIDADE cidadeEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().CIDADEs.FirstOrDefault(row => row.IDCIDADE == idCidade);

                return this.getCidadeByPK(cidadeEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter cidade por idCidade (DAOComercial): " + e.Message, e);
            }
        }
        
        public List<BD_Cidade> getCidadeByUF(string uf)
        {
            try
            {
                List<BD_Cidade> lista = new List<BD_Cidade>();
                // Declared as IEnumerable, but the Where is applied to the DbSet, so the UF filter
                // still runs in SQL. The foreach streams the results.
                IEnumerable<CIDADE> listaEntity = ConexaoEntity.uNIPRODEntities.CIDADEs.Where(row => row.UF == uf);

                foreach (var item in listaEntity)
                {
                    BD_Cidade cidade = getCidadeByPK(item);
                    lista.Add(cidade);
                }

                return lista;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter cidade por UF (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Cidade> getCidadeByTodos()
        {
            try
            {
                List<BD_Cidade> lista = new List<BD_Cidade>();
                // No filter: enumerating this reads the whole CIDADE table and converts every row.
                IEnumerable<CIDADE> listaEntity = ConexaoEntity.uNIPRODEntities.CIDADEs;

                foreach (var item in listaEntity)
                {
                    BD_Cidade cidade = getCidadeByPK(item);
                    lista.Add(cidade);
                }

                return lista;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todas cidade (DAOComercial): " + e.Message, e);
            }
        }

        public BD_Cidade getCidadeByNomeCidade(string nomeCidade)
        {
            try
            {
                // First city whose NOME matches exactly. Cities that share a name in different
                // states cannot be told apart here, and without an OrderBy the database decides
                // which one is returned.
                CIDADE cidadeEntity = ConexaoEntity.uNIPRODEntities.CIDADEs.FirstOrDefault(row => row.NOME == nomeCidade);

                return this.getCidadeByPK(cidadeEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter cidade por nomeCidade (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Cidade> getCidadeByIdTra(int idTra)
        {
            try
            {
                List<BD_Cidade> lista = new List<BD_Cidade>();
                // Cities linked to the given IDTRA, materialized with ToList before conversion.
                List<CIDADE> listaEntity = ConexaoEntity.uNIPRODEntities.CIDADEs.Where(row => row.IDTRA == idTra).ToList();

                foreach (var item in listaEntity)
                {
                    BD_Cidade cidade = this.getCidadeByPK(item);
                    lista.Add(cidade);
                }

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Reads all cities through a context it creates itself instead of one from ConexaoEntity.
        /// Its queries and tracked entities therefore stay apart from the shared contexts.
        /// </summary>
        public List<BD_Cidade> getCidadeByTodosBackground()
        {
            try
            {
                UNIPRODEntities dbContext = new UNIPRODEntities();

                // The connection string must be set before the first query below, because the
                // connection is opened only when the query is enumerated.
                dbContext.Database.Connection.ConnectionString = ConexaoEntity.stringConexao;

                List<BD_Cidade> lista = new List<BD_Cidade>();
                IEnumerable<CIDADE> listaEntity = dbContext.CIDADEs;

                foreach (var item in listaEntity)
                {
                    BD_Cidade cidade = getCidadeByPK(item);
                    lista.Add(cidade);
                }

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion Cidade

        #region Cidade Empresa

        /// <summary>
        /// Copies a CIDADEEMPRESA link row into BD_CidadeEmpresa. A null entity gives null.
        /// </summary>
        private BD_CidadeEmpresa getCidadeEmpresaByPK(CIDADEEMPRESA cidadeEmpresaEntity)
        {
            try
            {
                BD_CidadeEmpresa cidadeEmpresa = null;

                if (cidadeEmpresaEntity != null)
                {
                    cidadeEmpresa = new BD_CidadeEmpresa()
                    {
                        IDCIDADEEMPRESA = cidadeEmpresaEntity.IDCIDADEEMPRESA,
                        IDCIDADE = cidadeEmpresaEntity.IDCIDADE,
                        IDEMP = cidadeEmpresaEntity.IDEMP
                    };
                }

                return cidadeEmpresa;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public BD_CidadeEmpresa getCidadeEmpresaByIdCidade(int idCidade)
        {
            try
            {
                // Returns one company link for the city, or null when it has none. With several
                // links and no OrderBy, which one comes back is up to the database.
                CIDADEEMPRESA cidadeEmpresaEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().CIDADEEMPRESA.FirstOrDefault(row => row.IDCIDADE == idCidade);

                return this.getCidadeEmpresaByPK(cidadeEmpresaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CidadeEmpresa> getCidadeEmpresaScriptByUF(string siglaUF)
        {
            try
            {
                // For each city of the UF, Min picks the lowest IDCIDADEEMPRESA among its links.
                // The cast to int? makes Min over no links give null instead of throwing, and
                // DefaultIfEmpty keeps that city in the result. Example: a city with links 7 and
                // 12 gives one row for link 7, and a city with no links gives one row with null
                // company data.
                var listaEntity = from cidade in ConexaoEntity.uNIPRODEntities.CIDADEs.Where(row => row.UF == siglaUF)
                                  let idCidadeEmpresa = cidade.CIDADEEMPRESA.Min(cidEmp => (int?)cidEmp.IDCIDADEEMPRESA)
                                  join cidEmp in ConexaoEntity.uNIPRODEntities.CIDADEEMPRESA on idCidadeEmpresa equals (int?)cidEmp.IDCIDADEEMPRESA into cidadesEmpresa
                                  from cidEmp in cidadesEmpresa.DefaultIfEmpty()
                                  select new 
                                  { 
                                      // The whole projection is translated to SQL, so a city with
                                      // no company gives nulls for the company fields instead of a
                                      // NullReferenceException in memory. The first link (lowest
                                      // id) is a left join (o substituto SQLite não traduz um
                                      // FirstOrDefault na projeção, que vira APPLY).
                                      CIDADE = cidade,
                                      CIDADEEMPRESA = cidEmp
                                  }; 

                // This projection is added to the same SQL query, with EMPRESA.NOME read through a
                // further join. ToList runs it and returns one SC_CidadeEmpresa per city of the
                // UF.
                return listaEntity.Select(row => new SC_CidadeEmpresa()
                                            {
                                                IDCIDADEEMPRESA = row.CIDADEEMPRESA.IDCIDADEEMPRESA,
                                                IDCIDADE = row.CIDADE.IDCIDADE,
                                                IDEMP = row.CIDADEEMPRESA.IDEMP,
                                                NOMECIDADE = row.CIDADE.NOME,
                                                UF = row.CIDADE.UF,
                                                NOMEEMPRESA = row.CIDADEEMPRESA.EMPRESA.NOME
                                            }
                                        ).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds a city-to-company link. Nothing here checks for an existing link for the same city,
        /// so calling it again adds another row. getCidadeEmpresaScriptByUF then shows only the
        /// lowest-id link for that city.
        /// </summary>
        public void insertCidadeEmpresa(int idCidade, int idEmp)
        {
            try
            {
                CIDADEEMPRESA cidadeEmpresa = new CIDADEEMPRESA()
                {
                    IDCIDADE = idCidade,
                    IDEMP = idEmp
                };

                ConexaoEntity.uNIPRODEntities.CIDADEEMPRESA.Add(cidadeEmpresa);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Points an existing link at a different company. An unknown idCidadeEmpresa does nothing
        /// and throws nothing.
        /// </summary>
        public void updateCidadeEmpresaByIdCidadeEmpresa(int idCidadeEmpresa, int idEmpNovo)
        {
            try
            {
                CIDADEEMPRESA cidadeEmpresaEntity = ConexaoEntity.uNIPRODEntities.CIDADEEMPRESA.FirstOrDefault(row => row.IDCIDADEEMPRESA == idCidadeEmpresa);

                if (cidadeEmpresaEntity != null)
                {
                    cidadeEmpresaEntity.IDEMP = idEmpNovo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion Cidade Empresa
    }
}
