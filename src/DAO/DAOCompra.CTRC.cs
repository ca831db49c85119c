/*
 * Reads, creates and updates transport documents (CTRC rows) and their links to notes
 * (CTRCNOTARELAC rows) for DAOCompra through Entity Framework. Each CTRC query opens its own
 * context from ConexaoEntity.criarInstanciaUNIPRODEntities, filters the CTRC set and hands the
 * query with that context to preencherCTRCScript. Inserts build a CTRC with its note-link
 * children, add it to the shared ConexaoEntity.uNIPRODEntitiesModificacao context, save, and
 * return the key. Updates look a row up by id in ConexaoEntity.uNIPRODEntities, change fields and
 * call SaveChanges on the modification context. Every method sends caught exceptions through
 * Excecao before rethrowing.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;

using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOCompra
    {

        #region Conhecimento de Transporte

        /// <summary>
        /// Returns the single SC_Ctrc for one id, or null when no CTRC row has that id, because
        /// FirstOrDefault runs on the list that preencherCTRCScript builds.
        /// </summary>
        public SC_Ctrc getCtrcScriptByIdCtrcDetalhes(int idCtrc)
        {
            try
            {
                // Each read method creates its own context here instead of using the shared
                // ConexaoEntity fields. The same instance is then passed to preencherCTRCScript,
                // so that method works in the context that produced the query.
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // The query is only composed here. It runs against the database when
                // preencherCTRCScript enumerates it.
                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.IDCTRC == idCtrc);

                // Shares preencherCTRCScript with getCtrcScriptByIdCtrc, so both give the same
                // SC_Ctrc content. The only difference is that this method returns one element
                // instead of the list.
                return preencherCTRCScript(listaCtrc, unip).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Errors from query building, execution or mapping are all rethrown through
                // Excecao.lancarExcecao, which the read methods in this file use. Most write
                // methods use lancarExcecaoInnerException instead.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Matches every CTRC whose access key equals the argument. The result is a list, so
        /// several rows with the same key are all returned, and the list is empty when none match.
        /// The query is the same one getCTRCScriptByChaveAcesso builds.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByChaveAcessoDetalhes(string chaveAcesso)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.CHAVEACESSO == chaveAcesso);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns all CTRC rows with this exact access key, mapped by preencherCTRCScript. A key
        /// with no match gives an empty list.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByChaveAcesso(string chaveAcesso)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.CHAVEACESSO == chaveAcesso);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters on the document number only, not on the series. Rows from different series that
        /// share a number all come back.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByNumero(int numero)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.NUMERO == numero);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The parameter is nullable and is compared directly with the nullable IDTRA column.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByIdTra(int? idTra)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.IDTRA == idTra);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// List form of the lookup by id. It gives at most one element when IDCTRC is unique, and
        /// an empty list when the id is absent.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByIdCtrc(int idCtrc)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.IDCTRC == idCtrc);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lists documents that are still waiting for approval, leaving out those whose status row
        /// marks them as cancelled.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByNaoHomologado()
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // ISHOMOLOGADO is nullable, since the inserts assign it from a bool?. Comparing it
                // with false matches only rows stored as false, so rows left null are not returned
                // by this filter.
                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.ISHOMOLOGADO == false && row.CTRCSTATUS.ISCANCELADO == false);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Maps the whole CTRC table with no filter, so the cost grows with the size of the table.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByTodos()
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // AsQueryable adds no condition. It only gives the set the IQueryable type that
                // preencherCTRCScript expects.
                IQueryable<CTRC> listaCtrcHomologadoSemDP = unip.CTRC.AsQueryable();

                return preencherCTRCScript(listaCtrcHomologadoSemDP, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Selects one transporter's documents that are approved but have no DP generated yet. All
        /// three conditions must hold together.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByHomologadoSemDP(int idTra)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // A row whose ISHOMOLOGADO or ISDPGERADA is null matches neither the true test nor
                // the false test, so it is excluded.
                IQueryable<CTRC> listaCtrcHomologadoSemDP = unip.CTRC.Where(row => row.IDTRA == idTra && row.ISHOMOLOGADO == true && row.ISDPGERADA == false);

                return preencherCTRCScript(listaCtrcHomologadoSemDP, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns documents issued within an inclusive range of whole days, whatever time of day
        /// the arguments carry.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByDataEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim)
        {
            try
            {
                UNIPRODEntities unip = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Truncates the start to midnight of its day. A start of 14:30 on a day still
                // includes documents issued at 08:00 that same day.
                DateTime dataInicioAux = new DateTime(dataEmissaoInicio.Year, dataEmissaoInicio.Month, dataEmissaoInicio.Day, 0, 0, 0);
                // Moves the end to 23:59:59 of its day, so documents issued at any time on the
                // last day are inside the range. If the start day is after the end day, nothing
                // matches.
                DateTime dataFimAux = new DateTime(dataEmissaoFim.Year, dataEmissaoFim.Month, dataEmissaoFim.Day, 23, 59, 59);

                // Both bounds use >= and <=, so the first and last seconds of the range are
                // included.
                IQueryable<CTRC> listaCtrc = unip.CTRC.Where(row => row.DATAEMISSAO >= dataInicioAux && row.DATAEMISSAO <= dataFimAux);

                return preencherCTRCScript(listaCtrc, unip);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inserts a CTRC built from the arguments, together with one note-link row for each access
        /// key in listaNotaChave, and returns the new IDCTRC. This overload leaves IDEMP,
        /// VALORICMS, NSUIMPORTACAO and IDSTATUSCTRC unset.
        /// </summary>
        public int inserirCTRC(int? idCliente, int? idTra, String cnpjEmitente, String cnpjRemetente, String cnpjDestinatario,
            int? numero, int? serie, string chaveAcesso, decimal? peso, decimal? valorCarga, decimal? valorFrete, DateTime? dataEmissao, decimal? aliqICMS, String codCfop, bool? isHomologado, bool? isDPGerada, int idTipoTomador,
            string infoAdicionalTransporte, string infoAdicionalServico, DateTime? dataProgramadaInicio, DateTime? dataProgramadaFim, int? idDataProgramada, List<string> listaNotaChave)
        {
            try
            {
                // Each argument is copied into the column of the same meaning. Null arguments stay
                // null on the entity.
                CTRC ctrc = new CTRC();
                ctrc.IDCLIENTE = idCliente;
                ctrc.IDTRA = idTra;
                ctrc.CNPJEMITENTE = cnpjEmitente;
                ctrc.CNPJREMETENTE = cnpjRemetente;
                ctrc.CNPJDESTINATARIO = cnpjDestinatario;
                ctrc.NUMERO = numero;
                ctrc.SERIE = serie;
                ctrc.CHAVEACESSO = chaveAcesso;
                ctrc.PESOBASECALCULO = peso;
                ctrc.VALORCARGA = valorCarga;
                ctrc.VALORFRETE = valorFrete;
                ctrc.DATAEMISSAO = dataEmissao;
                ctrc.ALIQICMS = aliqICMS;
                ctrc.CODCFOP = codCfop;
                ctrc.ISHOMOLOGADO = isHomologado;
                ctrc.ISDPGERADA = isDPGerada;
                ctrc.IDTIPOTOMADOR = idTipoTomador;
                ctrc.INFOADICIONALTRANSPORTE = infoAdicionalTransporte;
                ctrc.INFOADICIONALSERVICO = infoAdicionalServico;
                ctrc.DATAPROGRAMADAINICIO = dataProgramadaInicio;
                ctrc.DATAPROGRAMADAFIM = dataProgramadaFim;
                ctrc.IDTIPODATAPROGRAMADA = idDataProgramada;

                // An empty listaNotaChave gives a CTRC with no links. A null list makes the
                // foreach throw, and that exception goes to the catch block like any other error.
                List<CTRCNOTARELAC> ctrcNotaRelacList = new List<CTRCNOTARELAC>();
                foreach (string  chaveNota in listaNotaChave)
                {
                    // ctrc has not been saved yet, so IDCTRC still holds its unassigned value
                    // here. Each link reaches its parent through the navigation collection set
                    // below, not through this field. A key that appears twice in the list produces
                    // two link rows.
                    ctrcNotaRelacList.Add(new CTRCNOTARELAC { IDCTRC = ctrc.IDCTRC, NOTACHAVEACESSO = chaveNota});
                }

                // Attaching the links to the parent's navigation collection lets Entity Framework
                // insert them together with the CTRC and fill in their IDCTRC from the parent.
                ctrc.CTRCNOTARELAC = ctrcNotaRelacList;

                // Uses the shared modification context, so SaveChanges also writes any other
                // pending changes that context already tracks.
                ConexaoEntity.uNIPRODEntitiesModificacao.CTRC.Add(ctrc);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // Read after SaveChanges, which is when Entity Framework writes a store-generated
                // key back onto the entity.
                return ctrc.IDCTRC;
            }
            catch (Exception ex)
            {
                // A failed save leaves ctrc added to the shared context, and nothing in this
                // method removes it.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Same flow as the first overload. It also stores the company id, the ICMS amount and the
        /// import NSU, and it always starts the document in the IMPORTADO status.
        /// </summary>
        public int inserirCTRC(int? idCliente, int? idTra, String cnpjEmitente, String cnpjRemetente, String cnpjDestinatario,
            int? numero, int? serie, string chaveAcesso, decimal? peso, decimal? valorCarga, decimal? valorFrete, DateTime? dataEmissao, decimal? aliqICMS, String codCfop,
            bool? isHomologado, bool? isDPGerada, int idTipoTomador, string infoAdicionalTransporte, string infoAdicionalServico, DateTime? dataProgramadaInicio, DateTime? dataProgramadaFim,
            int? idDataProgramada, List<string> listaNotaChave, int idEmp, decimal valorICMS, string nsuImportacao)
        {
            try
            {
                CTRC ctrc = new CTRC();
                ctrc.IDCLIENTE = idCliente;
                ctrc.IDTRA = idTra;
                ctrc.CNPJEMITENTE = cnpjEmitente;
                ctrc.CNPJREMETENTE = cnpjRemetente;
                ctrc.CNPJDESTINATARIO = cnpjDestinatario;
                ctrc.NUMERO = numero;
                ctrc.SERIE = serie;
                ctrc.CHAVEACESSO = chaveAcesso;
                ctrc.PESOBASECALCULO = peso;
                ctrc.VALORCARGA = valorCarga;
                ctrc.VALORFRETE = valorFrete;
                ctrc.DATAEMISSAO = dataEmissao;
                ctrc.ALIQICMS = aliqICMS;
                ctrc.CODCFOP = codCfop;
                ctrc.ISHOMOLOGADO = isHomologado;
                ctrc.ISDPGERADA = isDPGerada;
                ctrc.IDTIPOTOMADOR = idTipoTomador;
                ctrc.INFOADICIONALTRANSPORTE = infoAdicionalTransporte;
                ctrc.INFOADICIONALSERVICO = infoAdicionalServico;
                ctrc.DATAPROGRAMADAINICIO = dataProgramadaInicio;
                ctrc.DATAPROGRAMADAFIM = dataProgramadaFim;
                ctrc.IDTIPODATAPROGRAMADA = idDataProgramada;
                // idEmp and valorICMS are non-nullable here, so these columns always get a value
                // in this overload.
                ctrc.IDEMP = idEmp;
                ctrc.VALORICMS = valorICMS;
                ctrc.NSUIMPORTACAO = nsuImportacao;
                // The status comes from the enum value, not from an argument. Every document
                // inserted by this overload therefore starts as IMPORTADO.
                ctrc.IDSTATUSCTRC = (int)Enumerados.CTRCStatus.IMPORTADO;

                List<CTRCNOTARELAC> ctrcNotaRelacList = new List<CTRCNOTARELAC>();
                foreach (string chaveNota in listaNotaChave)
                {
                    ctrcNotaRelacList.Add(new CTRCNOTARELAC { IDCTRC = ctrc.IDCTRC, NOTACHAVEACESSO = chaveNota });
                }

                ctrc.CTRCNOTARELAC = ctrcNotaRelacList;

                ConexaoEntity.uNIPRODEntitiesModificacao.CTRC.Add(ctrc);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return ctrc.IDCTRC;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Variant for documents without a client link. IDCLIENTE is forced to null, and the names
        /// of the emitter, sender and recipient are stored next to their CNPJs. The links, the
        /// IMPORTADO status, saving and the returned key follow the overload above.
        /// </summary>
        public int inserirCTRC(int? idTra, string cnpjEmitente, String nomeEmitente, string cnpjRemetente, String nomeRemetente, String cnpjDestinatario, String nomeDestinatario,
            int? numero, int? serie, string chaveAcesso, decimal? peso, decimal? valorCarga, decimal? valorFrete, DateTime? dataEmissao, decimal? aliqICMS, String codCfop,
            bool? isHomologado, bool? isDPGerada, int idTipoTomador, string infoAdicionalTransporte, string infoAdicionalServico, DateTime? dataProgramadaInicio, DateTime? dataProgramadaFim,
            int? idDataProgramada, List<string> listaNotaChave, int idEmp, decimal valorICMS, string nsuImportacao)
        {
            try
            {
                // The object initializer sets the same columns as the other overloads plus the
                // three NOME fields, and adds no calculation of its own.
                CTRC ctrc = new CTRC()
                {
                    IDCLIENTE = null,
                    IDTRA = idTra,
                    CNPJEMITENTE = cnpjEmitente,
                    NOMEEMITENTE = nomeEmitente,
                    CNPJREMETENTE = cnpjRemetente,
                    NOMEREMETENTE = nomeRemetente,
                    CNPJDESTINATARIO = cnpjDestinatario,
                    NOMEDESTINATARIO = nomeDestinatario,
                    NUMERO = numero,
                    SERIE = serie,
                    CHAVEACESSO = chaveAcesso,
                    PESOBASECALCULO = peso,
                    VALORCARGA = valorCarga,
                    VALORFRETE = valorFrete,
                    DATAEMISSAO = dataEmissao,
                    ALIQICMS = aliqICMS,
                    CODCFOP = codCfop,
                    ISHOMOLOGADO = isHomologado,
                    ISDPGERADA = isDPGerada,
                    IDTIPOTOMADOR = idTipoTomador,
                    INFOADICIONALTRANSPORTE = infoAdicionalTransporte,
                    INFOADICIONALSERVICO = infoAdicionalServico,
                    DATAPROGRAMADAINICIO = dataProgramadaInicio,
                    DATAPROGRAMADAFIM = dataProgramadaFim,
                    IDTIPODATAPROGRAMADA = idDataProgramada,
                    IDEMP = idEmp,
                    VALORICMS = valorICMS,
                    NSUIMPORTACAO = nsuImportacao,
                    IDSTATUSCTRC = (int)Enumerados.CTRCStatus.IMPORTADO
                };

                List<CTRCNOTARELAC> ctrcNotaRelacList = new List<CTRCNOTARELAC>();
                foreach (string chaveNota in listaNotaChave)
                {
                    ctrcNotaRelacList.Add(new CTRCNOTARELAC { IDCTRC = ctrc.IDCTRC, NOTACHAVEACESSO = chaveNota });
                }

                ctrc.CTRCNOTARELAC = ctrcNotaRelacList;

                ConexaoEntity.uNIPRODEntitiesModificacao.CTRC.Add(ctrc);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return ctrc.IDCTRC;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }


        /// <summary>
        /// Applies the approval decision in one step. It sets the transporter, the entry flag, the
        /// on-our-account flag and the approval flag together on the row with this id.
        /// </summary>
        public void updateCtrcHomologarByIdCtrc(int idCtrc, int? idTra, bool isEntrada, bool isPorNossaConta, bool isHomologado)
        {
            try
            {
                // The row is looked up in ConexaoEntity.uNIPRODEntities, while SaveChanges below
                // is called on ConexaoEntity.uNIPRODEntitiesModificacao.
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                // An unknown id is not an error. The method returns without changing anything and
                // without signalling it.
                if (ctrc != null)
                {
                    // A null idTra clears the transporter link on the row.
                    ctrc.IDTRA = idTra;
                    ctrc.ISENTRADA = isEntrada;
                    ctrc.ISPORNOSSACONTA = isPorNossaConta;
                    ctrc.ISHOMOLOGADO = isHomologado;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets the status id of one CTRC. The value is stored exactly as given and is not checked
        /// against Enumerados.CTRCStatus here.
        /// </summary>
        public void updateCtrcIdStatusCtrcByIdCtrc(int idCtrc, int idStatusCtrc)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.IDSTATUSCTRC = idStatusCtrc;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets the DP-generated flag that getCTRCScriptByHomologadoSemDP filters on. A document
        /// marked true drops out of that list.
        /// </summary>
        public void updateCtrcIsDPGeradaByIdCtrc(int idCtrc, bool isDPGerada)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.ISDPGERADA = isDPGerada;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Assigns a transporter to one CTRC. Unlike updateCtrcHomologarByIdCtrc, this method takes
        /// a non-nullable id, so it cannot clear the link.
        /// </summary>
        public void updateCtrcIdTraByIdCtrc(int idCtrc, int idTra)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.IDTRA = idTra;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only the entry flag of the CTRC with this id. It is a no-op when the id does not
        /// exist.
        /// </summary>
        public void updateCtrcIsEntradaByIdCtrc(int idCtrc, bool isEntrada)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.ISENTRADA = isEntrada;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only the on-our-account flag of the CTRC with this id. It is a no-op when the id
        /// does not exist.
        /// </summary>
        public void updateCtrcIsPorNossaContaByIdCtrc(int idCtrc, bool isPorNossaConta)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.ISPORNOSSACONTA = isPorNossaConta;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only the approval flag, which decides whether the row appears in
        /// getCTRCScriptByNaoHomologado or getCTRCScriptByHomologadoSemDP.
        /// </summary>
        public void updateCtrcIsHomologadoByIdCtrc(int idCtrc, bool isHomologado)
        {
            try
            {
                CTRC ctrc = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrc != null)
                {
                    ctrc.ISHOMOLOGADO = isHomologado;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }



        #endregion

        #region CTRCNotaRelac

        /// <summary>
        /// Copies one link entity into a BD_CTRCNotaRelac model field by field. A null entity gives
        /// a null model, which lets a failed lookup pass through as null.
        /// </summary>
        private BD_CTRCNotaRelac getCTRCNotaRelacByPK(CTRCNOTARELAC entity)
        {
            try
            {
                BD_CTRCNotaRelac modelo = null;

                if (entity != null)
                {
                    modelo = new BD_CTRCNotaRelac
                    {
                        IDCTRC = entity.IDCTRC,
                        IDCTRCNOTARELAC = entity.IDCTRCNOTARELAC,
                        IDNOTA = entity.IDNOTA,
                        IDNOTACOMPRA = entity.IDNOTACOMPRA,
                        NOTACHAVEACESSO = entity.NOTACHAVEACESSO
                    };
                }

                return modelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Runs the query by enumerating it and maps each row with the single-entity overload. No
        /// rows give an empty list, never null.
        /// </summary>
        private List<BD_CTRCNotaRelac> getCTRCNotaRelacByPK(IQueryable<CTRCNOTARELAC> listaEntity)
        {
            try
            {
                List<BD_CTRCNotaRelac> listaModelo = new List<BD_CTRCNotaRelac>();

                // This foreach is where the query against ConexaoEntity.uNIPRODEntities actually
                // runs.
                foreach (CTRCNOTARELAC entity in listaEntity)
                {
                    listaModelo.Add(getCTRCNotaRelacByPK(entity));
                }

                return listaModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Finds one link by the note access key, or returns null when none exists. When several
        /// links share the key, only one comes back, and no ordering decides which.
        /// </summary>
        public BD_CTRCNotaRelac getCTRCNotaRelacByChaveAcesso(string chaveAcesso)
        {
            try
            {
                CTRCNOTARELAC listaEntity = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.FirstOrDefault(row => row.NOTACHAVEACESSO == chaveAcesso);
                return getCTRCNotaRelacByPK(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All links of one transport document as BD models. The list is empty when the CTRC has
        /// none.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByIdCTRC(int idCTRC)
        {
            try
            {
                IQueryable<CTRCNOTARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.Where(row => row.IDCTRC == idCTRC);
                return getCTRCNotaRelacByPK(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All links already resolved to one purchase note. Links whose IDNOTACOMPRA is still unset
        /// never match.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                IQueryable<CTRCNOTARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                return getCTRCNotaRelacByPK(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Links whose parent CTRC is not approved. The loop below does the same mapping as the
        /// list overload of getCTRCNotaRelacByPK.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByNaoHomologado()
        {
            try
            {
                // Filters through the CTRC navigation, so the condition runs as a join in the
                // database. Parents with ISHOMOLOGADO null are not matched.
                IQueryable<CTRCNOTARELAC> datas = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.Where(row => row.CTRC.ISHOMOLOGADO == false);

                List<BD_CTRCNotaRelac> modelos = new List<BD_CTRCNotaRelac>();

                foreach (CTRCNOTARELAC data in datas)
                {
                    modelos.Add(getCTRCNotaRelacByPK(data));
                }

                return modelos;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the links of one CTRC as SC_CTRCNotaRelac rows, which add the note numbers and
        /// the freight data of the document to the link ids.
        /// </summary>
        public List<SC_CTRCNotaRelac> getCTRCScriptByIdCTRC(int idCTRC)
        {
            try
            {
                IQueryable<CTRCNOTARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.Where(row => row.IDCTRC == idCTRC);
                return preencherCTRCNotaRelacScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same projection as getCTRCScriptByIdCTRC, keyed by purchase note instead of by transport
        /// document.
        /// </summary>
        public List<SC_CTRCNotaRelac> getCTRCScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                IQueryable<CTRCNOTARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.Where(row => row.IDNOTACOMPRA == idNotaCompra);
                return preencherCTRCNotaRelacScript(listaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Projects each link into an SC_CTRCNotaRelac inside the query, and ToList runs it against
        /// the context that produced listaEntity.
        /// </summary>
        private List<SC_CTRCNotaRelac> preencherCTRCNotaRelacScript(IQueryable<CTRCNOTARELAC> listaEntity)
        {
            try
            {
                // Because the Select is translated to SQL, the fields from NOTA, NOTACOMPRA and
                // CTRC come in through joins in one round trip instead of being loaded row by row.
                return listaEntity.Select(ent => new SC_CTRCNotaRelac
                {
                    NUMERONOTA = ent.NOTA.NUMERONOTA,
                    NUMERONOTACOMPRA = ent.NOTACOMPRA.NUMERONOTA,
                    NUMEROCTRC = ent.CTRC.NUMERO,
                    VALORFRETE = ent.CTRC.VALORFRETE,
                    DATAEMISSAO = ent.CTRC.DATAEMISSAO,
                    IDCTRCNOTARELAC = ent.IDCTRCNOTARELAC,
                    IDCTRC = ent.IDCTRC,
                    IDNOTA = ent.IDNOTA,
                    IDNOTACOMPRA = ent.IDNOTACOMPRA,
                    NOTACHAVEACESSO = ent.NOTACHAVEACESSO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Adds one link between an existing CTRC and a note. IDNOTACOMPRA is left unset, and
        /// updateCTRCNotaRelacIdNotaCompraByIdCTRCNotaRelac can fill it in later.
        /// </summary>
        public void insertCTRCNotaRelac(int idCtrc, Nullable<int> idNota, string chaveAcessoNota)
        {
            try
            {
                // idNota may be null, so a link can be stored with only the note's access key and
                // be resolved later through updateCTRCNotaRelacIdNotaByIdCTRCNotaRelac.
                CTRCNOTARELAC ctrcNotaRelac = new CTRCNOTARELAC();
                ctrcNotaRelac.IDCTRC = idCtrc;
                ctrcNotaRelac.IDNOTA = idNota;
                ctrcNotaRelac.NOTACHAVEACESSO = chaveAcessoNota;

                ConexaoEntity.uNIPRODEntitiesModificacao.CTRCNOTARELAC.Add(ctrcNotaRelac);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Resolves a link to a note id after the fact. An unknown link id leaves everything
        /// unchanged, and errors go through lancarExcecao rather than the inner-exception variant
        /// used by the inserts.
        /// </summary>
        public void updateCTRCNotaRelacIdNotaByIdCTRCNotaRelac(int idCTRCNotaRelac, int idNota)
        {
            try
            {
                CTRCNOTARELAC ctrcNotaRelac = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.FirstOrDefault(row => row.IDCTRCNOTARELAC == idCTRCNotaRelac);
                if (ctrcNotaRelac != null)
                {
                    ctrcNotaRelac.IDNOTA = idNota;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Resolves a link to a purchase note id, which is what makes it visible to
        /// getCTRCNotaRelacByIdNotaCompra and getCTRCScriptByIdNotaCompra. An unknown link id is
        /// silently ignored.
        /// </summary>
        public void updateCTRCNotaRelacIdNotaCompraByIdCTRCNotaRelac(int idCTRCNotaRelac, int idNotaCompra)
        {
            try
            {
                CTRCNOTARELAC ctrcNotaRelac = ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC.FirstOrDefault(row => row.IDCTRCNOTARELAC == idCTRCNotaRelac);
                if (ctrcNotaRelac != null)
                {
                    ctrcNotaRelac.IDNOTACOMPRA = idNotaCompra;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
    }
}
