/*
 * Reads and writes emitted CT-e/CTRC records and their related rows through the entity contexts
 * held by ConexaoEntity. Readers turn entities into two shapes: BD_ types that copy only the row's
 * own columns, and SC_ types that also carry names and descriptions taken from related rows. Most
 * writes add or save through uNIPRODEntitiesModificacao, while most reads, and the two flag
 * updates, use uNIPRODEntities. Beyond the main record, the class handles note links, links to
 * DUPLICATA rows, a table of (series, number) pairs and two tax lookup tables. Every method
 * catches any exception and rethrows what an Excecao helper returns for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    /// <summary>
    /// Holds no fields of its own; all state lives in the ConexaoEntity contexts, so each call's
    /// result depends on what those contexts have loaded or saved.
    /// </summary>
    class DAOLogistica
    {
        #region ctrcEmitido
        /// <summary>
        /// Copies each scalar column of a CTRCEMITIDO into a new BD_CTRCEmitido and does not follow
        /// navigation properties. A null entity gives null, so callers that use FirstOrDefault pass
        /// "not found" straight through. This is one of three private overloads with this name,
        /// chosen by the entity type of the argument.
        /// </summary>
        private BD_CTRCEmitido getCTRCEmitidoByPK(CTRCEMITIDO ctrcEmitidoEntity)
        {
            try
            {
                BD_CTRCEmitido ctrcEmitido = null;
                if (ctrcEmitidoEntity != null)
                {
                    ctrcEmitido = new BD_CTRCEmitido
                    {
                        IDCTRCEMITIDO = ctrcEmitidoEntity.IDCTRCEMITIDO ,
                        IDEMPEMITENTE = ctrcEmitidoEntity.IDEMPEMITENTE ,
                        IDCLIENTEREMETENTE = ctrcEmitidoEntity.IDCLIENTEREMETENTE ,
                        IDCLIENTEDESTINATARIO = ctrcEmitidoEntity.IDCLIENTEDESTINATARIO ,
                        SERIECODIGO = ctrcEmitidoEntity.SERIECODIGO ,
                        SERIESEFAZ = ctrcEmitidoEntity.SERIESEFAZ ,
                        NUMEROCTE = ctrcEmitidoEntity.NUMEROCTE ,
                        CHAVEACESSOCTE = ctrcEmitidoEntity.CHAVEACESSOCTE ,
                        DATAEMISSAO = ctrcEmitidoEntity.DATAEMISSAO ,
                        CODSTATUSMOV = ctrcEmitidoEntity.CODSTATUSMOV ,
                        CODCFOP = ctrcEmitidoEntity.CODCFOP ,
                        NATOPERACAO = ctrcEmitidoEntity.NATOPERACAO ,
                        RNTRC = ctrcEmitidoEntity.RNTRC ,
                        VALORFRETE = ctrcEmitidoEntity.VALORFRETE ,
                        VALORCARGA = ctrcEmitidoEntity.VALORCARGA ,
                        PESODECLARADO = ctrcEmitidoEntity.PESODECLARADO ,
                        VOLUMES = ctrcEmitidoEntity.VOLUMES ,
                        IDTIPOTOMADOR = ctrcEmitidoEntity.IDTIPOTOMADOR ,
                        IDPAPELTOMADOR = ctrcEmitidoEntity.IDPAPELTOMADOR ,
                        IDCLIENTETOMADOR = ctrcEmitidoEntity.IDCLIENTETOMADOR ,
                        ISEXPORTADO = ctrcEmitidoEntity.ISEXPORTADO ,
                        INFOADICIONALFISCO = ctrcEmitidoEntity.INFOADICIONALFISCO ,
                        CSTICMS = ctrcEmitidoEntity.CSTICMS ,
                        BASEICMS = ctrcEmitidoEntity.BASEICMS ,
                        ALIQICMS = ctrcEmitidoEntity.ALIQICMS ,
                        VALORICMS = ctrcEmitidoEntity.VALORICMS ,
                        PERCREDUCAOBASE = ctrcEmitidoEntity.PERCREDUCAOBASE ,
                        BASEICMSSTRETIDO = ctrcEmitidoEntity.BASEICMSSTRETIDO ,
                        VALORICMSSTRETIDO = ctrcEmitidoEntity.VALORICMSSTRETIDO ,
                        ALIQICMSSTRETIDO = ctrcEmitidoEntity.ALIQICMSSTRETIDO ,
                        VALORICMSCREDITO = ctrcEmitidoEntity.VALORICMSCREDITO ,
                        ALIQFCPUFFIM = ctrcEmitidoEntity.ALIQFCPUFFIM ,
                        VALORFCPUFFIM = ctrcEmitidoEntity.VALORFCPUFFIM ,
                        ALIQICMSINTER = ctrcEmitidoEntity.ALIQICMSINTER ,
                        VALORICMSUFINI = ctrcEmitidoEntity.VALORICMSUFINI ,
                        IDCONDPAG = ctrcEmitidoEntity.IDCONDPAG ,
                        CODUSUARIOCRIACAO = ctrcEmitidoEntity.CODUSUARIOCRIACAO 
                    };
                }
                return ctrcEmitido;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Returns null when no row has this id, because FirstOrDefault hands null to the mapper.
        /// </summary>
        public BD_CTRCEmitido getCTRCEmitidoByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                CTRCEMITIDO ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                return getCTRCEmitidoByPK(ctrcEmitidoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Both date bounds are inclusive and compared as full DateTime values, so a dataFimEmissao
        /// at midnight only matches rows up to that instant. A null idCliente drops the client
        /// filter. Otherwise a row matches when the client is either its recipient or its sender,
        /// so a client that is both still yields the row once. Rows whose STATUSMOV has
        /// RELCANCELADO other than 0 are left out.
        /// </summary>
        public List<BD_CTRCEmitido> getCTRCEmitidoByPeriodoEmissaoIdEmp(DateTime dataInicioEmissao, DateTime dataFimEmissao, int idEmp, int? idCliente)
        {
            try
            {
                List<BD_CTRCEmitido> listaCTRCEmitido = new List<BD_CTRCEmitido>();
                // Queries a context from criarInstanciaUNIPRODEntities() rather than the shared
                // uNIPRODEntities. The filter runs in the query, and the foreach enumerates the
                // results and maps each row.
                foreach (CTRCEMITIDO ent in ConexaoEntity.criarInstanciaUNIPRODEntities().CTRCEMITIDO.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao && row.IDEMPEMITENTE == idEmp && 
                            (idCliente == null || row.IDCLIENTEDESTINATARIO == idCliente || row.IDCLIENTEREMETENTE == idCliente)
                            && row.STATUSMOV.RELCANCELADO == 0 //statusmov
                            ))
                {
                    listaCTRCEmitido.Add(getCTRCEmitidoByPK(ent));
                }
                return listaCTRCEmitido;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Builds the SC_ rows in two stages. The first Select stays on the IQueryable, so the
        /// record, its related rows and the note numbers are fetched by one query. ToList then
        /// materialises them, and the second Select runs in memory, where null checks and
        /// String.Join behave as ordinary C#. Emitter, sender and recipient are dereferenced
        /// without checks, so each row is expected to have them; payment condition, status, payer
        /// type, payer role and payer client may be missing, and then their fields come out null.
        /// </summary>
        private List<SC_CTRCEmitido> preencherCTRCEmitidoScript(IQueryable<CTRCEMITIDO> listaCTRCEmitido)
        {
            try
            {
                // The anonymous member is spelled CRTCEMITIDO and carries the whole entity; the
                // second stage reads every copied column from it.
                return listaCTRCEmitido.Select(row =>
                            new
                            {
                                CRTCEMITIDO = row,
                                EMPRESAEMITENTE = row.EMPRESAEMITENTE,
                                CLIENTEREMETENTE = row.CLIENTEREMETENTE,
                                CLIENTEDESTINATARIO = row.CLIENTEDESTINATARIO,
                                CTRCTOMADORTIPO = row.CTRCTOMADORTIPO,
                                CTRCTOMADORPAPEL = row.CTRCTOMADORPAPEL,
                                CLIENTETOMADOR = row.CLIENTETOMADOR,
                                STATUSMOV = row.STATUSMOV,
                                CONDPAGAMENTO = row.CONDPAGAMENTO,
                                LISTANUMNOTAS = row.CTRCEMITIDONOTARELAC.Select(relac => relac.NOTA.NUMERONOTA),
                            }
                        ).ToList().Select(ent =>
                            new SC_CTRCEmitido
                            {
                                NOMEEMPRESAEMITENTE = ent.EMPRESAEMITENTE.NOME,
                                NOMEFANTCLIENTEREMETENTE = ent.CLIENTEREMETENTE.NOMEFANTASIA,
                                NOMEFANTCLIENTEDESTINATARIO = ent.CLIENTEDESTINATARIO.NOMEFANTASIA,
                                DESCCONDPAGAMENTO = ent.CONDPAGAMENTO == null ? null : ent.CONDPAGAMENTO.DESCRICAO, 
                                NUMEROSNOTAS = String.Join("; ",ent.LISTANUMNOTAS),
                                RELCANCELADO = ent.STATUSMOV == null ? (int?)null : ent.STATUSMOV.RELCANCELADO,
                                DESCSTATUSMOV = ent.STATUSMOV == null ? null : ent.STATUSMOV.DESCRICAO,
                                DESCTIPOTOMADOR = ent.CTRCTOMADORTIPO == null ? null : ent.CTRCTOMADORTIPO.DESCRICAO,
                                DESCPAPELTOMADOR = ent.CTRCTOMADORPAPEL == null ? null : ent.CTRCTOMADORPAPEL.DESCRICAO,
                                NOMEFANTCLIENTETOMADOR = ent.CLIENTETOMADOR == null ? null : ent.CLIENTETOMADOR.NOMEFANTASIA,
                                IDCTRCEMITIDO = ent.CRTCEMITIDO.IDCTRCEMITIDO,
                                IDEMPEMITENTE = ent.CRTCEMITIDO.IDEMPEMITENTE,
                                IDCLIENTEREMETENTE = ent.CRTCEMITIDO.IDCLIENTEREMETENTE,
                                IDCLIENTEDESTINATARIO = ent.CRTCEMITIDO.IDCLIENTEDESTINATARIO,
                                SERIESEFAZ = ent.CRTCEMITIDO.SERIESEFAZ,
                                SERIECODIGO = ent.CRTCEMITIDO.SERIECODIGO,
                                NUMEROCTE = ent.CRTCEMITIDO.NUMEROCTE,
                                CHAVEACESSOCTE = ent.CRTCEMITIDO.CHAVEACESSOCTE,
                                DATAEMISSAO = ent.CRTCEMITIDO.DATAEMISSAO,
                                CODSTATUSMOV = ent.CRTCEMITIDO.CODSTATUSMOV,
                                CODCFOP = ent.CRTCEMITIDO.CODCFOP,
                                NATOPERACAO = ent.CRTCEMITIDO.NATOPERACAO,
                                RNTRC = ent.CRTCEMITIDO.RNTRC,
                                VALORFRETE = ent.CRTCEMITIDO.VALORFRETE,
                                VALORCARGA = ent.CRTCEMITIDO.VALORCARGA,
                                PESODECLARADO = ent.CRTCEMITIDO.PESODECLARADO,
                                VOLUMES = ent.CRTCEMITIDO.VOLUMES,
                                IDTIPOTOMADOR = ent.CRTCEMITIDO.IDTIPOTOMADOR,
                                IDPAPELTOMADOR = ent.CRTCEMITIDO.IDPAPELTOMADOR,
                                IDCLIENTETOMADOR = ent.CRTCEMITIDO.IDCLIENTETOMADOR,
                                ISEXPORTADO = ent.CRTCEMITIDO.ISEXPORTADO,
                                INFOADICIONALFISCO = ent.CRTCEMITIDO.INFOADICIONALFISCO,
                                CSTICMS = ent.CRTCEMITIDO.CSTICMS,
                                BASEICMS = ent.CRTCEMITIDO.BASEICMS,
                                ALIQICMS = ent.CRTCEMITIDO.ALIQICMS,
                                VALORICMS = ent.CRTCEMITIDO.VALORICMS,
                                PERCREDUCAOBASE = ent.CRTCEMITIDO.PERCREDUCAOBASE,
                                BASEICMSSTRETIDO = ent.CRTCEMITIDO.BASEICMSSTRETIDO,
                                VALORICMSSTRETIDO = ent.CRTCEMITIDO.VALORICMSSTRETIDO,
                                ALIQICMSSTRETIDO = ent.CRTCEMITIDO.ALIQICMSSTRETIDO,
                                VALORICMSCREDITO = ent.CRTCEMITIDO.VALORICMSCREDITO,
                                ALIQFCPUFFIM = ent.CRTCEMITIDO.ALIQFCPUFFIM,
                                VALORFCPUFFIM = ent.CRTCEMITIDO.VALORFCPUFFIM,
                                ALIQICMSINTER = ent.CRTCEMITIDO.ALIQICMSINTER,
                                VALORICMSUFINI = ent.CRTCEMITIDO.VALORICMSUFINI,
                                CODUSUARIOCRIACAO = ent.CRTCEMITIDO.CODUSUARIOCRIACAO,
                                IDCONDPAG = ent.CRTCEMITIDO.IDCONDPAG
                            }
                        ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }


        /// <summary>
        /// Returns null when no row has the id, since FirstOrDefault is applied to the possibly
        /// empty list.
        /// </summary>
        public SC_CTRCEmitido getCTRCEmitidoScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                return preencherCTRCEmitidoScript(listaCTRCEmitido).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters on the export flag and also drops rows whose status has RELCANCELADO not equal
        /// to 0, so cancelled records never show up here whatever their flag.
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIsExportado(bool isExportado)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.ISEXPORTADO == isExportado && row.STATUSMOV.RELCANCELADO == 0);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns a list because the filter uses only the number and not the series, so more than
        /// one row may match.
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByNumeroCTe(int numeroCTe)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.NUMEROCTE == numeroCTe);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Dates are inclusive on both ends; unlike the export query, this one has no status
        /// filter, so cancelled records are included.
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIdClienteRemetentePeriodo(int idClienteRemetente, DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.IDCLIENTEREMETENTE == idClienteRemetente && row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIdClienteDestinatario(int idClienteDestinatario)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.IDCLIENTEDESTINATARIO == idClienteDestinatario);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same inclusive date range as the sender query, across all emitters and with no status
        /// filter.
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps rows in the range whose status is not cancelled and that have no linked duplicata
        /// with DUPSTATUS.RELCANCELADO false. A record whose only duplicata has a cancelled status
        /// counts zero such links and is returned. A record with one active duplicata is left out.
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByPeriodoEmissaoSemDP(DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                // RELCANCELADO is compared to 0 on STATUSMOV but to false on DUPSTATUS, since the
                // two columns have different types.
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao && row.STATUSMOV.RELCANCELADO == 0 && row.LISTADUPLICATA.Count(dup => dup.DUPSTATUS.RELCANCELADO == false) == 0);
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Contains on the id list becomes a set test in the query, so an empty list matches no row
        /// and gives an empty result. Like the period-and-company query, it reads from a context
        /// made by criarInstanciaUNIPRODEntities().
        /// </summary>
        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByListaIdCTRCEmitido(List<int> listaIdCTRCEmitido)
        {
            try
            {
                IQueryable<CTRCEMITIDO> listaCTRCEmitido = ConexaoEntity.criarInstanciaUNIPRODEntities().CTRCEMITIDO.Where(row => listaIdCTRCEmitido.Contains(row.IDCTRCEMITIDO));
                return preencherCTRCEmitidoScript(listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
                
        /// <summary>
        /// Creates a new record from the arguments and saves it at once; the tax and value
        /// arguments may be null and are stored as given. The id is not a parameter; it is read
        /// back from the entity after saving.
        /// </summary>
        public int insertCTRCEmitido(int idEmpEmitente, int idClienteRemetente, int idClienteDestinatario, int? serieSefaz, int numeroCte, string chaveAcessoCte, DateTime dataEmissao, string codCFOP, string natOperacao, decimal? valorFrete,
                    decimal? valorCarga, decimal? pesoDeclarado, int? volumes, int? idTipoTomador, int? idPapelTomador, int? idClienteTomador, string infoAdicionalFisco, string CSTICMS, decimal? baseICMS, decimal? aliqICMS, decimal? valorICMS, decimal? percReducaoBase,
                    decimal? baseICMSSTRetido, decimal? valorICMSSTRetido, decimal? aliqICMSSTRetido, decimal? valorICMSCredito, decimal? aliqFcpUFFim, decimal? valorFcpUFFim, decimal? aliqICMSInter, decimal? valorICMSUFIni, 
                    Boolean isExportado, String codStatuMov, string serieCodigo, int idCondPag, string codUsuarioCriacao, string RNTRC)
        {
            try
            {
                CTRCEMITIDO ctrcEmitidoEntity = new CTRCEMITIDO
                {
                    IDEMPEMITENTE = idEmpEmitente,
                    IDCLIENTEREMETENTE = idClienteRemetente,
                    IDCLIENTEDESTINATARIO = idClienteDestinatario,
                    SERIESEFAZ = serieSefaz,
                    SERIECODIGO = serieCodigo,
                    NUMEROCTE = numeroCte,
                    CHAVEACESSOCTE = chaveAcessoCte,
                    DATAEMISSAO = dataEmissao,
                    CODCFOP = codCFOP,
                    NATOPERACAO = natOperacao,
                    VALORFRETE = valorFrete,
                    VALORCARGA = valorCarga,
                    PESODECLARADO = pesoDeclarado,
                    VOLUMES = volumes,
                    IDTIPOTOMADOR = idTipoTomador,
                    IDPAPELTOMADOR = idPapelTomador,
                    IDCLIENTETOMADOR = idClienteTomador,
                    INFOADICIONALFISCO = infoAdicionalFisco,
                    CSTICMS = CSTICMS,
                    BASEICMS = baseICMS,
                    ALIQICMS = aliqICMS,
                    VALORICMS = valorICMS,
                    PERCREDUCAOBASE = percReducaoBase,
                    BASEICMSSTRETIDO = baseICMSSTRetido,
                    VALORICMSSTRETIDO = valorICMSSTRetido,
                    ALIQICMSSTRETIDO = aliqICMSSTRetido,
                    VALORICMSCREDITO = valorICMSCredito,
                    ALIQFCPUFFIM = aliqFcpUFFim,
                    VALORFCPUFFIM = valorFcpUFFim,
                    ALIQICMSINTER = aliqICMSInter,
                    VALORICMSUFINI = valorICMSUFIni,
                    ISEXPORTADO = isExportado,
                    CODSTATUSMOV = codStatuMov,
                    IDCONDPAG = idCondPag,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    RNTRC=RNTRC
                };
                // Adds the entity to the modification context, so only that context's SaveChanges
                // writes it.
                ConexaoEntity.uNIPRODEntitiesModificacao.CTRCEMITIDO.Add(ctrcEmitidoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // Read after SaveChanges so that a key filled in by the store on insert is the
                // value returned to the caller.
                return ctrcEmitidoEntity.IDCTRCEMITIDO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// If no row has the id, nothing changes and no error is raised. The row is loaded from
        /// uNIPRODEntities, so saving that same context is what persists the flag.
        /// </summary>
        public void updateCTRCEmitidoIsExportadoByIdCTRCEmitido(int idCTRCEmitido, bool isExportado)
        {
            try
            {
                CTRCEMITIDO ctrcEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                if (ctrcEmitido != null)
                {
                    ctrcEmitido.ISEXPORTADO = isExportado;
                    ConexaoEntity.uNIPRODEntities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Same pattern as the export-flag update: a missing id is a silent no-op, and the status
        /// code is stored unvalidated.
        /// </summary>
        public void updateCTRCEmitidoCodStatusMovByIdCTRCEmitido(int idCTRCEmitido, string codStatusMov)
        {
            try
            {
                CTRCEMITIDO ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                if (ctrcEmitidoEntity != null)
                {
                    ctrcEmitidoEntity.CODSTATUSMOV = codStatusMov;
                    ConexaoEntity.uNIPRODEntities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        
        /// <summary>
        /// Returns null both when the row is missing and when its CHAVEACESSOCTE is null, so
        /// callers cannot tell the two apart.
        /// </summary>
        public string scalarCTRCEmitidoChaveAcessoByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                var ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                return ctrcEmitidoEntity == null ? null : ctrcEmitidoEntity.CHAVEACESSOCTE;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region ctrcEmitidoNotaRelac

        /// <summary>
        /// Maps a note link to BD_CTRCEmitidoNotaRelac field by field, returning null for a null
        /// entity; the id property is spelled IDCTRCEMTIDONOTARELAC as in the model.
        /// </summary>
        private BD_CTRCEmitidoNotaRelac getCTRCEmitidoNotaRelacByPK(CTRCEMITIDONOTARELAC entity)
        {
            try
            {
                BD_CTRCEmitidoNotaRelac ent = null;
                if (entity != null)
                {
                    ent = new BD_CTRCEmitidoNotaRelac
                    {
                        IDCTRCEMTIDONOTARELAC = entity.IDCTRCEMTIDONOTARELAC,
                        IDCTRCEMITIDO = entity.IDCTRCEMITIDO,
                        IDNOTA = entity.IDNOTA,
                        NOTACHAVEACESSO = entity.NOTACHAVEACESSO
                    };
                }
                return ent;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Enumerates every link row for the record and maps each; no links gives an empty list,
        /// never null.
        /// </summary>
        public List<BD_CTRCEmitidoNotaRelac> getCTRCEmitidoNotaRelacByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                List<BD_CTRCEmitidoNotaRelac> listaRelac = new List<BD_CTRCEmitidoNotaRelac>();
                foreach (CTRCEMITIDONOTARELAC ent in ConexaoEntity.uNIPRODEntities.CTRCEMITIDONOTARELAC.Where(row => row.IDCTRCEMITIDO == idCTRCEmitido))
                {
                    listaRelac.Add(getCTRCEmitidoNotaRelacByPK(ent));
                }
                return listaRelac;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike the BD_ reader, this goes through the SC_ projection, which adds the note number
        /// from the related NOTA.
        /// </summary>
        public List<SC_CTRCEmitidoNotaRelac> getCTRCEmitidoNotaRelacScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                IQueryable<CTRCEMITIDONOTARELAC> listaCTRCEmitido = ConexaoEntity.uNIPRODEntities.CTRCEMITIDONOTARELAC.Where(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                return preencherCTRCEmitidoNotaRelacScript (listaCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The projection runs in the query itself before ToList, so NOTA.NUMERONOTA is resolved by
        /// the database and not by in-memory navigation.
        /// </summary>
        private List<SC_CTRCEmitidoNotaRelac> preencherCTRCEmitidoNotaRelacScript(IQueryable<CTRCEMITIDONOTARELAC> listaRelac)
        {
            try
            {
                return listaRelac.Select(ent => 
                            new SC_CTRCEmitidoNotaRelac 
                            {
                                NUMERONOTA = ent.NOTA.NUMERONOTA,
                                IDCTRCEMTIDONOTARELAC = ent.IDCTRCEMTIDONOTARELAC,
                                IDCTRCEMITIDO = ent.IDCTRCEMITIDO,
                                IDNOTA = ent.IDNOTA,
                                NOTACHAVEACESSO = ent.NOTACHAVEACESSO
                            }
                    ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// idNota is nullable, so a link can be stored with only the note's access key. The row is
        /// added to the modification context and saved immediately.
        /// </summary>
        public void insertCTRCEmitidoNotaRelac(int idCtrcEmitido, int? idNota, string chaveAcessoNota)
        {
            try
            {
                CTRCEMITIDONOTARELAC entity = new CTRCEMITIDONOTARELAC
                {
                    IDCTRCEMITIDO = idCtrcEmitido,
                    IDNOTA = idNota,
                    NOTACHAVEACESSO = chaveAcessoNota
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.CTRCEMITIDONOTARELAC.Add(entity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            { 
                throw Excecao.lancarExcecaoInnerException(ex); 
            }
        }

        #endregion

        #region ctrcEmitidoDuplicataRelac

        /// <summary>
        /// Lists the record's duplicata links as id pairs taken from the LISTADUPLICATA navigation
        /// collection. For example, record 7 linked to duplicatas 3 and 9 yields (3, 7) and (9, 7).
        /// An unknown record id gives an empty list.
        /// </summary>
        public List<BD_CTRCEmitidoDuplicataRelac> getCTRCEmitidoDuplicataRelacByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                CTRCEMITIDO entity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                if (entity == null)
                {
                    return new List<BD_CTRCEmitidoDuplicataRelac>();
                }
                return entity.LISTADUPLICATA.Select(row => new BD_CTRCEmitidoDuplicataRelac { IDDUP = row.IDDUP, IDCTRCEMITIDO = entity.IDCTRCEMITIDO }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Mirror of the previous method, read from the duplicata's LISTACTRCEMITIDO collection; an
        /// unknown duplicata id gives an empty list.
        /// </summary>
        public List<BD_CTRCEmitidoDuplicataRelac> getCTRCEmitidoDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                DUPLICATA entity = ConexaoEntity.uNIPRODEntities.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                if (entity == null)
                {
                    return new List<BD_CTRCEmitidoDuplicataRelac>();
                }
                return entity.LISTACTRCEMITIDO.Select(row => new BD_CTRCEmitidoDuplicataRelac { IDDUP = entity.IDDUP, IDCTRCEMITIDO = row.IDCTRCEMITIDO }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Links a record to a duplicata by adding to the record's LISTADUPLICATA collection. If
        /// either id is not found, nothing is added and nothing is saved.
        /// </summary>
        public void insertCTRCEmitidoDuplicataRelac(int idCTRCEmitido, int idDup)
        {
            try
            {
                CTRCEMITIDO ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDO.FirstOrDefault(row => row.IDCTRCEMITIDO == idCTRCEmitido);
                if (ctrcEmitidoEntity != null)
                {
                    // The duplicata is looked up through the modification context, the same one
                    // whose SaveChanges follows.
                    DUPLICATA dupEntity = ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                    if (dupEntity != null)
                    {
                        ctrcEmitidoEntity.LISTADUPLICATA.Add(dupEntity);
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region ctrcEmitidoRecNum        

        /// <summary>
        /// Calls the CHAVEACESSOCTE function exposed by the entity context with the five arguments
        /// and returns its first result, or null if it returns none. The key itself is built by
        /// that function, not here.
        /// </summary>
        public string scalarChaveAcessoCTeGerarNova(int idTipoEmis, int numeroCTe, DateTime dataEmissao, int serie, int idEmpEmitente)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.CHAVEACESSOCTE(idTipoEmis, numeroCTe, dataEmissao, serie, idEmpEmitente).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Stores one (series code, CT-e number) pair in CTRCEMITIDORECNUM and saves it at once.
        /// </summary>
        public void insertCTRCEmitidoRecNum(string serieCodigo, int numeroCTe)
        {
            try
            {
                CTRCEMITIDORECNUM entity = new CTRCEMITIDORECNUM
                {
                    SERIECODIGO = serieCodigo,
                    NUMEROCTE = numeroCTe
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.CTRCEMITIDORECNUM.Add(entity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            { 
                throw Excecao.lancarExcecaoInnerException(ex); 
            }
        }

        /// <summary>
        /// Removes the row matching both series code and number. If no row matches, nothing happens
        /// and no error is raised.
        /// </summary>
        public void deleteCTRCEmitidoRecNumBySerieNumero(string serieCodigo, int numeroCTE)
        {
            try
            {
                CTRCEMITIDORECNUM entity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDORECNUM.FirstOrDefault(row => row.SERIECODIGO == serieCodigo && row.NUMEROCTE == numeroCTE);
                if (entity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.CTRCEMITIDORECNUM.Remove(entity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Gives the smallest CT-e number stored for the series, or null when the series has no
        /// rows. For example, numbers 15, 12 and 20 give 12.
        /// </summary>
        public int? scalarCTRCEmitidoRecNumMinNumeroBySerie(string serieCodigo)
        {
            try
            {
                int? numeroMin = null;
                IQueryable<CTRCEMITIDORECNUM> listaRecNum = ConexaoEntity.uNIPRODEntities.CTRCEMITIDORECNUM.Where(row => row.SERIECODIGO == serieCodigo);
                // Count is checked first because Min over an empty set of a non-nullable int
                // throws in LINQ to Entities instead of returning null. The check costs a second
                // query.
                if (listaRecNum.Count() > 0)
                    numeroMin = listaRecNum.Min(row => row.NUMEROCTE);

                return numeroMin;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region CTRCEmitidoTributacaoCFOP

        /// <summary>
        /// Overload for the CFOP tax table: it copies the four columns, and null in gives null out.
        /// </summary>
        private BD_CTRCEmitidoTributacaoCFOP getCTRCEmitidoByPK(CTRCEMITIDOTRIBUTACAOCFOP ctrcEmitidoEntity)
        {
            try
            {
                BD_CTRCEmitidoTributacaoCFOP ctrcEmitidoTributCFOP = null;
                if (ctrcEmitidoEntity != null)
                {
                    ctrcEmitidoTributCFOP = new BD_CTRCEmitidoTributacaoCFOP
                    {
                        IDTRIBCFOPCTRC = ctrcEmitidoEntity.IDTRIBCFOPCTRC,
                        IDRAMOATIVIDADE = ctrcEmitidoEntity.IDRAMOATIVIDADE,
                        CODCFOP = ctrcEmitidoEntity.CODCFOP,
                        NATUREZAOPERACAO = ctrcEmitidoEntity.NATUREZAOPERACAO
                    };
                }
                return ctrcEmitidoTributCFOP;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Takes the first rule whose activity branch matches. With no match the result is null; if
        /// several match, which one comes back is not fixed by the query, since it has no ordering.
        /// </summary>
        public BD_CTRCEmitidoTributacaoCFOP getCTRCEmitidoTributacaoCFOPByIdRamoAtividade(int idRamoAtividade)
        {
            try
            {
                CTRCEMITIDOTRIBUTACAOCFOP ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDOTRIBUTACAOCFOP.FirstOrDefault(row => row.IDRAMOATIVIDADE == idRamoAtividade);
                return getCTRCEmitidoByPK(ctrcEmitidoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion


        #region CTRCEmitidoTributacaoICMS


        /// <summary>
        /// Overload for the ICMS tax table, with the same null-in, null-out rule as the other
        /// mappers.
        /// </summary>
        private BD_CTRCEmitidoTributacaoICMS getCTRCEmitidoByPK(CTRCEMITIDOTRIBUTACAOICMS ctrcEmitidoEntity)
        {
            try
            {
                BD_CTRCEmitidoTributacaoICMS ctrcEmitidoTributICMS = null;
                if (ctrcEmitidoEntity != null)
                {
                    ctrcEmitidoTributICMS = new BD_CTRCEmitidoTributacaoICMS
                    {
                        IDTRIBICMSCTRC = ctrcEmitidoEntity.IDTRIBICMSCTRC,
                        ISOPTANTESIMPLESTOMADOR = ctrcEmitidoEntity.ISOPTANTESIMPLESTOMADOR,
                        ALIQUOTAICMS = ctrcEmitidoEntity.ALIQUOTAICMS,
                        CSTICMS = ctrcEmitidoEntity.CSTICMS
                    };
                }
                return ctrcEmitidoTributICMS;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Selects by the payer's Simples option flag alone and returns the first matching row or
        /// null. The query has no ordering, so with several rows per flag value the choice is not
        /// fixed.
        /// </summary>
        public BD_CTRCEmitidoTributacaoICMS getCTRCEmitidoTributacaoICMSByIsOptanteSimples(bool isOptanteSimplesTomador)
        {
            try
            {
                CTRCEMITIDOTRIBUTACAOICMS ctrcEmitidoEntity = ConexaoEntity.uNIPRODEntities.CTRCEMITIDOTRIBUTACAOICMS.FirstOrDefault(row => row.ISOPTANTESIMPLESTOMADOR == isOptanteSimplesTomador);
                return getCTRCEmitidoByPK(ctrcEmitidoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

    }
}
