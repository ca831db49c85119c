/*
 * Reads client segments, client lines of business, sellers, carriers, vehicles and delivery-term
 * types from the Entity Framework model, and writes a few of their fields back. Each lookup takes
 * entity rows from a context supplied by ConexaoEntity, either through the uNIPRODEntities member
 * or a criarInstanciaUNIPRODEntities call. It then passes every row to a private ...ByPK or
 * preencher... mapper, which copies the columns into the matching BD_ model and turns a null row
 * into a null model. Single-row lookups therefore return null when nothing matches, and list
 * lookups return an empty list. Every method catches its exceptions and either rethrows them
 * through Excecao or wraps them in a new Exception whose message starts with a Portuguese prefix
 * and keeps the original as inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {

        /// <summary>
        /// Sets CODNOCLIENTE on every CLIENTEPRODEDICAO row that matches the client, product and
        /// edition ids together. When no row matches, the loop does nothing and no row changes.
        /// </summary>
        public void updateClienteProdEdicaoByCodNoCliente(string idCliente, int idProd, int idEdicao, string codNoCliente)
        {
            try
            {
                // The query is only built here. It runs when the foreach below enumerates it, so
                // the rows are read inside the try block.
                IQueryable<CLIENTEPRODEDICAO> lstClienteProd = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.IDCLIENTE == idCliente && row.IDPRD == idProd && row.IDEDICAO == idEdicao);
                if (lstClienteProd != null)
                {
                    foreach (CLIENTEPRODEDICAO clienteProd in lstClienteProd)
                    {
                        clienteProd.CODNOCLIENTE = codNoCliente;
                    }
                    // Saves through the uNIPRODEntitiesModificacao member, not the uNIPRODEntities
                    // member that loaded the rows. The whole loop's edits go to one SaveChanges
                    // call.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                // The caught exception goes to Excecao.lancarExcecaoInnerException, and whatever
                // that call returns is thrown.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Copies IDSEGMENTO, DESCRICAO and ATIVO into a new BD_ClienteSegmento. A null entity
        /// gives a null result, which lets callers pass a FirstOrDefault result straight in.
        /// </summary>
        private BD_ClienteSegmento getSegmentoByPK(CLIENTESEGMENTO segmentoEntity)
        {
            try
            {
                BD_ClienteSegmento segmento = null;
                if (segmentoEntity != null)
                {
                    segmento = new BD_ClienteSegmento
                    {
                        IDSEGMENTO = segmentoEntity.IDSEGMENTO,
                        DESCRICAO = segmentoEntity.DESCRICAO,
                        ATIVO = segmentoEntity.ATIVO
                    };
                }
                return segmento;
            }
            catch (Exception ex)
            {
                // Wraps the error and keeps it as the inner exception. For example, an error
                // message "x" becomes "- erro ao preencher segmento (DAOComercial): x".
                throw new Exception("- erro ao preencher segmento (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_ClienteSegmento getClienteSegmentoByIdSegmento(int idSegmento)
        {
            try
            {
                // Uses a context from criarInstanciaUNIPRODEntities rather than the
                // uNIPRODEntities member. An id with no row gives null here, and the mapper turns
                // that into a null return.
                CLIENTESEGMENTO segmentoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().CLIENTESEGMENTOes.FirstOrDefault(row => row.IDSEGMENTO == idSegmento);
                return getSegmentoByPK(segmentoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_ClienteSegmento> getClienteSegmentoByTodosAtivo()
        {
            try
            {
                List<BD_ClienteSegmento> lstSegmento = new List<BD_ClienteSegmento>();

                // Keeps only rows whose ATIVO column equals 1 as a short, so any other value
                // counts as inactive. ToList reads all matching rows before any mapping starts.
                foreach (CLIENTESEGMENTO segmentoEntity in ConexaoEntity.uNIPRODEntities.CLIENTESEGMENTOes.Where(row => row.ATIVO == (short)1).ToList())
                {
                    lstSegmento.Add(getSegmentoByPK(segmentoEntity));
                }
                return lstSegmento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Single-row mapper. It copies the id and description and returns null for a null entity.
        /// </summary>
        private BD_ClienteRamoAtividade preencherClienteRamoAtividadePK(CLIENTERAMOATIVIDADE ramoAtividadeEntity)
        {
            try
            {
                BD_ClienteRamoAtividade vRamoAtividade = null;
                if (ramoAtividadeEntity != null)
                {
                    vRamoAtividade = new BD_ClienteRamoAtividade
                    {
                        IDRAMOATIVIDADE = ramoAtividadeEntity.IDRAMOATIVIDADE,
                        DESCRICAO = ramoAtividadeEntity.DESCRICAO
                    };
                }
                return vRamoAtividade;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// List overload of the mapper above. It enumerates the query, which runs it against the
        /// database, and leaves out any row whose mapping returned null. An empty query gives an
        /// empty list.
        /// </summary>
        private List<BD_ClienteRamoAtividade> preencherClienteRamoAtividadePK(IQueryable<CLIENTERAMOATIVIDADE> listaRamoAtividadeEntity)
        {
            try
            {
                List<BD_ClienteRamoAtividade> lstRamoAtividades = new List<BD_ClienteRamoAtividade>();
                foreach (CLIENTERAMOATIVIDADE ramoEntity in listaRamoAtividadeEntity)
                {
                    BD_ClienteRamoAtividade vRamoAtividade = this.preencherClienteRamoAtividadePK(ramoEntity);
                    if (vRamoAtividade != null)
                    {
                        lstRamoAtividades.Add(vRamoAtividade);
                    }
                }

                return lstRamoAtividades;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_ClienteRamoAtividade> getClienteRamoAtividadeByTodos()
        {
            try
            {
                // Takes every line-of-business row with no filter or ordering. The query runs
                // inside the list overload of preencherClienteRamoAtividadePK.
                IQueryable<CLIENTERAMOATIVIDADE> listaRamoAtividadeEntity = ConexaoEntity.uNIPRODEntities.CLIENTERAMOATIVIDADE.AsQueryable();
                return this.preencherClienteRamoAtividadePK(listaRamoAtividadeEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Copies nine seller columns, including both commission fields and the default company id,
        /// into a BD_Vendedor. A null entity gives null.
        /// </summary>
        private BD_Vendedor getVendedorByPK(VENDEDOR vendedorEntity)
        {
            try
            {
                BD_Vendedor vendedor = null;
                if (vendedorEntity != null)
                {
                    vendedor = new BD_Vendedor
                    {
                        IDVEN = vendedorEntity.IDVEN,
                        NOME = vendedorEntity.NOME,
                        IDVENCARGO = vendedorEntity.IDVENCARGO,
                        ATIVO = vendedorEntity.ATIVO,
                        COMISSAO1 = vendedorEntity.COMISSAO1,
                        COMISSAO2 = vendedorEntity.COMISSAO2,
                        CODUSUARIO = vendedorEntity.CODUSUARIO,
                        IDLOJA = vendedorEntity.IDLOJA,
                        IDEMPPADRAO = vendedorEntity.IDEMPPADRAO
                    };
                }
                return vendedor;
            }
            catch (Exception ex)
            {
                // Callers such as getVendedorByIdVen wrap this exception again, so a mapping error
                // "x" arrives as "- erro ao obter vendedor por idven (DAOComercial): - erro ao
                // preencher vendedor (DAOComercial): x".
                throw new Exception("- erro ao preencher vendedor (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Vendedor getVendedorByIdVen(int idVen)
        {
            try
            {
                // An unknown idVen makes FirstOrDefault return null, so the method returns null
                // rather than throwing.
                VENDEDOR vendedorEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().VENDEDORs.FirstOrDefault(row => row.IDVEN == idVen);
                return getVendedorByPK(vendedorEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter vendedor por idven (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Vendedor getVendedorByCodUsuario(string codUsuario)
        {
            try
            {
                // Matches CODUSUARIO exactly. If several sellers share the code, only the first
                // row the database returns is used.
                VENDEDOR vendedorEntity = ConexaoEntity.uNIPRODEntities.VENDEDORs.FirstOrDefault(row => row.CODUSUARIO == codUsuario);
                return getVendedorByPK(vendedorEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        internal List<BD_Vendedor> getVendedorByTodos()
        {
            try
            {
                // Reads every seller, active or not, in whatever order the database returns them.
                List<VENDEDOR> lstVendedor = ConexaoEntity.uNIPRODEntities.VENDEDORs.ToList();

                List<BD_Vendedor> vendedores = new List<BD_Vendedor>();

                foreach (VENDEDOR vendedorEntity in lstVendedor)
                {
                    vendedores.Add(getVendedorByPK(vendedorEntity));
                }
                return vendedores;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos os vendedores (DAOComercial): " + e.Message, e);
            }
        }

        internal List<BD_Vendedor> getVendedorByTodosAtivo()
        {
            try
            {
                UNIPRODEntities unitEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_Vendedor> vendedores = new List<BD_Vendedor>();
                // Only sellers with ATIVO equal to 1, sorted by NOME in the database before ToList
                // reads them.
                List<VENDEDOR> lstVendedor = unitEntities.VENDEDORs.Where(row => row.ATIVO == (short)1).OrderBy(row => row.NOME).ToList();

                foreach (VENDEDOR vendedorEntity in lstVendedor)
                {
                    vendedores.Add(getVendedorByPK(vendedorEntity));
                }

                return vendedores;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos os vendedores ativos (DAOComercial): " + e.Message, e);
            }
        }

        internal List<BD_Vendedor> getVendedorBySemExternos()
        {
            try
            {
                // Active sellers whose IDVENCARGO is 1 or 5. A seller with cargo 5 also appears in
                // getVendedorByApenasExternos.
                IQueryable<VENDEDOR> lstVendedor = ConexaoEntity.uNIPRODEntities.VENDEDORs.Where(row => (row.IDVENCARGO == 1 || row.IDVENCARGO == 5) && row.ATIVO == (short)1);

                List<BD_Vendedor> lstMVendedor = new List<BD_Vendedor>();
                // Enumerating the IQueryable here runs the query. No ordering is applied.
                foreach (VENDEDOR vendedor in lstVendedor)
                {
                    lstMVendedor.Add(getVendedorByPK(vendedor));
                }
                return lstMVendedor;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        internal List<BD_Vendedor> getVendedorByApenasExternos()
        {
            try
            {
                // Active sellers whose IDVENCARGO is 2 or 5. Cargo 5 is shared with
                // getVendedorBySemExternos.
                IQueryable<VENDEDOR> lstVendedor = ConexaoEntity.uNIPRODEntities.VENDEDORs.Where(row => (row.IDVENCARGO == 2 || row.IDVENCARGO == 5) && row.ATIVO == (short)1);

                List<BD_Vendedor> lstMVendedor = new List<BD_Vendedor>();
                foreach (VENDEDOR vendedor in lstVendedor)
                {
                    lstMVendedor.Add(getVendedorByPK(vendedor));
                }
                return lstMVendedor;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        internal List<BD_Vendedor> getVendedorByRepresentantes()
        {
            try
            {
                // Only active sellers with IDVENCARGO 4. No other filtered seller list in this
                // class includes cargo 4.
                IQueryable<VENDEDOR> lstVendedor = ConexaoEntity.uNIPRODEntities.VENDEDORs.Where(row => row.IDVENCARGO == 4 && row.ATIVO == (short)1);

                List<BD_Vendedor> lstMVendedor = new List<BD_Vendedor>();
                foreach (VENDEDOR vendedor in lstVendedor)
                {
                    lstMVendedor.Add(getVendedorByPK(vendedor));
                }
                return lstMVendedor;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        internal List<BD_Vendedor> getVendedorByInternosExternos()
        {
            try
            {
                // Active sellers with IDVENCARGO 1 or 2. Unlike the two lists above, it leaves out
                // cargo 5, and it also leaves out cargo 4.
                IQueryable<VENDEDOR> lstVendedor = ConexaoEntity.uNIPRODEntities.VENDEDORs.Where(row => (row.IDVENCARGO == 1 || row.IDVENCARGO == 2) && row.ATIVO == (short)1);

                List<BD_Vendedor> lstMVendedor = new List<BD_Vendedor>();
                foreach (VENDEDOR vendedor in lstVendedor)
                {
                    lstMVendedor.Add(getVendedorByPK(vendedor));
                }
                return lstMVendedor;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Copies every column of a TRANSPORTADORA, including the client link IDCLIENTE and the
        /// ATIVO and ISAUTOMATICO flags, into a BD_Transportadora. A null entity gives null.
        /// </summary>
        private BD_Transportadora getTransportadoraByPK(TRANSPORTADORA transpEntity)
        {
            try
            {
                BD_Transportadora transp = null;
                if (transpEntity != null)
                {
                    transp = new BD_Transportadora
                    {
                        IDTRA = transpEntity.IDTRA,
                        NOME = transpEntity.NOME,
                        RUA = transpEntity.RUA,
                        NUMERO = transpEntity.NUMERO,
                        COMPLEMENTO = transpEntity.COMPLEMENTO,
                        BAIRRO = transpEntity.BAIRRO,
                        CIDADE = transpEntity.CIDADE,
                        UF = transpEntity.UF,
                        CEP = transpEntity.CEP,
                        CNPJCPF = transpEntity.CNPJCPF,
                        INSCRESTADUAL = transpEntity.INSCRESTADUAL,
                        CONTATO = transpEntity.CONTATO,
                        TELEFONE = transpEntity.TELEFONE,
                        TELEX = transpEntity.TELEX,
                        FAX = transpEntity.FAX,
                        LIVRE = transpEntity.LIVRE,
                        NOMEFANTASIA = transpEntity.NOMEFANTASIA,
                        PAIS = transpEntity.PAIS,
                        CEI = transpEntity.CEI,
                        INSCRMUNICIPAL = transpEntity.INSCRMUNICIPAL,
                        ENTREGAPROPRIA = transpEntity.ENTREGAPROPRIA,
                        RESPLOGISTICA = transpEntity.RESPLOGISTICA,
                        ATIVO = transpEntity.ATIVO,
                        ISAUTOMATICO = transpEntity.ISAUTOMATICO,
                        IDCLIENTE = transpEntity.IDCLIENTE,
                    };
                }
                return transp;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher transp. (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Transportadora getTransportadoraByIdTra(int idTra)
        {
            try
            {
                // An unknown idTra gives a null entity, so the method returns null.
                TRANSPORTADORA transp = ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.FirstOrDefault(row => row.IDTRA == idTra);
                return getTransportadoraByPK(transp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Transportadora por idTra (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Transportadora> getTransportadoraByTodas()
        {
            try
            {
                List<BD_Transportadora> transps = new List<BD_Transportadora>();
                // Takes all carriers, active or not, and reads them with ToList before mapping.
                foreach (TRANSPORTADORA transp in ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.ToList())
                {
                    transps.Add(getTransportadoraByPK(transp));
                }
                return transps;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Transportadora todas (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Transportadora> getTransportadoraByTodasAtiva()
        {
            try
            {
                List<BD_Transportadora> transps = new List<BD_Transportadora>();

                // Here ATIVO is compared with true, whereas the seller and segment queries compare
                // ATIVO with the short value 1.
                foreach (TRANSPORTADORA transp in ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.Where(row => row.ATIVO == true).ToList())
                {
                    transps.Add(getTransportadoraByPK(transp));
                }
                return transps;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Transportadora todas ativas (DAOComercial): " + ex.Message, ex);
            }
        }


        public List<BD_Transportadora> getTransportadoraByCNPJ(string cnpj)
        {
            try
            {
                List<BD_Transportadora> transps = new List<BD_Transportadora>();
                // Matches on CNPJCPF of the client reached through the CLIENTE2 navigation
                // property, not on the carrier's own CNPJCPF. It returns every carrier linked to a
                // client with that document, and an empty list when none match.
                foreach (TRANSPORTADORA transp in ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.Where(row => row.CLIENTE2.CNPJCPF == cnpj))
                {
                    transps.Add(getTransportadoraByPK(transp));
                }
                return transps;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Transportadora> getTransportadoraByCNPJTRANSP(string cnpj)
        {
            try
            {
                List<BD_Transportadora> transps = new List<BD_Transportadora>();
                // Matches the carrier's own CNPJCPF exactly, so a differently formatted document
                // string finds nothing.
                foreach (TRANSPORTADORA transp in ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.Where(row => row.CNPJCPF == cnpj))
                {
                    transps.Add(getTransportadoraByPK(transp));
                }
                return transps;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarTransportadoraNomeFantasiaByIdTra(int idTra)
        {
            try
            {
                // When no row has the id, FirstOrDefault yields null and reading NOMEFANTASIA
                // throws a NullReferenceException. The catch below then handles it.
                return ConexaoEntity.uNIPRODEntities.TRANSPORTADORAs.FirstOrDefault(row => row.IDTRA == idTra).NOMEFANTASIA;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Overwrites every editable column of the carrier with the given values; IDTRA is the only
        /// column left as it was. An unknown id leaves the database unchanged and raises no error.
        /// </summary>
        public void UpdateTransportadora(int idTra, string nome, string rua, int? numero, string complemento, string bairro, string cidade, string uf, string cep, string cnpjCpf, string inscrEstadual, string contato, string telefone, string celular, string fax, string livre, string nomeFantasia, string pais, string inscrMunicipal, short entregaPropria, short respLogistica, bool ativo, bool isAutomatico, int? idCliente)
        {
            try
            {
                // The same context loads and saves the carrier, so SaveChanges sees the changes
                // tracked on it.
                UNIPRODEntities entity = ConexaoEntity.criarInstanciaUNIPRODEntities();
                TRANSPORTADORA transportadora = entity.TRANSPORTADORAs.FirstOrDefault(transportadora => transportadora.IDTRA == idTra);
                if (transportadora != null)
                {
                    transportadora.NOME = nome;
                    transportadora.RUA = rua;
                    transportadora.NUMERO = numero;
                    transportadora.COMPLEMENTO = complemento;
                    transportadora.BAIRRO = bairro;
                    transportadora.CIDADE = cidade;
                    transportadora.UF = uf;
                    transportadora.CEP = cep;
                    transportadora.CNPJCPF = cnpjCpf;
                    transportadora.INSCRESTADUAL = inscrEstadual;
                    transportadora.CONTATO = contato;
                    transportadora.TELEFONE = telefone;
                    // The celular argument is stored in the TELEX column. InsertTransportadora
                    // maps it the same way.
                    transportadora.TELEX = celular;
                    transportadora.FAX = fax;
                    transportadora.LIVRE = livre;
                    transportadora.NOMEFANTASIA = nomeFantasia;
                    transportadora.PAIS = pais;
                    // CEI receives the client id as text, or null when there is none. For example,
                    // idCliente 42 stores "42" in CEI and 42 in IDCLIENTE.
                    transportadora.CEI = (idCliente != null ? idCliente.GetValueOrDefault().ToString() : null);
                    transportadora.INSCRMUNICIPAL = inscrMunicipal;
                    transportadora.ENTREGAPROPRIA = entregaPropria;
                    transportadora.RESPLOGISTICA = respLogistica;
                    transportadora.ATIVO = ativo;
                    transportadora.ISAUTOMATICO = isAutomatico;
                    transportadora.IDCLIENTE = idCliente;

                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Creates a carrier with a computed id, stores it, and returns that id. The parameters and
        /// their column mapping match UpdateTransportadora, including celular going to TELEX and
        /// CEI copying idCliente as text.
        /// </summary>
        public int InsertTransportadora(string nome, string rua, int? numero, string complemento, string bairro, string cidade, string uf, string cep, string cnpjCpf, string inscrEstadual, string contato, string telefone, string celular, string fax, string livre, string nomeFantasia, string pais, string inscrMunicipal, short entregaPropria, short respLogistica, bool ativo, bool isAutomatico, int? idCliente)
        {
            try
            {
                UNIPRODEntities entity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // New id is one more than the highest IDTRA, leaving out 998 and 999 so those two
                // values never move the next id; with no other row the first carrier gets 1.
                int idTransp = (entity.TRANSPORTADORAs
                    .Where(transp => transp.IDTRA != 998 && transp.IDTRA != 999).Max(transp => (int?)transp.IDTRA) ?? 0) + 1;

                // Worked example: with existing ids 1, 2, 7 and 999, the maximum counted is 7, so
                // the new carrier gets 8.
                TRANSPORTADORA transportadora = new TRANSPORTADORA
                {
                    IDTRA = idTransp,
                    NOME = nome,
                    RUA = rua,
                    NUMERO = numero,
                    COMPLEMENTO = complemento,
                    BAIRRO = bairro,
                    CIDADE = cidade,
                    UF = uf,
                    CEP = cep,
                    CNPJCPF = cnpjCpf,
                    INSCRESTADUAL = inscrEstadual,
                    CONTATO = contato,
                    TELEFONE = telefone,
                    TELEX = celular,
                    FAX = fax,
                    LIVRE = livre,
                    NOMEFANTASIA = nomeFantasia,
                    PAIS = pais,
                    CEI = (idCliente != null ? idCliente.GetValueOrDefault().ToString() : null),
                    INSCRMUNICIPAL = inscrMunicipal,
                    ENTREGAPROPRIA = entregaPropria,
                    RESPLOGISTICA = respLogistica,
                    ATIVO = ativo,
                    ISAUTOMATICO = isAutomatico,
                    IDCLIENTE = idCliente
                };

                entity.TRANSPORTADORAs.Add(transportadora);
                entity.SaveChanges();

                // Returns the id computed above. It is the value that SaveChanges inserted.
                return idTransp;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Maps a vehicle entity to its model.
        /// </summary>
        private BD_Carro getCarroByPK(CARRO carroEntity)
        {
            try
            {
                // A null IDEMP on the entity becomes 0 in the model, so a vehicle with no company
                // reads as company 0.
                BD_Carro car = null;
                if (carroEntity != null)
                {
                    car = new BD_Carro
                    {
                        IDCARRO = carroEntity.IDCARRO,
                        IDEMP = carroEntity.IDEMP.GetValueOrDefault(),
                        DESCRICAO = carroEntity.DESCRICAO,
                        PLACA = carroEntity.PLACA,
                        RENAVAM = carroEntity.RENAVAM,
                        TARA = carroEntity.TARA,
                        CAPKG = carroEntity.CAPKG,
                        CAPMETROCUBICO = carroEntity.CAPMETROCUBICO,
                        TIPOROD = carroEntity.TIPOROD,
                        TIPOCAR = carroEntity.TIPOCAR,
                        UF = carroEntity.UF,
                        RESPLOGISTICA = carroEntity.RESPLOGISTICA,
                        IDPROP = carroEntity.IDPROP,
                        RNTRC = carroEntity.RNTRC
                    };
                }
                return car;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher carro (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_Carro getCarroByIdCarro(int idCarro)
        {
            try
            {
                // An unknown idCarro gives a null entity, so the method returns null.
                CARRO carroEntity = ConexaoEntity.uNIPRODEntities.CARRO.FirstOrDefault(row => row.IDCARRO == idCarro);
                return getCarroByPK(carroEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<BD_Carro> getCarroByTodosIdEmp(int idEmp)
        {
            try
            {
                // Rows with a null IDEMP never equal idEmp. So a vehicle that getCarroByTodos
                // shows with IDEMP 0 is not returned when 0 is passed here.
                IQueryable<CARRO> lstCarro = ConexaoEntity.uNIPRODEntities.CARRO.Where(row => row.IDEMP == idEmp);

                List<BD_Carro> lstMCarro = new List<BD_Carro>();
                foreach (CARRO carro in lstCarro)
                {
                    lstMCarro.Add(getCarroByPK(carro));
                }
                return lstMCarro;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_Carro> getCarroByTodos()
        {
            try
            {
                // Reads every vehicle with no filter or ordering.
                List<CARRO> lstCarro = ConexaoEntity.uNIPRODEntities.CARRO.ToList();
                List<BD_Carro> lstMCarro = new List<BD_Carro>();
                foreach (CARRO carro in lstCarro)
                {
                    lstMCarro.Add(getCarroByPK(carro));
                }
                return lstMCarro;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Changes only DESCRICAO. An unknown idCarro writes nothing and raises no error.
        /// </summary>
        public void updateCarroDescricaoByIdCarro(int idCarro, string descricao)
        {
            try
            {
                CARRO carroEntity = ConexaoEntity.uNIPRODEntities.CARRO.FirstOrDefault(row => row.IDCARRO == idCarro);
                if (carroEntity != null)
                {
                    carroEntity.DESCRICAO = descricao;
                    // The row is loaded through uNIPRODEntities and the save goes through
                    // uNIPRODEntitiesModificacao, the same pattern as
                    // updateClienteProdEdicaoByCodNoCliente.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Changes only the RNTRC column. An unknown idCarro writes nothing and raises no error.
        /// </summary>
        public void updateCarroRNTRCByIdCarro(int idCarro, string RNTRC)
        {
            try
            {
                CARRO carroEntity = ConexaoEntity.uNIPRODEntities.CARRO.FirstOrDefault(row => row.IDCARRO == idCarro);
                if (carroEntity != null)
                {
                    carroEntity.RNTRC = RNTRC;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }

        }

        /// <summary>
        /// Copies id, description and ATIVO into a BD_TipoPrazoEntrega. A null entity gives null.
        /// </summary>
        private BD_TipoPrazoEntrega getTipoPrazoEntregaByPK(TIPOPRAZOENTREGA entTipoPrazoEntEntity)
        {
            try
            {
                BD_TipoPrazoEntrega tpPrazoEnt = null;
                if (entTipoPrazoEntEntity != null)
                {
                    tpPrazoEnt = new BD_TipoPrazoEntrega()
                    {
                        IDTIPOPRAZO = entTipoPrazoEntEntity.IDTIPOPRAZO,
                        DESCRICAO = entTipoPrazoEntEntity.DESCRICAO,
                        ATIVO = entTipoPrazoEntEntity.ATIVO
                    };
                }

                return tpPrazoEnt;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher tipo prazo (DAOComercial): " + ex.Message, ex);
            }
        }

        public BD_TipoPrazoEntrega getTipoPrazoEntregaByIdPrazo(int idTipoPrazo)
        {
            try
            {
                // An unknown idTipoPrazo gives null. Any error is wrapped with its own prefix and
                // keeps the original as inner exception.
                TIPOPRAZOENTREGA tpPrazoEntEntity = ConexaoEntity.uNIPRODEntities.TIPOPRAZOENTREGAs.FirstOrDefault(row => row.IDTIPOPRAZO == idTipoPrazo);
                return getTipoPrazoEntregaByPK(tpPrazoEntEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Tipo Prazo por idTipoPrazo (DAOComercial): " + ex.Message, ex);
            }
        }

        public List<BD_TipoPrazoEntrega> getTipoPrazoEntregaByTodos()
        {
            try
            {
                // Reads all delivery-term types, active or not. No ATIVO filter is applied here.
                List<TIPOPRAZOENTREGA> lstTipoPrazoEnt = ConexaoEntity.uNIPRODEntities.TIPOPRAZOENTREGAs.ToList();

                List<BD_TipoPrazoEntrega> lstMTipoPrazoEnt = new List<BD_TipoPrazoEntrega>();
                foreach (TIPOPRAZOENTREGA tpPrazoEnt in lstTipoPrazoEnt)
                {
                    lstMTipoPrazoEnt.Add(getTipoPrazoEntregaByPK(tpPrazoEnt));
                }

                return lstMTipoPrazoEnt;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Tipo Prazo Todos (DAOComercial): " + ex.Message, ex);
            }
        }

    }
}
