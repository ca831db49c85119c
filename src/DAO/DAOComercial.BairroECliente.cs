/*
 * Reads and writes neighbourhood (BAIRRO) and client (CLIENTE) rows through Entity Framework and
 * turns each row into a BD_Bairro or BD_Cliente model. Every query method fetches entities, then
 * passes each one to getBairroByPK or getClienteByPK, which copy the fields and turn a null entity
 * into a null result. The inserts, updates and deletes call SaveChanges on
 * uNIPRODEntitiesModificacao, while most reads go through the uNIPRODEntities member of
 * ConexaoEntity. getClienteRelByTodos adds the main address, city, neighbourhood, state and
 * country by combining this mapping with other get...ByPK mappers of DAOComercial. Each method
 * catches any exception and rethrows it, either wrapped with a method-specific message or through
 * Excecao.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region Bairro

        /// <summary>
        /// Copies a BAIRRO entity into a BD_Bairro, renaming IDCIDADE to CODCIDADE and NOME to
        /// BAIRRO. A null entity yields null, so callers that use FirstOrDefault can pass its
        /// result straight through.
        /// </summary>
        BD_Bairro getBairroByPK(BAIRRO bairroEntity)
        {
            try
            {
                BD_Bairro bdBairro = null;
                if (bairroEntity != null)
                {
                    bdBairro = new BD_Bairro();
                    bdBairro.IDBAIRRO = bairroEntity.IDBAIRRO;
                    bdBairro.CODCIDADE = bairroEntity.IDCIDADE;
                    bdBairro.CODREGIAO = bairroEntity.CODREGIAO;
                    bdBairro.BAIRRO = bairroEntity.NOME;
                    bdBairro.ATIVO = bairroEntity.ATIVO;
                }

                return bdBairro;
            }
            catch (Exception ex)
            {
                // Keeps the original exception as InnerException and puts its message after a
                // fixed prefix, so callers see both the context and the cause.
                throw new Exception("- erro ao preencher bairro (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Bairro getBairroByIdBairro(Int32 idBairro)
        {
            try
            {
                // Gets its context from criarInstanciaUNIPRODEntities() rather than the
                // uNIPRODEntities member that most other reads here use. If no row has this id,
                // FirstOrDefault gives null and the method returns null.
                BAIRRO bairroEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().BAIRRO.FirstOrDefault(row => row.IDBAIRRO == idBairro);

                return this.getBairroByPK(bairroEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter bairro por idbairro (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Bairro> getBairroByIdCidade(Int32 idCidade)
        {
            try
            {
                List<BD_Bairro> bdBairro = new List<BD_Bairro>();
                // The Where is translated to SQL and runs when foreach first enumerates it. Each
                // row is then mapped one by one, and a city with no neighbourhoods gives an empty
                // list, not null.
                foreach (BAIRRO bairroEntity in ConexaoEntity.uNIPRODEntities.BAIRRO.Where(row => row.IDCIDADE == idCidade))
                {
                    bdBairro.Add(this.getBairroByPK(bairroEntity));
                }

                return bdBairro;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter bairro por idCidade (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Bairro> getBairroByIdCidadeAtivo(Int32 idCidade, Boolean isAtivo)
        {
            try
            {
                List<BD_Bairro> bdBairro = new List<BD_Bairro>();
                // The isAtivo flag is compared exactly, so passing false returns only the inactive
                // neighbourhoods of the city, not all of them.
                foreach (BAIRRO bairroEntity in ConexaoEntity.uNIPRODEntities.BAIRRO.Where(row => row.IDCIDADE == idCidade && row.ATIVO == isAtivo))
                {
                    bdBairro.Add(this.getBairroByPK(bairroEntity));
                }

                return bdBairro;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter bairro por idCidade (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Bairro> getBairroByIdCidadeAtivoNome(Int32 idCidade, Boolean isAtivo, String nomeBairro)
        {
            try
            {
                List<BD_Bairro> bdBairro = new List<BD_Bairro>();
                // All three conditions must hold, and the name must equal nomeBairro exactly.
                // Several rows can match, so a list is returned rather than a single
                // neighbourhood.
                foreach (BAIRRO bairroEntity in ConexaoEntity.uNIPRODEntities.BAIRRO.Where(row => row.IDCIDADE == idCidade && row.ATIVO == isAtivo && row.NOME == nomeBairro))
                {
                    bdBairro.Add(this.getBairroByPK(bairroEntity));
                }

                return bdBairro;
            }
            catch (Exception ex)
            {
                // Unlike the sibling queries, this one rethrows through Excecao.lancarExcecao
                // instead of wrapping the exception with a message of its own.
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Bairro> getBairroByTodos()
        {
            try
            {
                List<BD_Bairro> listaBairro = new List<BD_Bairro>();
                // ToList loads the whole BAIRRO table into memory before any row is mapped.
                foreach (BAIRRO bairroEntity in ConexaoEntity.uNIPRODEntities.BAIRRO.ToList())
                {
                    listaBairro.Add(this.getBairroByPK(bairroEntity));
                }

                return listaBairro;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todos bairros (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Bairro getBairroByNomeBairro(String nomeBairro)
        {
            try
            {
                // Takes the first row whose name matches exactly. With no ORDER BY, which row
                // comes back when two neighbourhoods share a name, even in different cities, is
                // not defined.
                BAIRRO bairroEntity = ConexaoEntity.uNIPRODEntities.BAIRRO.FirstOrDefault(row => row.NOME == nomeBairro);

                return this.getBairroByPK(bairroEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter bairro por nomeBairro (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Creates a neighbourhood that is always active and has no CODREGIAO set, then returns its
        /// id.
        /// </summary>
        public Int32 insertBairro(Int32 idCidade, String nome)
        {
            try
            {
                BAIRRO obj = new BAIRRO();
                obj.IDCIDADE = idCidade;
                obj.NOME = nome;
                obj.ATIVO = true;

                // The entity is added through uNIPRODEntities, while SaveChanges is called on
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.BAIRRO.Add(obj);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // Read after SaveChanges, because that is where Entity Framework writes a
                // store-generated key back into the entity.
                return obj.IDBAIRRO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteBairroByIdBairro(Int32 idBairro)
        {
            try
            {
                BAIRRO bairroEntity = ConexaoEntity.uNIPRODEntities.BAIRRO.FirstOrDefault(row => row.IDBAIRRO == idBairro);
                // An id that does not exist is silently ignored, and nothing is saved.
                if (bairroEntity != null)
                {
                    // The entity was loaded through uNIPRODEntities but is removed and saved
                    // through uNIPRODEntitiesModificacao.
                    ConexaoEntity.uNIPRODEntitiesModificacao.BAIRRO.Remove(bairroEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateBairroAtivo(Int32 idBairro, Boolean ativo)
        {
            try
            {
                BAIRRO bairroEntity = ConexaoEntity.uNIPRODEntities.BAIRRO.FirstOrDefault(row => row.IDBAIRRO == idBairro);
                // As with the delete, an unknown id leaves the data unchanged and raises no error.
                if (bairroEntity != null)
                {
                    // Only ATIVO is changed on the tracked entity, so SaveChanges sends just that
                    // column for this row.
                    bairroEntity.ATIVO = ativo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Cliente

        /// <summary>
        /// Copies a CLIENTE entity field by field into a BD_Cliente and returns null for a null
        /// entity. A field added to both classes has to be added here as well, or it will always be
        /// empty in every client read in this file.
        /// </summary>
        BD_Cliente getClienteByPK(CLIENTE clienteEntity)
        {
            try
            {
                // Starts as null so that a null entity falls through to the return without
                // building an object.
                BD_Cliente bdCliente = null;

                if (clienteEntity != null)
                {
                    bdCliente =
                        new BD_Cliente
                        {
                            IDCLIENTE = clienteEntity.IDCLIENTE,
                            NOMEFANTASIA = clienteEntity.NOMEFANTASIA,
                            NOME = clienteEntity.NOME,
                            CNPJCPF = clienteEntity.CNPJCPF,
                            INSCRESTADUAL = clienteEntity.INSCRESTADUAL,
                            IDTIPOCADASTRO = clienteEntity.IDTIPOCADASTRO,
                            IDCLIENTEMASTER = clienteEntity.IDCLIENTEMASTER,
                            IDCLIENTEALVO = clienteEntity.IDCLIENTEALVO,
                            EMAILXML = clienteEntity.EMAILXML,
                            ISENDENTREGADIFERENTE = clienteEntity.ISENDENTREGADIFERENTE,
                            INFOENTREGA = clienteEntity.INFOENTREGA,
                            IDCLIENTETIPO = clienteEntity.IDCLIENTETIPO,
                            ATIVO = clienteEntity.ATIVO.GetValueOrDefault(),
                            LIMITECREDITO = clienteEntity.LIMITECREDITO,
                            DATACRIACAO = clienteEntity.DATACRIACAO,
                            MOTIVOBLOQUEIO = clienteEntity.MOTIVOBLOQUEIO,
                            IDARQUIVO = clienteEntity.IDARQUIVO,
                            DIASEMANA = clienteEntity.DIASEMANA,
                            IDPERIODICIDADE = clienteEntity.IDPERIODICIDADE,
                            INSCRMUNICIPAL = clienteEntity.INSCRMUNICIPAL,
                            CODIGOSUFRAMA = clienteEntity.CODIGOSUFRAMA,
                            PESSOAFISOUJUR = clienteEntity.PESSOAFISOUJUR,
                            ISOPTANTEPELOSIMPLES = clienteEntity.ISOPTANTEPELOSIMPLES,
                            CODUSUARIOCRIACAO = clienteEntity.CODUSUARIOCRIACAO,
                            IDTIPOPRAZO = clienteEntity.IDTIPOPRAZO,
                            IDSEGMENTO = clienteEntity.IDSEGMENTO,
                            IDCONDPAG = clienteEntity.IDCONDPAG,
                            IDVEN = clienteEntity.IDVEN,
                            CIFFOB = clienteEntity.CIFFOB,
                            IDTRA = clienteEntity.IDTRA,
                            IDTRAREDESPACHO = clienteEntity.IDTRAREDESPACHO,
                            IDCARRO = clienteEntity.IDCARRO,
                            ISDESCISS = clienteEntity.ISDESCISS,
                            ISCONTRIBUINTE = clienteEntity.ISCONTRIBUINTE,
                            MOTIVOSEMROTA = clienteEntity.MOTIVOSEMROTA,
                            INFOPRODUCAO = clienteEntity.INFOPRODUCAO,
                            ISREPOSICAOESTOQUE = clienteEntity.ISREPOSICAOESTOQUE,
                            ISCADASTRADOSUFRAMA = clienteEntity.ISCADASTRADOSUFRAMA,
                            VALIDADESUFRAMA = clienteEntity.VALIDADESUFRAMA,
                            TIPOUTILIZACAO = clienteEntity.TIPOUTILIZACAO,
                            LATITUDE = clienteEntity.LATITUDE,
                            LONGITUDE = clienteEntity.LONGITUDE,
                            FACEBOOK = clienteEntity.FACEBOOK,
                            TWITTER = clienteEntity.TWITTER,
                            INSTAGRAM = clienteEntity.INSTAGRAM,
                            INFOFATURAMENTO = clienteEntity.INFOFATURAMENTO,
                            TEMCARTAIPI = clienteEntity.TEMCARTAIPI,
                            IDEMPPADRAO = clienteEntity.IDEMPPADRAO,
                            IDRAMOATIVIDADE = clienteEntity.IDRAMOATIVIDADE
                        };
                }

                return bdCliente;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher cliente (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Like getBairroByIdBairro, it uses criarInstanciaUNIPRODEntities() and returns null when
        /// the id is not found.
        /// </summary>
        public BD_Cliente getClienteByIdCliente(Int32 idCliente)
        {
            try
            {
                CLIENTE clienteEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().CLIENTEs.FirstOrDefault(row => row.IDCLIENTE == idCliente);

                return this.getClienteByPK(clienteEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cliente por idcliente (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Cliente> getClienteByIdVenDataCriacao(Int32? idVen, DateTime dataCriacao)
        {
            try
            {
                List<BD_Cliente> dataList = new List<BD_Cliente>();
                // Keeps active clients whose IDTIPOCADASTRO is not 2 and whose DATACRIACAO is on
                // or before dataCriacao. A null idVen turns off the vendor filter: with idVen =
                // null every vendor's clients pass, and with idVen = 5 only rows with IDVEN 5
                // pass.
                foreach (CLIENTE result in ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => row.ATIVO == true && row.IDTIPOCADASTRO != 2 && (idVen == null || row.IDVEN == idVen) && row.DATACRIACAO <= dataCriacao))
                {
                    BD_Cliente cliente = this.getClienteByPK(result);
                    dataList.Add(cliente);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Builds one RL_Cliente per client with its segment, type, vendor and main address,
        /// running the whole join as a single database query.
        /// </summary>
        public List<RL_Cliente> getClienteRelByTodos()
        {
            try
            {
                // Trace of the query for a client with ENDERECO rows 7 (IDENDTIPO 2), 9 (type 1)
                // and 12 (type 1): the minimum type-1 id is 9, so only address 9 joins. The cast
                // to int? lets Min over no rows give null instead of throwing.
                DbSet<CLIENTE> clienteEntity = ConexaoEntity.uNIPRODEntities.CLIENTEs;

                // The main address is the first ENDERECO (lowest id) whose IDENDTIPO is 1, by a left
                // join (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY). When a client has none, ENDERECOPRI is null.
                var query = from row in clienteEntity
                            let idEnderecoPri = row.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                            from endereco in row.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                            select
                    new
                    {
                        CLIENTETIPO = row.CLIENTETIPO,
                        CLIENTESEGMENTO = row.CLIENTESEGMENTO,
                        VENDEDOR = row.VENDEDOR,
                        ENDERECOPRI = endereco,
                        CLIENTE = row
                    };

                // The second projection reaches CIDADE, BAIRRO, ESTADO and PAIS through the
                // possibly null ENDERECOPRI. This is still translated to SQL, so the values come
                // out null rather than raising NullReferenceException. ToList runs the query
                // before the mapper calls below, because those C# methods cannot be translated
                // into SQL.
                var clienteEnderecoList = query.Select(row =>
                    new
                    {
                        CLIENTE = row.CLIENTE,
                        CLIENTESEGMENTO = row.CLIENTESEGMENTO,
                        CLIENTETIPO = row.CLIENTETIPO,
                        VENDEDOR = row.VENDEDOR,
                        ENDERECOPRI = row.ENDERECOPRI,
                        CIDADEPRI = row.ENDERECOPRI.CIDADE,
                        BAIRROPRI = row.ENDERECOPRI.BAIRRO,
                        ESTADOPRI = row.ENDERECOPRI.ESTADO,
                        PAISPRI = row.ENDERECOPRI.PAIS
                    }).ToList();

                List<RL_Cliente> clienteRelList = new List<RL_Cliente>();
                // Each row is mapped in memory. For a client with no main address, getBairroByPK
                // returns null for the null BAIRROPRI, and an RL_Endereco is still built and
                // attached.
                foreach (var row in clienteEnderecoList)
                {
                    RL_Cliente clienteRel =
                    new RL_Cliente
                    {
                        BD_Cliente = this.getClienteByPK(row.CLIENTE),
                        BD_ClienteSegmento = this.getSegmentoByPK(row.CLIENTESEGMENTO),
                        BD_ClienteTipo = this.getClienteTipoByPK(row.CLIENTETIPO),
                        BD_Vendedor = this.getVendedorByPK(row.VENDEDOR)
                    };

                    RL_Endereco enderecoRel =
                        new RL_Endereco
                        {
                            BD_Endereco = this.getEnderecoByPK(row.ENDERECOPRI),
                            BD_Cidade = this.getCidadeByPK(row.CIDADEPRI),
                            BD_Bairro = this.getBairroByPK(row.BAIRROPRI),
                            BD_Estado = this.getEstadoByPK(row.ESTADOPRI),
                            BD_Pais = this.getPaisByPK(row.PAISPRI)
                        };

                    // RL_EnderecoPrincipal is set after the object initializer, so every client
                    // gets an RL_Endereco even when all of its parts are null.
                    clienteRel.RL_EnderecoPrincipal = enderecoRel;
                    clienteRelList.Add(clienteRel);
                }

                return clienteRelList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        public BD_Cliente getClienteByCNPJ(String cnpj)
        {
            try
            {
                // Compares CNPJCPF with the exact string given, so the formatting, such as
                // punctuation, has to match the stored value. Returns null when no client matches.
                CLIENTE clienteEntity = ConexaoEntity.uNIPRODEntities.CLIENTEs.FirstOrDefault(row => row.CNPJCPF == cnpj);

                return this.getClienteByPK(clienteEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cliente por cnpj (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Cliente> getClienteByRotaVisita(Int32? idVen)
        {
            try
            {
                List<BD_Cliente> clienteList = new List<BD_Cliente>();
                // Keeps active clients whose IDTIPOCADASTRO is not 2 and whose MOTIVOSEMROTA is
                // null or empty. Any non-empty MOTIVOSEMROTA keeps the client off the list, and a
                // null idVen includes every vendor.
                foreach (CLIENTE row in ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => row.ATIVO == true && row.IDTIPOCADASTRO != 2 && (row.MOTIVOSEMROTA == null || row.MOTIVOSEMROTA == "") && (idVen == null || row.IDVEN == idVen)))
                {
                    BD_Cliente cliente = this.getClienteByPK(row);
                    clienteList.Add(cliente);
                }

                return clienteList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Cliente> getClienteByAtivo()
        {
            try
            {
                // Uses the context returned by criarInstanciaUNIPRODEntities() in a local variable
                // instead of the shared uNIPRODEntities member.
                UNIPRODEntities unidade = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_Cliente> clienteList = new List<BD_Cliente>();
                // Only ATIVO == true passes, so clients whose nullable ATIVO is null are left out,
                // even though getClienteByPK would report them as false.
                foreach (CLIENTE row in unidade.CLIENTEs.Where(row => row.ATIVO == true))
                {
                    clienteList.Add(getClienteByPK(row));
                }
                return clienteList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
    }
}
