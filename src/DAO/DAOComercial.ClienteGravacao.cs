/*
 * Reads and writes customer records through Entity Framework contexts obtained from ConexaoEntity.
 * Reactivated-customer reports start in GetClienteScriptReativadoByPeriodoIdVen, which filters a
 * view on a fresh context and passes the still-unexecuted query, together with that context, to
 * PreencherClienteScriptReativado for joining and projection. Updates fetch a tracked CLIENTE from
 * the shared ConexaoEntity.uNIPRODEntities context, change its properties in place and commit
 * through uNIPRODEntitiesModificacao, and the insert follows the same add-then-save path. The
 * scalar and CLIENTEALVO lookups each open their own context and copy values out. Every method
 * either rethrows through Excecao or wraps the failure in an exception whose message names
 * DAOComercial.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Both steps are composed into one LINQ to Entities query, and the database call happens
        /// only at ToList. The lookups into CLIENTEs and VENDEDORs run in the same query, so
        /// uNIPRODEntities must be the same context that produced listaClientes. Entity Framework
        /// rejects a query that mixes sources from two contexts.
        /// </summary>
        public List<SC_ClienteReativado> PreencherClienteScriptReativado(IQueryable<VW_CLIENTEREATIVADO> listaClientes, UNIPRODEntities uNIPRODEntities)
        {
            // Translation and execution errors surface only at ToList, so they are raised inside
            // this try and reach the catch below.
            try
            {
                // Each view row is kept even when no CLIENTE or VENDEDOR matches its ids. The
                // left joins run in SQL (o substituto SQLite não traduz um FirstOrDefault na
                // projeção, que vira APPLY), so the name and document fields come back null rather
                // than failing in memory. The view row decides how many results there are: one
                // SC_ClienteReativado per row, so one per reactivating order.
                return (from row in listaClientes
                        join cli in uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals (int?)cli.IDCLIENTE into clientes
                        from cli in clientes.DefaultIfEmpty()
                        join ven in uNIPRODEntities.VENDEDORs on row.IDVEN equals (int?)ven.IDVEN into vendedores
                        from ven in vendedores.DefaultIfEmpty()
                        select new
                        {
                            // The anonymous row keeps the view row and both joined entities
                            // together. IDCLIENTE and IDVEN are later taken from the view, not
                            // from the joined entities, so they are filled even when the join
                            // found nothing.
                            view = row,
                            cliente = cli,
                            vendedor = ven,
                        })
                        .Select(cliente => new SC_ClienteReativado()
                        {
                            IDCLIENTE = cliente.view.IDCLIENTE,
                            NOMEFANTASIACLIENTE = cliente.cliente.NOMEFANTASIA,
                            CNPJCPF = cliente.cliente.CNPJCPF,
                            IDVEN = cliente.view.IDVEN,
                            NOMEVENDEDOR = cliente.vendedor.NOME,
                            IDPED = cliente.view.IDPED,
                            DATAREATIVACAO = cliente.view.DATAREATIVACAO,
                            MOTIVO = cliente.view.MOTIVO,
                            VALORPEDIDOREATIVADO = cliente.view.VALORPEDIDOREATIVADO
                        }).ToList();
            }
            catch (Exception err)
            {
                // Any failure, whether the query cannot be translated or the database call fails,
                // leaves here as the exception that Excecao.lancarExcecaoInnerException returns.
                throw Excecao.lancarExcecaoInnerException(err);
            }
        }

        /// <summary>
        /// The period is inclusive at both ends, and the bounds are compared as full DateTime
        /// values. A dataFim at midnight therefore drops rows stamped later that same day. An idVen
        /// of -1 turns off the seller filter: 7 keeps only rows with IDVEN 7, while -1 keeps every
        /// seller in the period.
        /// </summary>
        public List<SC_ClienteReativado> GetClienteScriptReativadoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                // A new context is created for each call, and this same instance is passed on to
                // PreencherClienteScriptReativado, which composes its joins over it. Neither
                // method disposes it.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // Nothing runs against the database yet. This only builds an IQueryable, and the
                // filter becomes part of the single SQL statement executed at ToList in
                // PreencherClienteScriptReativado.
                var listaClientes = uNIPRODEntities.VW_CLIENTEREATIVADO
                       .Where(cliente => (cliente.DATAREATIVACAO >= dataInicio && cliente.DATAREATIVACAO <= dataFim) && (cliente.IDVEN == idVen || idVen == -1));
                return PreencherClienteScriptReativado(listaClientes, uNIPRODEntities);
            }
            catch (Exception err)
            {
                // An exception raised inside PreencherClienteScriptReativado has already gone
                // through lancarExcecaoInnerException there, and it passes through lancarExcecao
                // again here before reaching the caller.
                throw Excecao.lancarExcecao(err);
            }
        }

        /// <summary>
        /// Every update method in this class obtains its CLIENTE here and treats a null result as
        /// "nothing to do", so an unknown id never raises an error.
        /// </summary>
        private CLIENTE getEntityCliente(int idCliente)
        {
            try
            {
                // The entity is read through ConexaoEntity.uNIPRODEntities, while the update
                // methods call SaveChanges on uNIPRODEntitiesModificacao. An edit reaches the
                // database only when both refer to the same tracking context, so keep them in step
                // if either changes. Returns null when no customer has that id.
                return ConexaoEntity.uNIPRODEntities.CLIENTEs.FirstOrDefault(row => (row.IDCLIENTE == idCliente));
            }
            catch (Exception err)
            {
                throw Excecao.lancarExcecao(err);
            }
        }

        /// <summary>
        /// When idCliente matches no customer, the method returns quietly and nothing is saved.
        /// Passing null for either argument writes null to that column, which clears the visit
        /// schedule.
        /// </summary>
        public void setClienteUpdateRotaVisita(int idCliente, int? idPeriodicidade, short? diaSemana)
        {
            try
            {
                CLIENTE entity = getEntityCliente(idCliente);
                if (entity != null)
                {
                    entity.IDPERIODICIDADE = idPeriodicidade;
                    entity.DIASEMANA = diaSemana;
                    // SaveChanges commits every pending change tracked by that context, not just
                    // these two properties. Anything else left modified on the shared context by
                    // earlier calls is written in the same save.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception err)
            {
                throw Excecao.lancarExcecaoInnerException(err);
            }
        }


        /// <summary>
        /// A full overwrite. Each listed column takes the argument value, so a null string or null
        /// id clears the stored value. DATACRIACAO, CODUSUARIOCRIACAO, LATITUDE and LONGITUDE are
        /// not touched and keep what insertCliente wrote. Unlike setClienteUpdateRotaVisita,
        /// diaSemana here is non-nullable, so this path always stores a weekday value.
        /// </summary>
        public void setClienteUpdateDetalhes(int idCliente, 
                                            string nomeFantasia,
                                            string nome,
                                            string cnpjcpf,
                                            string inscrEstadual,
                                            int? idTipoCadastro,
                                            int? idClienteMaster,
                                            string idClienteAlvo,
                                            string emailXML,
                                            short isEndentregaDiferente,
                                            string infoEntrega,
                                            int idClienteTipo, 
                                            bool ativo,
                                            bool limiteCredito,
                                            string motivoBloqueio, 
                                            int idArquivo, 
                                            short diaSemana, 
                                            int? idPeriodicidade, 
                                            string inscrMunicipal, 
                                            string codigoSuframa, 
                                            string pessoaFisOuJur, 
                                            bool isOptantePeloSimples, 
                                            int idTipoPrazo, 
                                            int idSegmento, 
                                            int idCondPag, 
                                            int idVen, 
                                            short cifFob, 
                                            int idTra, 
                                            int? idTraRedespacho,
                                            int? idCarro, 
                                            bool isDescIss, 
                                            bool isContribuinte, 
                                            string motivoSemRota, 
                                            string infoProducao,
                                            bool isReposicaoEstoque, 
                                            bool isCadastradoSuframa,
                                            DateTime? validadeSuframa, 
                                            short? tipoUtilizacao,
                                            string facebook,
                                            string twitter,
                                            string instagram,
                                            string infoFaturamento,
                                            bool temCartaIpi,
                                            int? idEmpPadrao,
                                            int idRamoAtividade)
        {
            try
            {
                CLIENTE entity = getEntityCliente(idCliente);
                // An unknown idCliente skips every assignment and the save, and raises no error.
                if (entity != null)
                {
                    entity.NOMEFANTASIA = nomeFantasia;
                    entity.NOME = nome;
                    entity.CNPJCPF = cnpjcpf;
                    entity.INSCRESTADUAL = inscrEstadual;
                    entity.IDTIPOCADASTRO = idTipoCadastro;
                    entity.IDCLIENTEMASTER = idClienteMaster;
                    entity.IDCLIENTEALVO = idClienteAlvo;
                    entity.EMAILXML = emailXML;
                    entity.ISENDENTREGADIFERENTE = isEndentregaDiferente;
                    entity.INFOENTREGA = infoEntrega;
                    entity.IDCLIENTETIPO = idClienteTipo;
                    entity.ATIVO = ativo;
                    entity.LIMITECREDITO = limiteCredito;
                    entity.MOTIVOBLOQUEIO = motivoBloqueio;
                    entity.IDARQUIVO = idArquivo;
                    entity.DIASEMANA = diaSemana;
                    entity.IDPERIODICIDADE = idPeriodicidade;
                    entity.INSCRMUNICIPAL = inscrMunicipal;
                    entity.CODIGOSUFRAMA = codigoSuframa;
                    entity.PESSOAFISOUJUR = pessoaFisOuJur;
                    entity.ISOPTANTEPELOSIMPLES = isOptantePeloSimples;
                    entity.IDTIPOPRAZO = idTipoPrazo;
                    entity.IDSEGMENTO = idSegmento;
                    entity.IDCONDPAG = idCondPag;
                    entity.IDVEN = idVen;
                    entity.CIFFOB = cifFob;
                    entity.IDTRA = idTra;
                    entity.IDTRAREDESPACHO = idTraRedespacho;
                    entity.IDCARRO = idCarro;
                    entity.ISDESCISS = isDescIss;
                    entity.ISCONTRIBUINTE = isContribuinte;
                    entity.MOTIVOSEMROTA = motivoSemRota;
                    entity.INFOPRODUCAO = infoProducao;
                    entity.ISREPOSICAOESTOQUE = isReposicaoEstoque;
                    entity.ISCADASTRADOSUFRAMA = isCadastradoSuframa;
                    entity.VALIDADESUFRAMA = validadeSuframa;
                    entity.TIPOUTILIZACAO = tipoUtilizacao;

                    entity.FACEBOOK = facebook;
                    entity.TWITTER = twitter;
                    entity.INSTAGRAM = instagram;
                    entity.INFOFATURAMENTO = infoFaturamento;
                    entity.TEMCARTAIPI = temCartaIpi;
                    entity.IDEMPPADRAO = idEmpPadrao;
                    entity.IDRAMOATIVIDADE = idRamoAtividade;

                    // All assignments above go out in one SaveChanges, which Entity Framework runs
                    // in a single transaction. Either every changed column is stored or none is.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception err)
            {
                throw Excecao.lancarExcecaoInnerException(err);
            }
        }

        /// <summary>
        /// Metodo responsavel por atualizar informações da SUFRAMA em CLIENTE.
        /// </summary>
        public void setClienteUpdateDadosSuframa(int idCliente, bool isCadastrado, string codigo, DateTime validade, int tipoUtilizacao)
        {
            // Only the four SUFRAMA columns are changed. As elsewhere, a missing customer is
            // skipped without error.
            try
            {
                // This reads through the same context as getEntityCliente and saves through
                // uNIPRODEntitiesModificacao, under the same rule about sharing one context.
                CLIENTE cliente = ConexaoEntity.uNIPRODEntities.CLIENTEs.FirstOrDefault(row => (row.IDCLIENTE == idCliente));
                if (cliente != null)
                {
                    cliente.ISCADASTRADOSUFRAMA = isCadastrado;
                    cliente.CODIGOSUFRAMA = codigo;
                    cliente.VALIDADESUFRAMA = validade;
                    // Convert.ToInt16 throws OverflowException for values outside -32768..32767,
                    // for example 40000. The catch below then wraps that exception before any save
                    // happens.
                    cliente.TIPOUTILIZACAO = Convert.ToInt16(tipoUtilizacao);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch(Exception err)
            {
                // Unlike the other update methods, this one does not use Excecao. It throws a new
                // Exception whose message adds a DAOComercial prefix and keeps the original as
                // InnerException.
                throw new Exception("- erro ao atualizar cliente suframa (DAOComercial): " + err.Message, err);
            }
        }

        public void insertCliente(int idCliente, 
                                    string nomeFantasia,
                                    string nome,
                                    string cnpjcpf,
                                    string inscrEstadual,
                                    int? idTipoCadastro,
                                    int? idClienteMaster,
                                    string idClienteAlvo,
                                    string emailXML,
                                    short isEndentregaDiferente, 
                                    string infoEntrega,
                                    int idClienteTipo, 
                                    bool ativo, 
                                    bool limiteCredito, 
                                    DateTime dataCriacao, 
                                    string motivoBloqueio, 
                                    int idArquivo, 
                                    short diaSemana, 
                                    int? idPeriodicidade,
                                    string inscrMunicipal, 
                                    string codigoSuframa,
                                    string pessoaFisOuJur,
                                    bool isOptantePeloSimples, 
                                    string codUsuarioCriacao,
                                    int idTipoPrazo, 
                                    int idSegmento, 
                                    int idCondPag, 
                                    int idVen, 
                                    short cifFob, 
                                    int idTra, 
                                    int? idTraRedespacho, 
                                    int? idCarro, 
                                    bool isDescIss, 
                                    bool isContribuinte, 
                                    string motivoSemRota, 
                                    string infoProducao,
                                    bool isReposicaoEstoque, 
                                    bool isCadastradoSuframa, 
                                    DateTime? validadeSuframa,
                                    short? tipoUtilizacao,
                                    decimal? latitude, 
                                    decimal? longitude,
                                    string facebook,
                                    string twitter,
                                    string instagram,
                                    string infoFaturamento,
                                    bool temCartaIpi,
                                    int? idEmpPadrao,
                                    int idRamoAtividade
                                    )
        {
            // Every column the update methods set is filled here as well, plus DATACRIACAO,
            // CODUSUARIOCRIACAO, LATITUDE and LONGITUDE, which only the insert writes.
            try
            {
                // IDCLIENTE comes from the caller and is not generated here. A duplicate id fails
                // only at SaveChanges, inside the catch below. The entity is added to
                // uNIPRODEntities and saved through uNIPRODEntitiesModificacao, so both must be
                // the same context for the insert to be written.
                CLIENTE entity = new CLIENTE()
                {
                    IDCLIENTE = idCliente,
                    NOMEFANTASIA = nomeFantasia,
                    NOME = nome,
                    CNPJCPF = cnpjcpf,
                    INSCRESTADUAL = inscrEstadual,
                    IDTIPOCADASTRO = idTipoCadastro,
                    IDCLIENTEMASTER = idClienteMaster,
                    IDCLIENTEALVO = idClienteAlvo,
                    EMAILXML = emailXML,
                    ISENDENTREGADIFERENTE = isEndentregaDiferente,
                    INFOENTREGA = infoEntrega,
                    IDCLIENTETIPO = idClienteTipo,
                    ATIVO = ativo,
                    LIMITECREDITO = limiteCredito,
                    DATACRIACAO = dataCriacao,
                    MOTIVOBLOQUEIO = motivoBloqueio,
                    IDARQUIVO = idArquivo,
                    DIASEMANA = diaSemana,
                    IDPERIODICIDADE = idPeriodicidade,
                    INSCRMUNICIPAL = inscrMunicipal,
                    CODIGOSUFRAMA = codigoSuframa,
                    PESSOAFISOUJUR = pessoaFisOuJur,
                    ISOPTANTEPELOSIMPLES = isOptantePeloSimples,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    IDTIPOPRAZO = idTipoPrazo,
                    IDSEGMENTO = idSegmento,
                    IDCONDPAG = idCondPag,
                    IDVEN = idVen,
                    CIFFOB = cifFob,
                    IDTRA = idTra,
                    IDTRAREDESPACHO = idTraRedespacho,
                    IDCARRO = idCarro,
                    ISDESCISS = isDescIss,
                    ISCONTRIBUINTE = isContribuinte,
                    MOTIVOSEMROTA = motivoSemRota,
                    INFOPRODUCAO = infoProducao,
                    ISREPOSICAOESTOQUE = isReposicaoEstoque,
                    ISCADASTRADOSUFRAMA = isCadastradoSuframa,
                    VALIDADESUFRAMA = validadeSuframa,
                    TIPOUTILIZACAO = tipoUtilizacao,
                    LATITUDE = latitude,
                    LONGITUDE = longitude,

                    FACEBOOK = facebook,
                    TWITTER = twitter,
                    INSTAGRAM = instagram,
                    INFOFATURAMENTO = infoFaturamento,
                    TEMCARTAIPI = temCartaIpi,
                    IDEMPPADRAO = idEmpPadrao,
                    IDRAMOATIVIDADE = idRamoAtividade
                };

                // Add marks the new object as Added in the context's change tracker. No SQL is
                // issued until the next line.
                ConexaoEntity.uNIPRODEntities.CLIENTEs.Add(entity);
                // SaveChanges issues the INSERT. If it throws, the object stays tracked as Added
                // in that context, so a later SaveChanges on the same context will try to insert
                // it again.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch(Exception err)
            {
                throw Excecao.lancarExcecaoInnerException(err);
            }
        }

        /// <summary>
        /// A null result means either that no customer has this id or that the customer has no
        /// IDEMPPADRAO. Callers cannot tell these two cases apart.
        /// </summary>
        public int? scalarClienteIdEmpPadraoByIdCliente(int idCliente)
        {
            try
            {
                // Reads through a fresh context rather than the shared one, so this query sees
                // what is stored in the database, not edits still pending on
                // ConexaoEntity.uNIPRODEntities.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                CLIENTE entity = uNIPRODEntities.CLIENTEs.FirstOrDefault(row => (row.IDCLIENTE == idCliente));
                return entity?.IDEMPPADRAO;
            }
            catch (Exception err)
            {
                throw Excecao.lancarExcecaoInnerException(err);
            }
        }


        /// <summary>
        /// Copies the listed CLIENTEALVO columns into a new BD_ClienteAlvo, so the result carries
        /// no link to the context the entity came from. A null entity gives a null result instead
        /// of an exception.
        /// </summary>
        private BD_ClienteAlvo getClienteAlvoByPK(CLIENTEALVO entity)
        {
            try
            {
                BD_ClienteAlvo cliente = null;
                if (entity != null)
                {
                    cliente = new BD_ClienteAlvo()
                    {
                        IDCLIENTE = entity.IDCLIENTE,
                        NOMEFANTASIA = entity.NOMEFANTASIA,
                        NOME = entity.NOME,
                        CNPJCPF = entity.CNPJCPF,
                        INSCRESTADUAL = entity.INSCRESTADUAL,
                        RUA = entity.RUA,
                        NUMERO = entity.NUMERO,
                        COMPLEMENTO = entity.COMPLEMENTO,
                        BAIRRO = entity.BAIRRO,
                        CIDADE = entity.CIDADE,
                        UF = entity.UF,
                        CEP = entity.CEP,
                        TELEFONE1 = entity.TELEFONE1,
                        TELEFONE2 = entity.TELEFONE2,
                        CELULAR = entity.CELULAR,
                        EMAIL = entity.EMAIL,
                        CONTATO = entity.CONTATO,
                        ATIVO = entity.ATIVO,
                        INSCRMUNICIPAL = entity.INSCRMUNICIPAL,
                        PAIS = entity.PAIS,
                        CAIXAPOSTAL = entity.CAIXAPOSTAL,
                        IDORIGEM = entity.IDORIGEM,
                        ORIGEM = entity.ORIGEM,
                        CODMUNICIPIO = entity.CODMUNICIPIO,
                        DATACRIACAO = entity.DATACRIACAO,
                        PESSOAFISOUJUR = entity.PESSOAFISOUJUR,
                        USUARIOCRIACAO = entity.USUARIOCRIACAO,
                        IDVEN = entity.IDVEN,
                        DIASEMANA = entity.DIASEMANA,
                        IDPERIODICIDADE = entity.IDPERIODICIDADE,
                        MOTIVOSEMROTA = entity.MOTIVOSEMROTA,
                        IDCLIENTETIPO = entity.IDCLIENTETIPO,
                        ISOPTANTEPELOSIMPLES = entity.ISOPTANTEPELOSIMPLES,
                        ISDESCISS = entity.ISDESCISS,
                        ISCONTRIBUINTE = entity.ISCONTRIBUINTE,
                        CODIGOSUFRAMA = entity.CODIGOSUFRAMA,
                        ISCADASTRADOSUFRAMA = entity.ISCADASTRADOSUFRAMA,
                        VALIDADESUFRAMA = entity.VALIDADESUFRAMA,
                        IDSEGMENTO = entity.IDSEGMENTO,
                        TIPOUTILIZACAO = entity.TIPOUTILIZACAO,
                        VENDEDORVELHO = entity.VENDEDORVELHO,
                    };
                }
                return cliente;
            }
            catch(Exception err)
            {
                // Wraps the failure with a DAOComercial message and keeps the original as
                // InnerException.
                throw new Exception("- erro ao preencher cliente (DAOComercial): " + err.Message, err);
            }
        }

        /// <summary>
        /// The key is compared as a string, matching CLIENTEALVO.IDCLIENTE and
        /// CLIENTE.IDCLIENTEALVO rather than CLIENTE's int id. The lookup opens its own context,
        /// and when no row matches, getClienteAlvoByPK returns null.
        /// </summary>
        public BD_ClienteAlvo getClienteAlvoByIdCliente(string idCliente)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                CLIENTEALVO entity = uNIPRODEntities.CLIENTEALVO.FirstOrDefault(row => row.IDCLIENTE == idCliente);
                return getClienteAlvoByPK(entity);
            }
            catch (Exception err)
            {
                // A failure in the lookup or in the copy is wrapped again here. An exception from
                // getClienteAlvoByPK therefore reaches the caller nested one level deeper.
                throw new Exception("- erro ao obter cliente por idcliente (DAOComercial): " + err.Message, err);
            }
        }
    }
}
