/*
 * Reads and writes the fiscal and accounting tables through Entity Framework and hands callers BD_
 * or SC_ copies of the rows rather than entity objects, with single-row lookups giving null when
 * nothing matches. Reads use either the long-lived shared context ConexaoEntity.uNIPRODEntities or
 * a fresh context from ConexaoEntity.criarInstanciaUNIPRODEntities, and writes call SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. Item tax amounts come from database functions such as
 * TRIB_IPI and TRIB_ICMS, whose first row becomes an SC_Tributo. Nature-of-operation rows
 * (DNATUREZA) can be searched, inserted, updated, toggled and linked to movement types. Every
 * public or internal method catches any exception and rethrows it, either as a new Exception whose
 * message prefixes the original or through an Excecao helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Core.Objects;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. It has no fields of
    /// its own: every method reaches the database through static members of ConexaoEntity, so
    /// separate DAOContabil instances work on the same shared contexts.
    /// </summary>
    class DAOContabil
    {
        #region CIDADESINCENTIVOFISCAL

        /// <summary>
        /// Returns every fiscal-incentive row for the city as a BD_CidadeIncentivoFiscal. A city
        /// with no rows gives an empty list, never null.
        /// </summary>
        public List<BD_CidadeIncentivoFiscal> getCidadeIncentivoFiscalByIdCidade(int idCidade)
        {
            try
            {
                // ToList runs the query to completion before any mapping, so the reader on the
                // shared context is closed before the loop starts.
                List<CIDADEINSENTIVOFISCAL> listaCidadeInsentivo = ConexaoEntity.uNIPRODEntities.CIDADEINSENTIVOFISCALs.Where(row => row.IDCIDADE == idCidade).ToList();
                List<BD_CidadeIncentivoFiscal> retorno = new List<BD_CidadeIncentivoFiscal>();
                foreach (CIDADEINSENTIVOFISCAL cidadeIncentivoFiscal in listaCidadeInsentivo)
                {
                    // Every entity here came from the query, so the mapper never receives null and
                    // the list holds no null entries.
                    retorno.Add(getCidadeIncentivoFiscalByPK(cidadeIncentivoFiscal));
                }
                return retorno;
            }
            catch (Exception e)
            {
                // The new message is the fixed prefix followed by the original message, for
                // example "- erro ao obter cidade insentivo por id (DAOContabil): " plus the
                // database error text. The original exception is kept as InnerException.
                throw new Exception("- erro ao obter cidade insentivo por id (DAOContabil): " + e.Message, e);
            }
        }
        /// <summary>
        /// Performs no lookup despite its name. It copies four columns from an entity that is
        /// already loaded, and null in gives null out. Each ...ByPK and getTipoIPI mapper in this
        /// class follows the same null-in, null-out rule.
        /// </summary>
        private BD_CidadeIncentivoFiscal getCidadeIncentivoFiscalByPK(CIDADEINSENTIVOFISCAL entity)
        {
            BD_CidadeIncentivoFiscal retorno = null;
            if (entity != null)
            {
                retorno = new BD_CidadeIncentivoFiscal()
                {
                    IDCIDADE = entity.IDCIDADE,
                    CODMUNICIPIO = entity.CODMUNICIPIO,
                    CODETDMUNICIPIO = entity.CODETDMUNICIPIO,
                    CODTRB = entity.CODTRB
                };
            }

            return retorno;
        }

        #endregion

        #region STATUSSUFRAMA

        /// <summary>
        /// Gives null when no STATUSSUFRAMA row has the id, because FirstOrDefault yields null and
        /// getStatusSuframaByPK passes null through.
        /// </summary>
        public BD_StatusSuframa getStatusSuframaByIdStatus(int idStatusSuframa)
        {
            try
            {
                STATUSSUFRAMA statusSuframa = ConexaoEntity.uNIPRODEntities.STATUSSUFRAMA.FirstOrDefault(row => row.IDSTATUSSUFRAMA == idStatusSuframa);
                return getStatusSuframaByPK(statusSuframa);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter status suframa pelo id status (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Copies the five STATUSSUFRAMA columns into a BD_StatusSuframa, or returns null for a
        /// null entity.
        /// </summary>
        private BD_StatusSuframa getStatusSuframaByPK(STATUSSUFRAMA entity)
        {
            BD_StatusSuframa retorno = null;
            if (entity != null)
            {
                retorno = new BD_StatusSuframa()
                {
                    IDSTATUSSUFRAMA = entity.IDSTATUSSUFRAMA,
                    DESCRICAO = entity.DESCRICAO,
                    FATURA = entity.FATURA,
                    SUFRAMAR = entity.SUFRAMAR,
                    GERARPIN = entity.GERARPIN
                };
            }

            return retorno;
        }

        #endregion

        #region DNATUREZA

        /// <summary>
        /// Returns the IDNAT values that the NatSelecao stored procedure yields for a company,
        /// movement code, client code and product, in the procedure's order. Duplicates are kept,
        /// and an empty result gives an empty list.
        /// </summary>
        public List<int> getIdNat(int idEmp, string codTmv, string codCliente, int idProd)
        {
            try
            {
                // Uses a fresh context from criarInstanciaUNIPRODEntities, not the shared
                // instance. The procedure's result can be enumerated only once, which the loop
                // does.
                ObjectResult<NatSelecao_Result> resultadoStoreProcedure = ConexaoEntity.criarInstanciaUNIPRODEntities().NatSelecao(idEmp, codTmv, codCliente, idProd);
                List<int> retorno = new List<int>();
                foreach (NatSelecao_Result natSelecao_Result in resultadoStoreProcedure)
                {
                    retorno.Add(natSelecao_Result.idnat);
                }
                return retorno;
            }
            catch (Exception e)
            {
                // Wraps any failure, including one raised while the loop reads the procedure's
                // rows, in an Exception whose message starts with this fixed text. The original
                // exception is kept as InnerException.
                throw new Exception("- erro ao obter id tributo por codTmv, codCliente e idProd (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Copies DNATUREZA into BD_DNatureza one property at a time. A column added to both types
        /// must also be added here, or the BD_DNatureza property keeps its default value. Null in
        /// gives null out.
        /// </summary>
        private BD_DNatureza getDNaturezaByPK(DNATUREZA dNaturezaEntity)
        {
            BD_DNatureza retorno = null;
            if (dNaturezaEntity != null)
            {
                retorno = new BD_DNatureza()
                {
                    IDEMP = dNaturezaEntity.IDEMP,
                    CODCOLIGADA = dNaturezaEntity.CODCOLIGADA,
                    IDNAT = dNaturezaEntity.IDNAT,
                    CODNAT = dNaturezaEntity.CODNAT,
                    FLAGEST = dNaturezaEntity.FLAGEST,
                    CODETD = dNaturezaEntity.CODETD,
                    FLAGCF = dNaturezaEntity.FLAGCF,
                    CODCOLCFO = dNaturezaEntity.CODCOLCFO,
                    CODCFO = dNaturezaEntity.CODCFO,
                    FLAGPRD = dNaturezaEntity.FLAGPRD,
                    IDREGIAO = dNaturezaEntity.IDREGIAO,
                    IDPRD = dNaturezaEntity.IDPRD,
                    TIPOPRD = dNaturezaEntity.TIPOPRD,
                    NOME = dNaturezaEntity.NOME,
                    TIPOMOVIMENTO = dNaturezaEntity.TIPOMOVIMENTO,
                    ORIGEMDESTINO = dNaturezaEntity.ORIGEMDESTINO,
                    FISCAL = dNaturezaEntity.FISCAL,
                    TIPONATICMS = dNaturezaEntity.TIPONATICMS,
                    INTEGRACAO = dNaturezaEntity.INTEGRACAO,
                    TIPOIPI = dNaturezaEntity.TIPOIPI,
                    CODIGODIPI = dNaturezaEntity.CODIGODIPI,
                    NATREVERSA = dNaturezaEntity.NATREVERSA,
                    BASEICMSCOMIPI = dNaturezaEntity.BASEICMSCOMIPI,
                    ALIQSUBST = dNaturezaEntity.ALIQSUBST,
                    VALOROPCNAT1 = dNaturezaEntity.VALOROPCNAT1,
                    VALOROPCNAT2 = dNaturezaEntity.VALOROPCNAT2,
                    VALOROPCNAT3 = dNaturezaEntity.VALOROPCNAT3,
                    ALIQICMS = dNaturezaEntity.ALIQICMS,
                    FATORICMS = dNaturezaEntity.FATORICMS,
                    FATORSUBST = dNaturezaEntity.FATORSUBST,
                    ALFAOPCNAT1 = dNaturezaEntity.ALFAOPCNAT1,
                    ALFAOPCNAT2 = dNaturezaEntity.ALFAOPCNAT2,
                    ALFAOPCNAT3 = dNaturezaEntity.ALFAOPCNAT3,
                    TIPODEVOLUCAO = dNaturezaEntity.TIPODEVOLUCAO,
                    CREDPRESUMIDO = dNaturezaEntity.CREDPRESUMIDO,
                    CONTROLAFECHAMENTO = dNaturezaEntity.CONTROLAFECHAMENTO,
                    TIPOFECHAMENTO = dNaturezaEntity.TIPOFECHAMENTO,
                    TIPONATPRESUMIDO = dNaturezaEntity.TIPONATPRESUMIDO,
                    TIPONATDIPI = dNaturezaEntity.TIPONATDIPI,
                    FECHAMENTOST = dNaturezaEntity.FECHAMENTOST,
                    CODEVENTO = dNaturezaEntity.CODEVENTO,
                    CODFILIALCFO = dNaturezaEntity.CODFILIALCFO,
                    CODTCFO = dNaturezaEntity.CODTCFO,
                    CODEVENTORMLIBER = dNaturezaEntity.CODEVENTORMLIBER,
                    LANCAIPIEMOUTROSOUISENTOS = dNaturezaEntity.LANCAIPIEMOUTROSOUISENTOS,
                    CONTROLAVLRCONTABIL = dNaturezaEntity.CONTROLAVLRCONTABIL,
                    USAALIQUOTADAPI = dNaturezaEntity.USAALIQUOTADAPI,
                    NIVELFISCALCFOP = dNaturezaEntity.NIVELFISCALCFOP,
                    CONTRIBUINTE = dNaturezaEntity.CONTRIBUINTE,
                    CODFILIAL = dNaturezaEntity.CODFILIAL,
                    TIPOOPERNESPECIFICA = dNaturezaEntity.TIPOOPERNESPECIFICA,
                    CLASSIFCFOP = dNaturezaEntity.CLASSIFCFOP,
                    CONTABILIZAPORTOTAL = dNaturezaEntity.CONTABILIZAPORTOTAL,
                    ORIGEMVALORES = dNaturezaEntity.ORIGEMVALORES,
                    PRAZORETORNO = dNaturezaEntity.PRAZORETORNO,
                    NUMPRORROGACAO = dNaturezaEntity.NUMPRORROGACAO,
                    ICMSSEMDESCONTO = dNaturezaEntity.ICMSSEMDESCONTO,
                    FATORREDST = dNaturezaEntity.FATORREDST,
                    COLOCARREDUCAOEM = dNaturezaEntity.COLOCARREDUCAOEM,
                    SITTRIBUTARIA = dNaturezaEntity.SITTRIBUTARIA,
                    AFETABASEICMSST = dNaturezaEntity.AFETABASEICMSST,
                    ICMSDOBRO = dNaturezaEntity.ICMSDOBRO,
                    IPISEMDESCONTO = dNaturezaEntity.IPISEMDESCONTO,
                    LANCAREDPRODISENTOOUOUTROS = dNaturezaEntity.LANCAREDPRODISENTOOUOUTROS,
                    ICMSDENTRO = dNaturezaEntity.ICMSDENTRO,
                    DEDUZMATERIAIS = dNaturezaEntity.DEDUZMATERIAIS,
                    DEDUZSUBEMPREITADA = dNaturezaEntity.DEDUZSUBEMPREITADA,
                    TIPOOPCCIVIL = dNaturezaEntity.TIPOOPCCIVIL,
                    CLASSIFOPCCIVIL = dNaturezaEntity.CLASSIFOPCCIVIL,
                    CREDITOOUTORGADO = dNaturezaEntity.CREDITOOUTORGADO,
                    ICMSINDEXADO = dNaturezaEntity.ICMSINDEXADO,
                    AFETABASEIPI = dNaturezaEntity.AFETABASEIPI,
                    CODREDBASECALC = dNaturezaEntity.CODREDBASECALC,
                    ATIVO = dNaturezaEntity.ATIVO,
                    ID_EXERCICIO = dNaturezaEntity.ID_EXERCICIO,
                    OPERACAOREFOUTRANF = dNaturezaEntity.OPERACAOREFOUTRANF,
                    DESCRICAOCOMPLETA = dNaturezaEntity.DESCRICAOCOMPLETA,
                    REDNAFETACAMPOS = dNaturezaEntity.REDNAFETACAMPOS,
                    CODLOTESALDUS = dNaturezaEntity.CODLOTESALDUS,
                    OPERRETEMCONTRIBSOCIAL = dNaturezaEntity.OPERRETEMCONTRIBSOCIAL,
                    ICMSMETADE = dNaturezaEntity.ICMSMETADE,
                    OPERACAOESPECIALCAFE = dNaturezaEntity.OPERACAOESPECIALCAFE,
                    TIPOICMSNCONTABIL = dNaturezaEntity.TIPOICMSNCONTABIL,
                    ICMSSTANTECIPADO = dNaturezaEntity.ICMSSTANTECIPADO,
                    IDGRUPO = dNaturezaEntity.IDGRUPO,
                    SPDIPI = dNaturezaEntity.SPDIPI,
                    SPDPIS = dNaturezaEntity.SPDPIS,
                    SPDCOFINS = dNaturezaEntity.SPDCOFINS,
                    AliqIPI = dNaturezaEntity.AliqIPI,
                    AliqISS = dNaturezaEntity.AliqISS,
                    AliqPIS = dNaturezaEntity.AliqPIS,
                    AliqCOFINS = dNaturezaEntity.AliqCOFINS,
                    DispositivoLegal = dNaturezaEntity.DispositivoLegal,
                    AliqIRRF = dNaturezaEntity.AliqIRRF,
                    BASEICMSComFrete = dNaturezaEntity.BASEICMSComFrete,
                    BASEIPIcomFrete = dNaturezaEntity.BASEIPIcomFrete,
                    BASEICMSComCliche = dNaturezaEntity.BASEICMSComCliche,
                    BASEIPIComCliche = dNaturezaEntity.BASEIPIComCliche,
                    IPIEmOutrosValores = dNaturezaEntity.IPIEmOutrosValores,
                    EnquadramentoIPI = dNaturezaEntity.EnquadramentoIPI,
                    BASEPISComFrete = dNaturezaEntity.BASEPISComFrete,
                    BASECOFINSComFrete = dNaturezaEntity.BASECOFINSComFrete,
                    BASEPISComCliche = dNaturezaEntity.BASEPISComCliche,
                    BASECOFINSComCliche = dNaturezaEntity.BASECOFINSComCliche,
                    FreteEmDespesasAdd = dNaturezaEntity.FreteEmDespesasAdd,
                    NATREMESSA = dNaturezaEntity.NATREMESSA,
                    REDUCAOBASEICMS = dNaturezaEntity.REDUCAOBASEICMS
                };
            }

            return retorno;
        }

        /// <summary>
        /// Matches both IDNAT and IDEMP. Because the context is fresh, the values come from the
        /// current database row. On the long-lived shared context, an entity already tracked would
        /// keep the values it was first loaded with, which is Entity Framework's default merge
        /// behaviour.
        /// </summary>
        public BD_DNatureza getDNaturezaByIdNat(int idNat, int idEmp)
        {
            try
            {
                DNATUREZA dNaturezaEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().DNATUREZA.FirstOrDefault(row => row.IDNAT == idNat && row.IDEMP == idEmp);
                return getDNaturezaByPK(dNaturezaEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter natureza fiscal por id (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Matches IDNAT alone, across all companies. With no ordering, if the same IDNAT exists
        /// for several companies, the database decides which row is returned. Unlike the
        /// two-argument overload, failures go through Excecao.lancarExcecao.
        /// </summary>
        public BD_DNatureza getDNaturezaByIdNat(int idNat)
        {
            try
            {
                DNATUREZA dNaturezaEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().DNATUREZA.FirstOrDefault(row => row.IDNAT == idNat);
                return getDNaturezaByPK(dNaturezaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Iterating the IQueryable streams rows from the shared context while the loop runs. Each
        /// row is mapped as it arrives, so the connection stays busy until the last row is read.
        /// </summary>
        public List<BD_DNatureza> getDNaturezaByTodos()
        {
            try
            {
                List<BD_DNatureza> listaRetorno = new List<BD_DNatureza>();
                foreach (DNATUREZA dNaturezaEntity in ConexaoEntity.uNIPRODEntities.DNATUREZA.AsQueryable())
                {
                    listaRetorno.Add(getDNaturezaByPK(dNaturezaEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Keeps only natures whose CODNAT has at most five characters. For example, "5.101" (five
        /// characters) is included and "5.101.01" is excluded. A null CODNAT fails the SQL length
        /// comparison, so such rows are left out.
        /// </summary>
        public List<BD_DNatureza> getDNaturezaByGrupos()
        {
            try
            {
                List<BD_DNatureza> listaRetorno = new List<BD_DNatureza>();
                foreach (DNATUREZA dNaturezaEntity in ConexaoEntity.uNIPRODEntities.DNATUREZA.Where(row => row.CODNAT.Length <= 5))
                {
                    listaRetorno.Add(getDNaturezaByPK(dNaturezaEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Resolves the natures linked to a movement type through DNATUREZATMOV. It returns one
        /// entry per link, in link order. A link whose IDNAT matches no DNATUREZA row adds a null
        /// entry, because getDNaturezaByPK returns null for null.
        /// </summary>
        public List<BD_DNatureza> getDNaturezaByTipoMovimento(int idEmp, string codTipoMov)
        {
            try
            {
                // This runs on its own context with the shared connection string, so the query is
                // not tied to the shared uNIPRODEntities instance.
                UNIPRODEntities alteRoEntitiesLocal = new UNIPRODEntities();
                alteRoEntitiesLocal.Database.Connection.ConnectionString = ConexaoEntity.stringConexao;
                List<BD_DNatureza> listaRetorno = new List<BD_DNatureza>();
                // ToList loads the whole DNATUREZATMOV table before the where clause, so the IDEMP
                // and CODTMV filters run in memory. The CODTMV comparison is therefore C#'s
                // ordinal, case-sensitive equality rather than the column's SQL collation. Each
                // matching link then sends its own DNATUREZA query.
                foreach (DNATUREZA dNat in from idNatTipoMov in alteRoEntitiesLocal.DNATUREZATMOV.ToList() where idNatTipoMov.IDEMP == idEmp && idNatTipoMov.CODTMV == codTipoMov select alteRoEntitiesLocal.DNATUREZA.FirstOrDefault(dNat => dNat.IDNAT == idNatTipoMov.IDNAT))
                {
                    listaRetorno.Add(getDNaturezaByPK(dNat));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Turns any DNATUREZA query into SC_DNaturezaPesquisa rows in one SQL statement, adding
        /// the company name and a region description. The join also reads DREGIAO from
        /// ConexaoEntity.uNIPRODEntities, and Entity Framework rejects a query that mixes contexts.
        /// The IQueryable passed in must therefore come from that same shared context, as both
        /// callers' queries do.
        /// </summary>
        private List<SC_DNaturezaPesquisa> preencherDNaturezaScriptPesquisa(IQueryable<DNATUREZA> listaNaturezaEntity)
        {
            try
            {
                // A left join on the region with the lowest CODCOLIGADA (the SQLite stand-in cannot
                // translate a FirstOrDefault in a projection, which becomes APPLY). Natures without a
                // region still appear, and DESCREGIAO is null for them.
                var dnaturezaPesquisaEntity = from row in listaNaturezaEntity
                                              let codColigadaReg = ConexaoEntity.uNIPRODEntities.DREGIAO.Where(reg => reg.IDREGIAO == row.IDREGIAO).Min(reg => (int?)reg.CODCOLIGADA)
                                              join regiao in ConexaoEntity.uNIPRODEntities.DREGIAO on new { CODCOLIGADA = codColigadaReg, IDREGIAO = row.IDREGIAO } equals new { CODCOLIGADA = (int?)regiao.CODCOLIGADA, IDREGIAO = (short?)regiao.IDREGIAO } into regioes
                                              from reg in regioes.DefaultIfEmpty()
                                              select new { DNATUREZA = row, REGIAO = reg };
                // The (int?) and (short?) casts in the join give both anonymous keys the same
                // type, which C# requires for a join. For example, a nature with IDREGIAO 3, where
                // DREGIAO has rows (CODCOLIGADA 2, IDREGIAO 3) and (1, 3), gets codColigadaReg 1
                // and takes the description of row (1, 3). A nature with a null IDREGIAO matches
                // no region.
                return (from row in dnaturezaPesquisaEntity
                        select new SC_DNaturezaPesquisa()
                        {
                            // The EMPRESA navigation is translated into SQL, so a nature with no
                            // matching company yields a null NOMEEMPRESA instead of throwing. The
                            // same holds for DESCREGIAO when the left join found no region.
                            NOMEEMPRESA = row.DNATUREZA.EMPRESA.NOME,
                            DESCREGIAO = row.REGIAO.DESCRICAO,
                            IDEMP = row.DNATUREZA.IDEMP,
                            IDNAT = row.DNATUREZA.IDNAT,
                            CODNAT = row.DNATUREZA.CODNAT,
                            NOME = row.DNATUREZA.NOME,
                            DESCRICAOCOMPLETA = row.DNATUREZA.DESCRICAOCOMPLETA,
                            ATIVO = row.DNATUREZA.ATIVO,
                            TIPOPRD = row.DNATUREZA.TIPOPRD,
                            CODTCFO = row.DNATUREZA.CODTCFO,
                            IDREGIAO = row.DNATUREZA.IDREGIAO,
                            ALIQIPI = row.DNATUREZA.AliqIPI,
                            TIPOMOVIMENTO = row.DNATUREZA.TIPOMOVIMENTO,
                            CONTRIBUINTE = row.DNATUREZA.CONTRIBUINTE
                        }).ToList();
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Passes an unfiltered query, so the search returns every nature of every company, each
        /// with its company name and region description.
        /// </summary>
        public List<SC_DNaturezaPesquisa> getDNaturezaPesquisasByTodos()
        {
            try
            {
                IQueryable<DNATUREZA> listaNaturezaEntity = ConexaoEntity.uNIPRODEntities.DNATUREZA.AsQueryable();
                return preencherDNaturezaScriptPesquisa(listaNaturezaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// For each argument, null switches its filter off. idRegiao and ativo are also switched
        /// off by any negative value. The three string filters are switched off only by null or by
        /// text that is exactly "-1", so idClienteTipo -2 becomes "-2" and keeps only rows whose
        /// CODTCFO is "-2".
        /// </summary>
        public List<SC_DNaturezaPesquisa> getDNaturezaPesquisasByRegiaoClienteProdAtivo(int? idRegiao, int? idClienteTipo, int? idProdTributacao, int? contribuinte, int? ativo)
        {
            try
            {
                // Pads to two digits to match the stored codes. For example, 5 becomes "05", 12
                // stays "12", -1 stays "-1" because it already has two characters, and 123 stays
                // "123" because PadLeft never truncates.
                string codTCFO = idClienteTipo == null ? null: Convert.ToString(idClienteTipo).PadLeft(2, '0');
                string tipoPrd = idProdTributacao == null ? null : Convert.ToString(idProdTributacao).PadLeft(2, '0');
                // Unlike the two codes above, contribuinte is not padded, so 1 is compared as "1"
                // against CONTRIBUINTE.
                string contribuinteString = contribuinte == null ? null : Convert.ToString(contribuinte);

                // The captured variables become SQL parameters, so the null and sentinel tests run
                // in the database together with the column comparisons, and the clauses are joined
                // with AND. For example, idRegiao 4, ativo 1 and the rest null keep the active
                // natures of region 4.
                IQueryable<DNATUREZA> listaNaturezaEntity = ConexaoEntity.uNIPRODEntities.DNATUREZA.Where(row =>
                                                                                                (row.IDREGIAO == idRegiao || idRegiao == null || idRegiao < 0) &&
                                                                                                (row.CODTCFO == codTCFO || codTCFO == null || codTCFO == "-1") &&
                                                                                                (row.TIPOPRD == tipoPrd || tipoPrd == null || tipoPrd == "-1") &&
                                                                                                (row.CONTRIBUINTE == contribuinteString || contribuinteString == null || contribuinteString == "-1") && 
                                                                                                (row.ATIVO == ativo || ativo == null || ativo < 0)
                                                                                                );
                return preencherDNaturezaScriptPesquisa(listaNaturezaEntity);
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Builds and saves a new DNATUREZA from the form values. The caller supplies IDNAT, and
        /// scalarDNaturezaMaxIdNat is the method here that reads the current highest one. Columns
        /// without a parameter are left unset on the new entity. idClienteTipo is stored as given,
        /// while the search method compares CODTCFO with a zero-padded two-digit string, so a value
        /// stored as "5" is not found by a search for 5.
        /// </summary>
        public void insertDNatureza(int idNatNovo, string codNat, bool ativo, int? idEmp, string entradaSaida, string origemDestino, string contribuinte,
                                    string nome, string descricaoCompleta, int? idGrupo, string dispositivoLegal, int? idRegiao, string idClienteTipo,
                                    string idProdTributacao, string nivelFiscalCFOP, decimal aliqICMS, string cSTICMS, bool baseICMSComCliche,
                                    bool baseICMSComFrete, bool baseICMSCOMIPI, decimal reducaoBaseICMS, decimal aliqIPI, string cSTIPI, string enquadramentoIPI,
                                    bool baseIPIComCliche, bool baseIPIComFrete, bool iPIEmOutrosValores, decimal aliqPIS, string cSTPIS, bool basePISComCliche,
                                    bool basePISComFrete, decimal aliqCOFINS, string cSTCOFINS, bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // Each bool flag becomes Int16 1 or 0, except BASEICMSCOMIPI, which is stored as
                // the text "1" or "0". The IPI, PIS and COFINS rates are converted from decimal to
                // double, while ALIQICMS and REDUCAOBASEICMS stay decimal. Convert.ToInt16 throws
                // OverflowException for idGrupo or idRegiao above 32767, for example 40000, and
                // the catch below rethrows it.
                DNATUREZA dNaturezaEntity = new DNATUREZA()
                {
                    IDNAT = idNatNovo,
                    CODNAT = codNat,
                    ATIVO = Convert.ToInt16(ativo),
                    IDEMP = idEmp,
                    TIPOMOVIMENTO = entradaSaida,
                    ORIGEMDESTINO = origemDestino,
                    CONTRIBUINTE = contribuinte,
                    NOME = nome,
                    DESCRICAOCOMPLETA = descricaoCompleta,
                    IDGRUPO = idGrupo.HasValue ? Convert.ToInt16(idGrupo) : (short?)null,
                    DispositivoLegal = dispositivoLegal,
                    IDREGIAO = idRegiao.HasValue ? Convert.ToInt16(idRegiao) : (short?)null,
                    CODTCFO = idClienteTipo,
                    TIPOPRD = idProdTributacao,
                    NIVELFISCALCFOP = nivelFiscalCFOP,
                    ALIQICMS = aliqICMS,
                    SITTRIBUTARIA = cSTICMS,
                    BASEICMSComCliche = Convert.ToInt16(baseICMSComCliche),
                    BASEICMSComFrete = Convert.ToInt16(baseICMSComFrete),
                    BASEICMSCOMIPI = Convert.ToInt16(baseICMSCOMIPI).ToString(),
                    REDUCAOBASEICMS = reducaoBaseICMS,
                    AliqIPI = Convert.ToDouble(aliqIPI),
                    SPDIPI = cSTIPI,
                    EnquadramentoIPI = enquadramentoIPI,
                    BASEIPIComCliche = Convert.ToInt16(baseIPIComCliche),
                    BASEIPIcomFrete = Convert.ToInt16(baseIPIComFrete),
                    IPIEmOutrosValores = Convert.ToInt16(iPIEmOutrosValores),
                    AliqPIS = Convert.ToDouble(aliqPIS),
                    SPDPIS = cSTPIS,
                    BASEPISComCliche = Convert.ToInt16(basePISComCliche),
                    BASEPISComFrete = Convert.ToInt16(basePISComFrete),
                    AliqCOFINS = Convert.ToDouble(aliqCOFINS),
                    SPDCOFINS = cSTCOFINS,
                    BASECOFINSComCliche = Convert.ToInt16(baseCOFINSComCliche),
                    BASECOFINSComFrete = Convert.ToInt16(baseCOFINSComFrete),
                    FreteEmDespesasAdd = Convert.ToInt16(freteEmDespesasAdd)
                };
                // Add only marks the entity for insertion on the modification context. The row is
                // written when SaveChanges runs on that same context in the next step.
                ConexaoEntity.uNIPRODEntitiesModificacao.DNATUREZA.Add(dNaturezaEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets ATIVO to 1 for true or 0 for false on the first nature with the given IDNAT,
        /// whatever its company. If no nature has that IDNAT, nothing is changed and no error is
        /// raised.
        /// </summary>
        public void updateDNaturezaAtivo(int idNat, bool ativo)
        {
            try
            {
                DNATUREZA dNaturezaEntity = ConexaoEntity.uNIPRODEntities.DNATUREZA.FirstOrDefault(row => row.IDNAT == idNat);
                if (dNaturezaEntity != null)
                {
                    dNaturezaEntity.ATIVO = Convert.ToInt16(ativo);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Overwrites the form-editable columns of an existing nature, using the same conversions
        /// as insertDNatureza. Columns outside the parameter list, such as FISCAL or TIPONATICMS,
        /// keep their stored values.
        /// </summary>
        public void updateDNatureza(int idNat, string codNat, bool ativo, int? idEmp, string entradaSaida, string origemDestino, string contribuinte,
                                    string nome, string descricaoCompleta, int? idGrupo, string dispositivoLegal, int? idRegiao, string idClienteTipo,
                                    string idProdTributacao, string nivelFiscalCFOP, decimal aliqICMS, string cSTICMS, bool baseICMSComCliche,
                                    bool baseICMSComFrete, bool baseICMSCOMIPI, decimal reducaoBaseICMS, decimal aliqIPI, string cSTIPI, string enquadramentoIPI,
                                    bool baseIPIComCliche, bool baseIPIComFrete, bool iPIEmOutrosValores, decimal aliqPIS, string cSTPIS, bool basePISComCliche,
                                    bool basePISComFrete, decimal aliqCOFINS, string cSTCOFINS, bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // The lookup uses IDNAT only. The idEmp argument is a value to write into IDEMP,
                // not a filter, so an update can move a nature to another company.
                DNATUREZA dNaturezaEntity = ConexaoEntity.uNIPRODEntities.DNATUREZA.FirstOrDefault(row => row.IDNAT == idNat);
                // A missing IDNAT skips every assignment and the save, so the update silently does
                // nothing.
                if (dNaturezaEntity != null)
                {
                    dNaturezaEntity.CODNAT = codNat;
                    dNaturezaEntity.ATIVO = Convert.ToInt16(ativo);
                    dNaturezaEntity.IDEMP = idEmp;
                    dNaturezaEntity.TIPOMOVIMENTO = entradaSaida;
                    dNaturezaEntity.ORIGEMDESTINO = origemDestino;
                    dNaturezaEntity.CONTRIBUINTE = contribuinte;
                    dNaturezaEntity.NOME = nome;
                    dNaturezaEntity.DESCRICAOCOMPLETA = descricaoCompleta;
                    dNaturezaEntity.IDGRUPO = idGrupo.HasValue ? Convert.ToInt16(idGrupo) : (short?)null;
                    dNaturezaEntity.DispositivoLegal = dispositivoLegal;
                    dNaturezaEntity.IDREGIAO = idRegiao.HasValue ? Convert.ToInt16(idRegiao) : (short?)null;
                    dNaturezaEntity.CODTCFO = idClienteTipo;
                    dNaturezaEntity.TIPOPRD = idProdTributacao;
                    dNaturezaEntity.NIVELFISCALCFOP = nivelFiscalCFOP;
                    dNaturezaEntity.ALIQICMS = aliqICMS;
                    dNaturezaEntity.SITTRIBUTARIA = cSTICMS;
                    dNaturezaEntity.BASEICMSComCliche = Convert.ToInt16(baseICMSComCliche);
                    dNaturezaEntity.BASEICMSComFrete = Convert.ToInt16(baseICMSComFrete);
                    dNaturezaEntity.BASEICMSCOMIPI = Convert.ToInt16(baseICMSCOMIPI).ToString();
                    dNaturezaEntity.REDUCAOBASEICMS = reducaoBaseICMS;
                    dNaturezaEntity.AliqIPI = Convert.ToDouble(aliqIPI);
                    dNaturezaEntity.SPDIPI = cSTIPI;
                    dNaturezaEntity.EnquadramentoIPI = enquadramentoIPI;
                    dNaturezaEntity.BASEIPIComCliche = Convert.ToInt16(baseIPIComCliche);
                    dNaturezaEntity.BASEIPIcomFrete = Convert.ToInt16(baseIPIComFrete);
                    dNaturezaEntity.IPIEmOutrosValores = Convert.ToInt16(iPIEmOutrosValores);
                    dNaturezaEntity.AliqPIS = Convert.ToDouble(aliqPIS);
                    dNaturezaEntity.SPDPIS = cSTPIS;
                    dNaturezaEntity.BASEPISComCliche = Convert.ToInt16(basePISComCliche);
                    dNaturezaEntity.BASEPISComFrete = Convert.ToInt16(basePISComFrete);
                    dNaturezaEntity.AliqCOFINS = Convert.ToDouble(aliqCOFINS);
                    dNaturezaEntity.SPDCOFINS = cSTCOFINS;
                    dNaturezaEntity.BASECOFINSComCliche = Convert.ToInt16(baseCOFINSComCliche);
                    dNaturezaEntity.BASECOFINSComFrete = Convert.ToInt16(baseCOFINSComFrete);
                    dNaturezaEntity.FreteEmDespesasAdd = Convert.ToInt16(freteEmDespesasAdd);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Reads the highest IDNAT in the whole table, across all companies. On an empty table the
        /// SQL MAX is null and cannot become an int, so the query throws and the catch rethrows
        /// through lancarExcecaoInnerException.
        /// </summary>
        public int scalarDNaturezaMaxIdNat()
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.DNATUREZA.Max(row => row.IDNAT);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// CODNAT is text, so the maximum follows the database's string ordering rather than
        /// numeric order. For example, among "5.101", "5.102" and "5.11" under prefix "5.1", the
        /// result is "5.11", because the fourth character '1' sorts after '0'. When no code of that
        /// company starts with the prefix, the result is null.
        /// </summary>
        public string scalarDNaturezaMaxCodNatByCodNatComecaCom(string codNatComecaCom, int idEmp)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.DNATUREZA.Where(row => row.CODNAT.StartsWith(codNatComecaCom) && row.IDEMP == idEmp).Max(row => row.CODNAT);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// FirstOrDefault runs the query, and the ?. then reads IDNAT in C#. A code with no nature
        /// for the company gives null rather than an exception.
        /// </summary>
        public int? scalarDNaturezaIdNatByCodNatIdEmp(string codNat, int idEmp)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.DNATUREZA.FirstOrDefault(row => row.CODNAT == codNat && row.IDEMP == idEmp)?.IDNAT;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates the link that getDNaturezaByTipoMovimento reads back by IDEMP and CODTMV. CODNAT
        /// is stored alongside IDNAT exactly as passed and is not checked against the nature's own
        /// CODNAT.
        /// </summary>
        internal void insertDNaturezaTipoMovimento(int idEmp, int idNat, string codTipoMov, string codNat)
        {
            try
            {
                DNATUREZATMOV dNatTipoMov = new DNATUREZATMOV()
                {
                    IDEMP = idEmp,
                    IDNAT = idNat,
                    CODTMV = codTipoMov,
                    CODNAT = codNat
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.DNATUREZATMOV.Add(dNatTipoMov);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Removes the first link that matches all three keys. If none matches, Remove receives
        /// null and throws, and the catch rethrows that exception through
        /// lancarExcecaoInnerException.
        /// </summary>
        internal void deleteDNaturezaTipoMovimento(int idEmp, int idNat, string codTipoMov)
        {
            try
            {
                DNATUREZATMOV dNatTipoMov = ConexaoEntity.uNIPRODEntities.DNATUREZATMOV.FirstOrDefault(row => row.IDEMP == idEmp && row.IDNAT == idNat && row.CODTMV == codTipoMov);
                ConexaoEntity.uNIPRODEntitiesModificacao.DNATUREZATMOV.Remove(dNatTipoMov);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region DREGIAO

        /// <summary>
        /// Copies IDREGIAO, CODREGIAO and DESCRICAO only. CODCOLIGADA is not carried into
        /// BD_DRegiao.
        /// </summary>
        private BD_DRegiao getDRegiaoByPK(DREGIAO dRegiaoEntity)
        {
            try
            {

                BD_DRegiao retorno = null;
                if (dRegiaoEntity != null)
                {
                    retorno = new BD_DRegiao()
                    {
                        IDREGIAO = dRegiaoEntity.IDREGIAO,
                        CODREGIAO = dRegiaoEntity.CODREGIAO,
                        DESCRICAO = dRegiaoEntity.DESCRICAO
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns every DREGIAO row. Because CODCOLIGADA is not copied, the same IDREGIAO stored
        /// under two coligadas appears as two entries that differ only in their other columns.
        /// </summary>
        public List<BD_DRegiao> getDRegiaoByTodos()
        {
            try
            {
                List<BD_DRegiao> listaRetorno = new List<BD_DRegiao>();
                foreach (DREGIAO dRegiaoEntity in ConexaoEntity.uNIPRODEntities.DREGIAO.AsQueryable())
                {
                    listaRetorno.Add(getDRegiaoByPK(dRegiaoEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region TIPOMOVIMENTO

        /// <summary>
        /// Copies the movement-type columns into BD_TipoMovimento, or returns null for a null
        /// entity. ISVENDAFRANQUIA, which two methods below filter on, is not among the copied
        /// properties.
        /// </summary>
        private BD_TipoMovimento getTipoMovimentoByPK(TIPOMOVIMENTO tipoMovimentoEntity)
        {
            BD_TipoMovimento retorno = null;
            if (tipoMovimentoEntity != null)
            {
                retorno = new BD_TipoMovimento()
                {
                    IDEMP = tipoMovimentoEntity.IDEMP,
                    IDTIPOMOV = tipoMovimentoEntity.IDTIPOMOV,
                    CODTIPOMOV = tipoMovimentoEntity.CODTIPOMOV,
                    NOME = tipoMovimentoEntity.NOME,
                    CODSERIEPADRAO = tipoMovimentoEntity.CODSERIEPADRAO,
                    CODFORMAFISCAL = tipoMovimentoEntity.CODFORMAFISCAL,
                    IDFATURADUPLO = tipoMovimentoEntity.IDFATURADUPLO,
                    IDTIPOMOVDESTINO = tipoMovimentoEntity.IDTIPOMOVDESTINO,
                    IDTIPOMOVCOVALENTE = tipoMovimentoEntity.IDTIPOMOVCOVALENTE,
                    IDTIPOMOVDEVOLUCAO = tipoMovimentoEntity.IDTIPOMOVDEVOLUCAO,
                    IDEFEITOESTOQUE = tipoMovimentoEntity.IDEFEITOESTOQUE,
                    IDFINALIDADENOTA = tipoMovimentoEntity.IDFINALIDADENOTA,
                    ISITINERANTE = tipoMovimentoEntity.ISITINERANTE,
                    ISRECEBIMENTO = tipoMovimentoEntity.ISRECEBIMENTO,
                    GERABOLETO = tipoMovimentoEntity.GERABOLETO,
                    GERACHAVEACESSO = tipoMovimentoEntity.GERACHAVEACESSO,
                    USATRIBUTO = tipoMovimentoEntity.USATRIBUTO,
                    USAORCAMENTO = tipoMovimentoEntity.USAORCAMENTO,
                    USAPEDIDO = tipoMovimentoEntity.USAPEDIDO,
                    USANOTA = tipoMovimentoEntity.USANOTA,
                    IDNATFIN = tipoMovimentoEntity.IDNATFIN,
                    ISSEMPAPEL = tipoMovimentoEntity.ISSEMPAPEL,
                    ISBONIFICACAO = tipoMovimentoEntity.ISBONIFICACAO,
                    ISDEVOLUCAO = tipoMovimentoEntity.ISDEVOLUCAO,
                    NATUREZAOPERACAO = tipoMovimentoEntity.NATUREZAOPERACAO,
                    IDTRIBOPERACAO = tipoMovimentoEntity.IDTRIBOPERACAO,
                    USANATUREZAOPERACAO = tipoMovimentoEntity.USANATUREZAOPERACAO,
                    ISNOTAAVULSA = tipoMovimentoEntity.ISNOTAAVULSA,
                    IDPRODAVULSA = tipoMovimentoEntity.IDPRODAVULSA,
                    IDTRIBSERVICO = tipoMovimentoEntity.IDTRIBSERVICO,
                    IDTRIBSERVICOITEM = tipoMovimentoEntity.IDTRIBSERVICOITEM,
                    ISIPIBALCAOSUSPENSO = tipoMovimentoEntity.ISIPIBALCAOSUSPENSO,
                    ISNOTASERVICO = tipoMovimentoEntity.ISNOTASERVICO,
                    ISSERVICOENTREGA = tipoMovimentoEntity.ISSERVICOENTREGA,
                    ISGERABOLETOEMFATURA = tipoMovimentoEntity.ISGERABOLETOEMFATURA,
                    ISUSAVOLUMEORIGEM = tipoMovimentoEntity.ISUSAVOLUMEORIGEM
                };
            }

            return retorno;
        }

        /// <summary>
        /// Reads through a fresh context, so it returns the current database values. Returns null
        /// when no movement type has the id.
        /// </summary>
        internal BD_TipoMovimento getTipoMovimentoByIdTipoMov(int idTipoMov)
        {
            try
            {
                TIPOMOVIMENTO tipoMovimentoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TIPOMOVIMENTO.FirstOrDefault(row => row.IDTIPOMOV == idTipoMov);
                return getTipoMovimentoByPK(tipoMovimentoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Matches on the code and the company together, so the same CODTIPOMOV can exist in
        /// several companies without clashing. Returns null when nothing matches.
        /// </summary>
        internal BD_TipoMovimento getTipoMovimentoByCodTipoMov(string codTipoMov, int idEmp)
        {
            try
            {
                TIPOMOVIMENTO tipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.FirstOrDefault(row => row.CODTIPOMOV == codTipoMov && row.IDEMP == idEmp);
                return getTipoMovimentoByPK(tipoMovimentoEntity);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter tipoMovimento por Codigo (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Lists one company's movement types for the given receiving direction that have
        /// USAORCAMENTO set. Rows stream from the shared context while they are mapped.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByTodosOrc(int idEmp, bool isRecebimento)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDEMP == idEmp && row.ISRECEBIMENTO == isRecebimento && row.USAORCAMENTO == true);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos os tipos de movimento (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Same filter as getTipoMovimentoByTodosOrc, but requires USAPEDIDO instead of
        /// USAORCAMENTO.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByTodosPed(int idEmp, bool isRecebimento)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDEMP == idEmp && row.ISRECEBIMENTO == isRecebimento && row.USAPEDIDO == true);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos os tipos de movimento (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Here null disables a filter. For example, idEmp null with isRecebimento false returns
        /// every company's non-receiving types that have USANOTA set. USANOTA itself is always
        /// required.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByTodosNota(int? idEmp, bool? isRecebimento)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => (idEmp == null || row.IDEMP == idEmp) && (isRecebimento == null || row.ISRECEBIMENTO == isRecebimento) && row.USANOTA == true);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter todos os tipos de movimento (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Unlike getTipoMovimentoByTodosOrc, this applies no company filter, so types from every
        /// company with the given direction and USAORCAMENTO are returned.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByRecebimentoOrc(bool isRecebimento)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.ISRECEBIMENTO == isRecebimento && row.USAORCAMENTO == true);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The all-companies counterpart of getTipoMovimentoByTodosPed, requiring USAPEDIDO and the
        /// given receiving direction.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByRecebimentoPed(bool isRecebimento)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.ISRECEBIMENTO == isRecebimento && row.USAPEDIDO == true);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Follows TIPOMOVIMENTORELAC from one origin type to its destination types. One
        /// TIPOMOVIMENTO query is sent per relation row, so three relations cost four round trips.
        /// A relation whose destination no longer exists adds a null entry.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByRelacOrig(int idTipoMovOrig)
        {
            try
            {
                // ToList closes the relation reader before the loop sends its own queries on the
                // same shared context.
                List<TIPOMOVIMENTORELAC> listaTipoMovimentoRelacEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTORELAC.Where(row => row.IDTIPOMOVORIG == idTipoMovOrig).ToList();
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTORELAC entity in listaTipoMovimentoRelacEntity)
                {
                    TIPOMOVIMENTO tipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.FirstOrDefault(dest => dest.IDTIPOMOV == entity.IDTIPOMOVDEST);
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Filters on company, receiving direction and ISNOTAAVULSA only. USAORCAMENTO, USAPEDIDO
        /// and USANOTA are not checked, so types of any document kind can appear.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByIsNotaAvulsa(int idEmp, bool isRecebimento, bool isNotaAvulsa)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDEMP == idEmp && row.ISRECEBIMENTO == isRecebimento && row.ISNOTAAVULSA == isNotaAvulsa);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Selects a company's types by ISVENDAFRANQUIA. The flag is used only for filtering, since
        /// getTipoMovimentoByPK does not copy it.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByIsVendaFranquia(int idEmp, bool isVendaFranquia)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDEMP == idEmp && row.ISVENDAFRANQUIA == isVendaFranquia);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// isPedido is compared with USAPEDIDO directly, so passing false returns the
        /// franchise-matching types that do not use orders, not all of them.
        /// </summary>
        internal List<BD_TipoMovimento> getTipoMovimentoByIsVendaFranquiaPedido(int idEmp, bool isVendaFranquia, bool isPedido)
        {
            try
            {
                var listaTipoMovimentoEntity = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDEMP == idEmp && row.ISVENDAFRANQUIA == isVendaFranquia && row.USAPEDIDO == isPedido);
                List<BD_TipoMovimento> bD_TipoMovimentos = new List<BD_TipoMovimento>();
                foreach (TIPOMOVIMENTO tipoMovimentoEntity in listaTipoMovimentoEntity)
                {
                    bD_TipoMovimentos.Add(getTipoMovimentoByPK(tipoMovimentoEntity));
                }
                return bD_TipoMovimentos;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Null comes back both when the movement type does not exist and when its IDPRODAVULSA is
        /// null, so a caller cannot tell those two cases apart from the result.
        /// </summary>
        internal int? scalarTipoMovimentoIdProdAvulsaByIdTipoMov(int idTipoMov)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.FirstOrDefault(row => row.IDTIPOMOV == idTipoMov)?.IDPRODAVULSA;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #region TIPOMOVIMENTOSCRIPT

        /// <summary>
        /// Produces the script view of every movement type of every company, including the company
        /// name.
        /// </summary>
        internal List<SC_TipoMovimento> getTipoMovimentoScriptByTodos()
        {
            try
            {
                var listaTipoMovimento = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.AsQueryable();
                return preencherTipoMovimentoScript(listaTipoMovimento);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns a list even for one id, containing a single entry when the id exists and empty
        /// otherwise.
        /// </summary>
        internal List<SC_TipoMovimento> getTipoMovimentoScriptByIdTipoMov(int idTipoMov)
        {
            try
            {
                var listaTipoMovimento = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO.Where(row => row.IDTIPOMOV == idTipoMov);
                return preencherTipoMovimentoScript(listaTipoMovimento);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Works in two stages. The anonymous projection runs as one SQL query that also joins
        /// EMPRESA for the name, and after ToList the SC_TipoMovimento objects are built in memory
        /// from those values. Fields not listed in the projection are never read from the database.
        /// </summary>
        private List<SC_TipoMovimento> preencherTipoMovimentoScript(IQueryable<TIPOMOVIMENTO> listaTipoMovimento)
        {
            try
            {
                var queryScript = from row in listaTipoMovimento
                                  select new
                                  {
                                      // NOMEEMPRESA is read through the EMPRESA navigation inside
                                      // the SQL query. A type without a company therefore gets a
                                      // null name instead of causing an exception.
                                      IDEMP = row.IDEMP,
                                      IDTIPOMOV = row.IDTIPOMOV,
                                      CODTIPOMOV = row.CODTIPOMOV,
                                      NOME = row.NOME,
                                      CODSERIEPADRAO = row.CODSERIEPADRAO,
                                      CODFORMAFISCAL = row.CODFORMAFISCAL,
                                      IDFATURADUPLO = row.IDFATURADUPLO,
                                      IDTIPOMOVDESTINO = row.IDTIPOMOVDESTINO,
                                      IDTIPOMOVCOVALENTE = row.IDTIPOMOVCOVALENTE,
                                      IDTIPOMOVDEVOLUCAO = row.IDTIPOMOVDEVOLUCAO,
                                      IDEFEITOESTOQUE = row.IDEFEITOESTOQUE,
                                      IDFINALIDADENOTA = row.IDFINALIDADENOTA,
                                      ISITINERANTE = row.ISITINERANTE,
                                      ISRECEBIMENTO = row.ISRECEBIMENTO,
                                      GERABOLETO = row.GERABOLETO,
                                      GERACHAVEACESSO = row.GERACHAVEACESSO,
                                      USATRIBUTO = row.USATRIBUTO,
                                      USAORCAMENTO = row.USAORCAMENTO,
                                      USAPEDIDO = row.USAPEDIDO,
                                      USANOTA = row.USANOTA,
                                      IDNATFIN = row.IDNATFIN,
                                      ISSEMPAPEL = row.ISSEMPAPEL,
                                      ISBONIFICACAO = row.ISBONIFICACAO,
                                      ISDEVOLUCAO = row.ISDEVOLUCAO,
                                      NATUREZAOPERACAO = row.NATUREZAOPERACAO,
                                      IDTRIBOPERACAO = row.IDTRIBOPERACAO,
                                      USANATUREZAOPERACAO = row.USANATUREZAOPERACAO,
                                      ISNOTAAVULSA = row.ISNOTAAVULSA,
                                      IDPRODAVULSA = row.IDPRODAVULSA,
                                      IDTRIBSERVICO = row.IDTRIBSERVICO,
                                      IDTRIBSERVICOITEM = row.IDTRIBSERVICOITEM,
                                      ISIPIBALCAOSUSPENSO = row.ISIPIBALCAOSUSPENSO,
                                      ISNOTASERVICO = row.ISNOTASERVICO,
                                      ISSERVICOENTREGA = row.ISSERVICOENTREGA,
                                      ISGERABOLETOEMFATURA = row.ISGERABOLETOEMFATURA,
                                      NOMEEMPRESA = row.EMPRESA.NOME
                                  };
                // This select runs in memory on the materialized list, so only plain property
                // copies happen here and no further queries are sent.
                return (from row in queryScript.ToList()
                        select new SC_TipoMovimento()
                        {
                            IDEMP = row.IDEMP,
                            IDTIPOMOV = row.IDTIPOMOV,
                            CODTIPOMOV = row.CODTIPOMOV,
                            NOME = row.NOME,
                            CODSERIEPADRAO = row.CODSERIEPADRAO,
                            CODFORMAFISCAL = row.CODFORMAFISCAL,
                            IDFATURADUPLO = row.IDFATURADUPLO,
                            IDTIPOMOVDESTINO = row.IDTIPOMOVDESTINO,
                            IDTIPOMOVCOVALENTE = row.IDTIPOMOVCOVALENTE,
                            IDTIPOMOVDEVOLUCAO = row.IDTIPOMOVDEVOLUCAO,
                            IDEFEITOESTOQUE = row.IDEFEITOESTOQUE,
                            IDFINALIDADENOTA = row.IDFINALIDADENOTA,
                            ISITINERANTE = row.ISITINERANTE,
                            ISRECEBIMENTO = row.ISRECEBIMENTO,
                            GERABOLETO = row.GERABOLETO,
                            GERACHAVEACESSO = row.GERACHAVEACESSO,
                            USATRIBUTO = row.USATRIBUTO,
                            USAORCAMENTO = row.USAORCAMENTO,
                            USAPEDIDO = row.USAPEDIDO,
                            USANOTA = row.USANOTA,
                            IDNATFIN = row.IDNATFIN,
                            ISSEMPAPEL = row.ISSEMPAPEL,                            
                            ISBONIFICACAO = row.ISBONIFICACAO,
                            ISDEVOLUCAO = row.ISDEVOLUCAO,
                            NATUREZAOPERACAO = row.NATUREZAOPERACAO,
                            IDTRIBOPERACAO = row.IDTRIBOPERACAO,
                            USANATUREZAOPERACAO = row.USANATUREZAOPERACAO,
                            ISNOTAAVULSA = row.ISNOTAAVULSA,
                            IDPRODAVULSA = row.IDPRODAVULSA,
                            IDTRIBSERVICO = row.IDTRIBSERVICO,
                            IDTRIBSERVICOITEM = row.IDTRIBSERVICOITEM,
                            ISIPIBALCAOSUSPENSO = row.ISIPIBALCAOSUSPENSO,
                            ISNOTASERVICO = row.ISNOTASERVICO,
                            ISSERVICOENTREGA = row.ISSERVICOENTREGA,
                            ISGERABOLETOEMFATURA = row.ISGERABOLETOEMFATURA,
                            NOMEEMPRESA = row.NOMEEMPRESA
                        }).ToList();

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #endregion

        #region TIPOMOVIMENTOTRIBUTACAOSERVICO

        /// <summary>
        /// Copies the three service-taxation columns, or returns null for a null entity.
        /// </summary>
        private BD_TipoMovimentoTributacaoServico getTipoMovimentoTributacaoServicoByPK(TIPOMOVIMENTOTRIBUTACAOSERVICO entity)
        {
            BD_TipoMovimentoTributacaoServico retorno = null;

            if (entity != null)
            {
                retorno = new BD_TipoMovimentoTributacaoServico()
                {
                    IDTRIBSERVICO = entity.IDTRIBSERVICO,
                    CODTRIBSERVICO = entity.CODTRIBSERVICO,
                    DESCRICAO = entity.DESCRICAO
                };
            }

            return retorno;
        }

        /// <summary>
        /// Looks up the service-taxation entry by the id that BD_TipoMovimento carries in
        /// IDTRIBSERVICO. Returns null when the id is not present.
        /// </summary>
        internal BD_TipoMovimentoTributacaoServico getTipoMovimentoTributacaoServicoByIdTribServico(int idTribServico)
        {
            try
            {
                TIPOMOVIMENTOTRIBUTACAOSERVICO tipoMovimentoTributacaoServico = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTOTRIBUTACAOSERVICO.FirstOrDefault(row => row.IDTRIBSERVICO == idTribServico);
                return getTipoMovimentoTributacaoServicoByPK(tipoMovimentoTributacaoServico);
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region TIPOMOVIMENTOTRIBUTACAOSERVICOITEM

        /// <summary>
        /// Copies the service-item columns, including IDTRIBSERVICO, which links the item back to
        /// its service entry.
        /// </summary>
        private BD_TipoMovimentoTributacaoServicoItem getTipoMovimentoTributacaoServicoItemByPK(TIPOMOVIMENTOTRIBUTACAOSERVICOITEM entity)
        {
            BD_TipoMovimentoTributacaoServicoItem retorno = null;

            if (entity != null)
            {
                retorno = new BD_TipoMovimentoTributacaoServicoItem()
                {
                    IDTRIBSERVICOITEM = entity.IDTRIBSERVICOITEM,
                    IDTRIBSERVICO = entity.IDTRIBSERVICO,
                    CODTRIBSERVICOITEM = entity.CODTRIBSERVICOITEM,
                    DESCRICAO = entity.DESCRICAO
                };
            }

            return retorno;
        }

        /// <summary>
        /// Looks up the service item by the id that BD_TipoMovimento carries in IDTRIBSERVICOITEM.
        /// Returns null when the id is not present.
        /// </summary>
        internal BD_TipoMovimentoTributacaoServicoItem getTipoMovimentoTributacaoServicoItemByIdTribServicoItem(int idTribServicoItem)
        {
            try
            {
                TIPOMOVIMENTOTRIBUTACAOSERVICOITEM tipoMovimentoTributacaoServico = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTOTRIBUTACAOSERVICOITEM.FirstOrDefault(row => row.IDTRIBSERVICOITEM == idTribServicoItem);
                return getTipoMovimentoTributacaoServicoItemByPK(tipoMovimentoTributacaoServico);
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region TIPOIPI

        /// <summary>
        /// Reads the IPI type through a fresh context and returns null for an unknown code.
        /// </summary>
        public BD_TipoIPI getTipoIPIByCodTipoIPI(string codTipoIPI)
        {
            try
            {
                TipoIPI tipoIPI = ConexaoEntity.criarInstanciaUNIPRODEntities().TipoIPI.FirstOrDefault(row => row.CODTIPOIPI == codTipoIPI);
                return getTipoIPI(tipoIPI);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter tipo IPI pelo CodTipoIPI (DAOContabil): " + e.Message, e);
            }
        }

        /// <summary>
        /// Copies the five TipoIPI columns, including Calcula and Percentual, or returns null for a
        /// null entity.
        /// </summary>
        private BD_TipoIPI getTipoIPI(TipoIPI tipoIPIEntity)
        {
            BD_TipoIPI retorno = null;
            if (tipoIPIEntity != null)
            {
                retorno = new BD_TipoIPI()
                {
                    CODCOLIGADA = tipoIPIEntity.CODCOLIGADA,
                    CODTIPOIPI = tipoIPIEntity.CODTIPOIPI,
                    DESCTIPOIPI = tipoIPIEntity.DESCTIPOIPI,
                    Calcula = tipoIPIEntity.Calcula,
                    Percentual = tipoIPIEntity.Percentual

                };
            }

            return retorno;
        }
        #endregion

        /// <summary>
        /// Records one extra amount of type idTipoOutrosValores for item idSeqItem. IDORC, IDPED
        /// and IDNOTA are nullable and stored exactly as passed, and nothing here checks which of
        /// them is set.
        /// </summary>
        public void insertItemOutrosValores(int idEmp, int? idOrc, int? idPed, int? idNota, int idSeqItem, int idTipoOutrosValores, decimal? valorOutros)
        {
            try
            {
                ITEMOUTROSVALORES itemMovOutrosV = new ITEMOUTROSVALORES()
                {
                    IDEMP = idEmp,
                    IDORC = idOrc,
                    IDPED = idPed,
                    IDNOTA = idNota,
                    IDSEQITEM = idSeqItem,
                    IDTIPOOUTROSVALORES = idTipoOutrosValores,
                    VALOROUTROS = valorOutros
                };
                ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORES.Add(itemMovOutrosV);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #region TRIB_IPI
        /// <summary>
        /// Calls the TRIB_IPI database function with the item's quantity, unit price, cliché,
        /// freight and discount, and turns its first row into an SC_Tributo. If the function
        /// returns no rows, the result is null.
        /// </summary>
        public SC_Tributo getTribIPI(int idTipoMov, string idCliente, int idProd, decimal quant, decimal precoUnitario, decimal valorCliche, decimal valorFrete, decimal valorDesconto)
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_IPI(idTipoMov, idCliente, idProd, quant, precoUnitario, valorCliche, valorFrete, valorDesconto)
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Unlike getTribIPI, this also takes the company and an IPI amount, so a caller must have
        /// that amount before it can ask for ICMS. The first row of TRIB_ICMS becomes the
        /// SC_Tributo, or null when there is none.
        /// </summary>
        public SC_Tributo getTribICMS(int idEmp, string idCliente, int idTipoMov, decimal valorIPI, decimal quantidade, decimal precoUnitario, decimal valorCliche, decimal valorFrete, decimal valorDesconto)
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_ICMS(idEmp, idCliente, idTipoMov, valorIPI, quantidade, precoUnitario, valorCliche, valorFrete, valorDesconto)
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// TRIB_PIS takes no arguments, so this method passes nothing in and the result depends
        /// only on what the database function returns. Its first row becomes the SC_Tributo, or
        /// null when there is none.
        /// </summary>
        public SC_Tributo getTribPIS()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_PIS()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// The parameterless COFINS counterpart of getTribPIS, mapping the same eight columns from
        /// the first row, or returning null when there is none.
        /// </summary>
        public SC_Tributo getTribCOFINS()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_COFINS()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Parameterless like getTribPIS, for ISS, with the first row mapped into SC_Tributo and
        /// null when there is none.
        /// </summary>
        public SC_Tributo getTribISS()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_ISS()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Parameterless like getTribPIS, for the ISSRF function, mapped the same way.
        /// </summary>
        public SC_Tributo getTribISSRF()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_ISSRF()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Parameterless like getTribPIS, for IRRF, mapped the same way.
        /// </summary>
        public SC_Tributo getTribIRRF()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_IRRF()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Parameterless like getTribPIS, for FCP, mapped the same way.
        /// </summary>
        public SC_Tributo getTribFCP()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_FCP()
                        select new SC_Tributo()
                        {
                            IdBase = row.IDBASE,
                            IdAliquota = row.IDALIQUOTA,
                            Base = row.BASE,
                            Aliquota = row.ALIQUOTA,
                            Valor = row.VALOR,
                            IsTributoOutrosValores = row.ISTRIBOUTROSVALORES,
                            AfetaTotalFiscal = row.AFETATOTALFISCAL,
                            AfetaTotalFinanceiro = row.AFETATOTALFINANCEIRO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Unlike the other tax methods, this maps into SC_DifalICMS, carrying the destination's
        /// internal rate and the origin and destination shares as both rate and value. Returns null
        /// when TRIB_DIFAL_ICMS returns no row.
        /// </summary>
        public SC_DifalICMS getTribDifalICMS()
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIB_DIFAL_ICMS()
                        select new SC_DifalICMS()
                        {
                            IdDifalICMS = row.IDDIFALICMS,
                            AliqInternaICMSDestino = row.ALIQUOTAINTERNADESTINO,
                            AliqPartICMSOrigem = row.ALIQUOTAPARTORIGEM,
                            ValorPartICMSOrigem = row.VALORPARTORIGEM,
                            AliqPartICMSDestino = row.ALIQUOTAPARTDESTINO,
                            ValorPartICMSDestino = row.VALORPARTDESTINO
                        }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);

            }
        }
        #endregion

        #region TRIB_CST_ICMS
        /// <summary>
        /// Takes the first value from TRIB_CST_ICMS and returns it as text. When there is no row,
        /// the value is a null int?, and Convert.ToString turns it into an empty string rather than
        /// null.
        /// </summary>
        public string scalarCodSitTribICMS()
        {
            try
            {
                int? codSitTribICMS = ConexaoEntity.uNIPRODEntities.TRIB_CST_ICMS().FirstOrDefault();
                return Convert.ToString(codSitTribICMS);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #region TIPORECCAIXAFATURA

        /// <summary>
        /// Public, unlike most mappers here. Copies the four TIPORECCAIXAFATURA columns, or returns
        /// null for a null entity.
        /// </summary>
        public BD_TipoRecCaixaFatura getTipoRecCaixaFaturaByPK(TIPORECCAIXAFATURA tipoRecCaixaFaturaEntity)
        {
            try
            {
                BD_TipoRecCaixaFatura retorno = null;
                if (tipoRecCaixaFaturaEntity != null)
                {
                    retorno = new BD_TipoRecCaixaFatura()
                    {
                        ISAPRAZO = tipoRecCaixaFaturaEntity.ISAPRAZO,
                        USATRIBUTO = tipoRecCaixaFaturaEntity.USATRIBUTO,
                        IDCAIXA = tipoRecCaixaFaturaEntity.IDCAIXA,
                        IDTIPOREC = tipoRecCaixaFaturaEntity.IDTIPOREC
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns the first row matching both flags. With no ordering, if several rows share the
        /// same pair, the database decides which one is returned.
        /// </summary>
        public BD_TipoRecCaixaFatura getTipoRecCaixaFaturaByAprazoUsaTrib(bool isAprazo, bool usaTributo)
        {
            try
            {
                TIPORECCAIXAFATURA tipoRecCaixaFaturaEntity = ConexaoEntity.uNIPRODEntities.TIPORECCAIXAFATURA.FirstOrDefault(row => row.ISAPRAZO == isAprazo && row.USATRIBUTO == usaTributo);
                return getTipoRecCaixaFaturaByPK(tipoRecCaixaFaturaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIB APROXIMADO

        /// <summary>
        /// Renames the NCMs_Tributos columns into BD_TribAproximado, for example Codigo into CODNCM
        /// and Nacional_Federal into ALIQFEDERAL. Returns null for a null entity.
        /// </summary>
        public BD_TribAproximado getTribAproximadoByPK(NCMs_Tributos nCMs_TributosEntity)
        {
            try
            {
                BD_TribAproximado retorno = null;
                if (nCMs_TributosEntity != null)
                {
                    retorno = new BD_TribAproximado()
                    {
                        CODNCM = nCMs_TributosEntity.Codigo,
                        ALIQFEDERAL = nCMs_TributosEntity.Nacional_Federal,
                        ALIQESTADUAL = nCMs_TributosEntity.Estaduais,
                        ALIQMUNICIPAL = nCMs_TributosEntity.Municipais,
                        VIGENCIAINÍCIO = nCMs_TributosEntity.VigenciaInício,
                        VIGENCIAFIM = nCMs_TributosEntity.VigenciaFim,
                        CHAVE = nCMs_TributosEntity.Chave,
                        VERSAO = nCMs_TributosEntity.Versao,
                        FONTE = nCMs_TributosEntity.Fonte,
                        IDTRIBAPROX = nCMs_TributosEntity.IDTRIBAPROX
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Both ends of the validity window are inclusive, so a dataAtual equal to VigenciaFim
        /// still matches. The comparison includes the time of day, so a dataAtual later than
        /// VigenciaFim's stored time on the same day does not match. Returns null when no window
        /// covers the date.
        /// </summary>
        public BD_TribAproximado getTribAproximadoByNcmDataAtual(string codNcm, DateTime dataAtual)
        {
            try
            {
                NCMs_Tributos nCMs_TributosEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().NCMs_Tributos.FirstOrDefault(row => row.Codigo == codNcm && row.VigenciaInício <= dataAtual && row.VigenciaFim >= dataAtual);
                return getTribAproximadoByPK(nCMs_TributosEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TipoCSTICMS

        /// <summary>
        /// ToList brings every row with the code into memory, and FirstOrDefault then keeps the
        /// first one, or null when there is none.
        /// </summary>
        public SC_TipoCSTICMS getTipoCSTICMS(string codCSTICMS)
        {
            try
            {
                return (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().TipoCSTICMS.Where(row => row.CodCSTICMS == codCSTICMS)
                        select new SC_TipoCSTICMS()
                        {
                            CODCSTICMS = row.CodCSTICMS,
                            DESCCSTICMS = row.DescCSTICMS,
                            TEMICMSST = row.TEMICMSST,
                            TEMICMSEFETIVO = row.TEMICMSEFETIVO,
                            TEMICMSRETIDO = row.TEMICMSRETIDO
                        }).ToList().FirstOrDefault();

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Renames DescCSTICMS to DESCRICAO. The SC_TipoCSTICMS built by getTipoCSTICMS carries the
        /// same value as DESCCSTICMS.
        /// </summary>
        private BD_TipoCSTICMS getTipoCSTICMSByPK(TipoCSTICMS tipoCSTICMSEntity)
        {
            try
            {
                BD_TipoCSTICMS retorno = null;
                if (tipoCSTICMSEntity != null)
                {
                    retorno = new BD_TipoCSTICMS()
                    {
                        CODCSTICMS = tipoCSTICMSEntity.CodCSTICMS,
                        DESCRICAO = tipoCSTICMSEntity.DescCSTICMS,
                        TEMICMSEFETIVO = tipoCSTICMSEntity.TEMICMSEFETIVO,
                        TEMICMSRETIDO = tipoCSTICMSEntity.TEMICMSRETIDO,
                        TEMICMSST = tipoCSTICMSEntity.TEMICMSST
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// The fresh context is kept in a local variable so the loop streams every TipoCSTICMS row
        /// from it while mapping.
        /// </summary>
        public List<BD_TipoCSTICMS> getTipoCSTICMSByTodos()
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_TipoCSTICMS> listaRetorno = new List<BD_TipoCSTICMS>();
                foreach (TipoCSTICMS tipoCSTICMSEntity in uNIPRODEntities.TipoCSTICMS.AsQueryable())
                {
                    listaRetorno.Add(getTipoCSTICMSByPK(tipoCSTICMSEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TipoCSTIPI

        /// <summary>
        /// Maps CodIPI and DescIPI into CODCSTIPI and DESCRICAO, and keeps GRUPOIPI unchanged.
        /// </summary>
        private BD_TipoCSTIPI getTipoCSTIPIByPK(TipoCSTIPI tipoCSTIPIEntity)
        {
            try
            {
                BD_TipoCSTIPI retorno = null;
                if (tipoCSTIPIEntity != null)
                {
                    retorno = new BD_TipoCSTIPI()
                    {
                        CODCSTIPI = tipoCSTIPIEntity.CodIPI,
                        DESCRICAO = tipoCSTIPIEntity.DescIPI,
                        GRUPOIPI = tipoCSTIPIEntity.GRUPOIPI
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Lists every IPI CST code from the shared context, with no filter.
        /// </summary>
        public List<BD_TipoCSTIPI> getTipoCSTIPIByTodos()
        {
            try
            {
                List<BD_TipoCSTIPI> listaRetorno = new List<BD_TipoCSTIPI>();
                foreach (TipoCSTIPI tipoCSTIPIEntity in ConexaoEntity.uNIPRODEntities.TipoCSTIPI.AsQueryable())
                {
                    listaRetorno.Add(getTipoCSTIPIByPK(tipoCSTIPIEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region TipoCSTPISCOFINS

        /// <summary>
        /// The TIPO column becomes GRUPOPISCOFINS. One code table serves both PIS and COFINS.
        /// </summary>
        private BD_TipoCSTPISCOFINS getTipoCSTPISCOFINSByPK(TipoCSTPIS_COFINS tipoCSTPISCOFINSEntity)
        {
            try
            {
                BD_TipoCSTPISCOFINS retorno = null;
                if (tipoCSTPISCOFINSEntity != null)
                {
                    retorno = new BD_TipoCSTPISCOFINS()
                    {
                        CODCSTPISCOFINS = tipoCSTPISCOFINSEntity.CodCSTPIS_COFINS,
                        DESCRICAO = tipoCSTPISCOFINSEntity.DescCSTPIS_COFINS,
                        GRUPOPISCOFINS = tipoCSTPISCOFINSEntity.TIPO                        
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Lists every PIS/COFINS CST code from the shared context, with no filter.
        /// </summary>
        public List<BD_TipoCSTPISCOFINS> getTipoCSTPISCOFINSByTodos()
        {
            try
            {
                List<BD_TipoCSTPISCOFINS> listaRetorno = new List<BD_TipoCSTPISCOFINS>();
                foreach (TipoCSTPIS_COFINS tipoCSTPISCOFINSEntity in ConexaoEntity.uNIPRODEntities.TipoCSTPIS_COFINS.AsQueryable())
                {
                    listaRetorno.Add(getTipoCSTPISCOFINSByPK(tipoCSTPISCOFINSEntity));
                }
                return listaRetorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBICMSST

        /// <summary>
        /// Looks up the ICMS-ST entry for one company, NCM code and state, and returns its MVA and
        /// keys. When several rows match, the first one materialized is returned, and null when
        /// none match.
        /// </summary>
        public SC_TribICMSST getTribICMSSTScript(int idEmp, string codNcm, string uf)
        {
            try
            {
                return (from row in ConexaoEntity.uNIPRODEntities.TRIBICMSST.Where(row => row.IDEMP == idEmp && row.CODNCM == codNcm && row.UF == uf)
                        select new SC_TribICMSST()
                        {
                            IDICMSST = row.IDICMSST,
                            CODNCM = row.CODNCM,
                            IDEMP = row.IDEMP,
                            UF = row.UF,
                            MVA = row.MVA
                        }).ToList().FirstOrDefault();

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBICMSALIQ

        /// <summary>
        /// Copies the ICMS rate row into BD_TribICMSAliq, including the FCP, internal, interstate
        /// and adjusted MVA rates. IDTRIBFINALIDADE, which the lookup below filters on, is not
        /// copied.
        /// </summary>
        private BD_TribICMSAliq getTribICMSAliqByPK(TRIBICMSALIQ tribICMSAliq)
        {
            try
            {
                BD_TribICMSAliq retorno = null;

                if (tribICMSAliq != null)
                {
                    retorno = new BD_TribICMSAliq()
                    {
                        IDICMSALIQ = tribICMSAliq.IDICMSALIQ,
                        IDEMP = tribICMSAliq.IDEMP,
                        IDPRODTRIBUTACAO = tribICMSAliq.IDPRODTRIBUTACAO,
                        IDTRIBOPERACAO = tribICMSAliq.IDTRIBOPERACAO,
                        UF = tribICMSAliq.UF,
                        IDTRIBCONTRIBUINTE = tribICMSAliq.IDTRIBCONTRIBUINTE,
                        CFOP = tribICMSAliq.CFOP,
                        CSTICMS = tribICMSAliq.CSTICMS,
                        ALIQFCP = tribICMSAliq.ALIQFCP,
                        ALIQINTERNA = tribICMSAliq.ALIQINTERNA,
                        ALIQINTERESTADUAL = tribICMSAliq.ALIQINTERESTADUAL,
                        ALIQMVAAJUSTADA = tribICMSAliq.ALIQMVAAJUSTADA,
                        MODBASEST = tribICMSAliq.MODBASEST,
                        REDUCAOBASEICMS = tribICMSAliq.REDUCAOBASEICMS
                    };                   
                }

                return retorno;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// A row with IDTRIBCONTRIBUINTE or IDTRIBFINALIDADE equal to -1 applies to any value. For
        /// example, with isContribuinte 1, rows with -1 and rows with 1 both qualify. With no
        /// ordering, the database decides whether the general row or the specific one is returned.
        /// The IDICMSALIQ of the result feeds getTribDispositivoLegalByIdIcmsAliq.
        /// </summary>
        public BD_TribICMSAliq getTribICMSAliqByEmpProdTribUFContribuinteFinalidade(int idEmp, int idProdTributacao, int idTribOperacao, string UF, int isContribuinte, int idTribFinalidade)
        {
            try
            {
                TRIBICMSALIQ tribICMSAliq = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBICMSALIQ.FirstOrDefault(row => row.IDEMP == idEmp &&
                                                                                                                             row.IDPRODTRIBUTACAO == idProdTributacao &&
                                                                                                                             row.IDTRIBOPERACAO == idTribOperacao &&
                                                                                                                             row.UF == UF &&
                                                                                                                             (row.IDTRIBCONTRIBUINTE == -1 || row.IDTRIBCONTRIBUINTE == isContribuinte) &&
                                                                                                                             (row.IDTRIBFINALIDADE == -1 || row.IDTRIBFINALIDADE == idTribFinalidade));
                return getTribICMSAliqByPK(tribICMSAliq);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBICMSBASE

        /// <summary>
        /// Copies the ICMS base rules, including which items enter the base (IPI, freight, cliché,
        /// discount), or returns null for a null entity.
        /// </summary>
        private BD_TribICMSBase getTribICMSBaseByPK(TRIBICMSBASE tribICMSBase)
        {
            try
            {
                BD_TribICMSBase retorno = null;

                if (tribICMSBase != null)
                {
                    retorno = new BD_TribICMSBase()
                    {
                        IDICMSBASE = tribICMSBase.IDICMSBASE,
                        IDEMP = tribICMSBase.IDEMP,
                        ISCONTRIBUINTE = tribICMSBase.ISCONTRIBUINTE,
                        ISFIMREVENDA = tribICMSBase.ISFIMREVENDA,
                        ENTRAIPI = tribICMSBase.ENTRAIPI,
                        ENTRAFRETE = tribICMSBase.ENTRAFRETE,
                        ENTRACLICHE = tribICMSBase.ENTRACLICHE,
                        ENTRADESCONTO = tribICMSBase.ENTRADESCONTO,
                        ATIVO = tribICMSBase.ATIVO,
                        FIMVIGENCIA = tribICMSBase.FIMVIGENCIA
                    };
                }

                return retorno;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Only rows with ATIVO set are considered. FIMVIGENCIA is copied but plays no part in the
        /// filter, so an expired but still active row can be returned.
        /// </summary>
        public BD_TribICMSBase getTribICMSBaseByEmpContribuinteFimRevenda(int idEmp, bool isContribuinte, bool isFimRevenda)
        {
            try
            {
                TRIBICMSBASE tribICMSBase = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBICMSBASE.FirstOrDefault(row => row.IDEMP == idEmp &&
                                                                                                                         row.ISCONTRIBUINTE == isContribuinte &&
                                                                                                                         row.ISFIMREVENDA == isFimRevenda &&
                                                                                                                         row.ATIVO == true);
                return getTribICMSBaseByPK(tribICMSBase);                
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBDISPOSITIVOLEGAL

        /// <summary>
        /// Copies the id and description of a legal provision, or returns null for a null entity.
        /// </summary>
        private BD_TribDispositivoLegal getTribDispositivoLegalByPK(TRIBDISPOSITIVOLEGAL tribDispositivoLegal)
        {
            try
            {
                BD_TribDispositivoLegal retorno = null;

                if (tribDispositivoLegal != null)
                {
                    retorno = new BD_TribDispositivoLegal()
                    {
                        IDDISPOSITIVOLEGAL = tribDispositivoLegal.IDDISPOSITIVOLEGAL,
                        DESCRICAO = tribDispositivoLegal.DESCRICAO
                    };
                }

                return retorno;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Goes from an ICMS rate row, through TRIBICMSDISPOSITIVORELAC, to its legal provisions.
        /// Both Select steps compose into one SQL query that runs at ToList. An id with no links
        /// gives an empty list.
        /// </summary>
        public List<BD_TribDispositivoLegal> getTribDispositivoLegalByIdIcmsAliq(int idIcmsAliq)
        {
            try
            {
                var tribDispositivoLegalEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBICMSDISPOSITIVORELAC.Where(row => row.IDICMSALIQ == idIcmsAliq).Select(row1 => new { row1.TRIBDISPOSITIVOLEGAL.IDDISPOSITIVOLEGAL, row1.TRIBDISPOSITIVOLEGAL.DESCRICAO });
                return tribDispositivoLegalEntity.Select(row1 => new BD_TribDispositivoLegal() { IDDISPOSITIVOLEGAL = row1.IDDISPOSITIVOLEGAL, DESCRICAO = row1.DESCRICAO }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns null when the id is unknown. It can resolve, among others, the
        /// IDDISPOSITIVOLEGAL held by BD_TribIPIBalcaoSuspenso.
        /// </summary>
        public BD_TribDispositivoLegal getTribDispositivoLegalByIdDispositivoLegal(int idDispositivoLegal)
        {
            try
            {
                var tribDispositivoLegalEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBDISPOSITIVOLEGAL.Where(row => row.IDDISPOSITIVOLEGAL == idDispositivoLegal).Select(row1 => new { row1.IDDISPOSITIVOLEGAL, row1.DESCRICAO });
                return tribDispositivoLegalEntity.Select(row1 => new BD_TribDispositivoLegal() { IDDISPOSITIVOLEGAL = row1.IDDISPOSITIVOLEGAL, DESCRICAO = row1.DESCRICAO }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBCSRF

        /// <summary>
        /// Copies the withholding rates for PIS, COFINS and CSLL, keyed by service and by whether
        /// the client opts for Simples.
        /// </summary>
        private BD_TribCSRF getTribCSRFByPK(TRIBCSRF tribCSRFEntity)
        {
            try
            {
                BD_TribCSRF retorno = null;
                if (tribCSRFEntity != null)
                {
                    retorno = new BD_TribCSRF()
                    {
                        IDCSRF = tribCSRFEntity.IDCSRF,
                        IDTRIBSERVICO = tribCSRFEntity.IDTRIBSERVICO,
                        ISOPTANTEPELOSIMPLESCLIENTE = tribCSRFEntity.ISOPTANTEPELOSIMPLESCLIENTE,
                        ALIQPISRF = tribCSRFEntity.ALIQPISRF,
                        ALIQCOFINSRF = tribCSRFEntity.ALIQCOFINSRF,
                        ALIQCSLLRF = tribCSRFEntity.ALIQCSLLRF
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// The pair of service id and Simples flag selects the row, and null comes back when no row
        /// has that combination.
        /// </summary>
        public BD_TribCSRF getTribCSRFByIdTribServicoIsOptanteSimples(int idTribServico, bool isOptantePeloSimplesCliente)
        {
            try
            {
                TRIBCSRF tribCSRFEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBCSRF.FirstOrDefault(row => row.IDTRIBSERVICO == idTribServico && row.ISOPTANTEPELOSIMPLESCLIENTE == isOptantePeloSimplesCliente);
                return getTribCSRFByPK(tribCSRFEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBIRRF

        /// <summary>
        /// Copies the IRRF rate for a service entry, or returns null for a null entity.
        /// </summary>
        private BD_TribIRRF getTribIRRFByPK(TRIBIRRF tribIRRFEntity)
        {
            try
            {
                BD_TribIRRF retorno = null;
                if (tribIRRFEntity != null)
                {
                    retorno = new BD_TribIRRF()
                    {
                        IDIRRF = tribIRRFEntity.IDIRRF,
                        IDTRIBSERVICO = tribIRRFEntity.IDTRIBSERVICO,
                        ALIQIRRF = tribIRRFEntity.ALIQIRRF
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns the first IRRF row for the service id, or null when there is none.
        /// </summary>
        public BD_TribIRRF getTribIRRFByIdTribServico(int idTribServico)
        {
            try
            {
                TRIBIRRF tribIRRFEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBIRRF.FirstOrDefault(row => row.IDTRIBSERVICO == idTribServico);
                return getTribIRRFByPK(tribIRRFEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBIPIBALCAOSUSPENSO

        /// <summary>
        /// Copies the suspended-IPI settings for a company, including the CST, the framing code and
        /// the legal-provision id.
        /// </summary>
        private BD_TribIPIBalcaoSuspenso getTribIPIBalcaoSuspensoByPK(TRIBIPIBALCAOSUSPENSO tribIPIBalcaoSuspensoEntity)
        {
            try
            {
                BD_TribIPIBalcaoSuspenso retorno = null;
                if (tribIPIBalcaoSuspensoEntity != null)
                {
                    retorno = new BD_TribIPIBalcaoSuspenso()
                    {
                        IDIPIBALCAOSUSPENSO = tribIPIBalcaoSuspensoEntity.IDIPIBALCAOSUSPENSO,
                        IDEMP = tribIPIBalcaoSuspensoEntity.IDEMP,
                        ATIVO = tribIPIBalcaoSuspensoEntity.ATIVO,
                        CSTIPI = tribIPIBalcaoSuspensoEntity.CSTIPI,
                        CODENQUADRAMENTOIPI = tribIPIBalcaoSuspensoEntity.CODENQUADRAMENTOIPI,
                        IDDISPOSITIVOLEGAL = tribIPIBalcaoSuspensoEntity.IDDISPOSITIVOLEGAL
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }   

        /// <summary>
        /// Ignores ATIVO, so an inactive row can be returned. getTribIPIBalcaoSuspensoByIdEmpAtivo
        /// adds that filter.
        /// </summary>
        public BD_TribIPIBalcaoSuspenso getTribIPIBalcaoSuspensoByIdEmp(int idEmp)
        {
            try
            {
                TRIBIPIBALCAOSUSPENSO tribIPIBalcaoSuspensoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBIPIBALCAOSUSPENSO.FirstOrDefault(row => row.IDEMP == idEmp);
                return getTribIPIBalcaoSuspensoByPK(tribIPIBalcaoSuspensoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Passing true returns only an active row for the company. Passing false returns only an
        /// inactive one, not any row.
        /// </summary>
        public BD_TribIPIBalcaoSuspenso getTribIPIBalcaoSuspensoByIdEmpAtivo(int idEmp, bool ativo)
        {
            try
            {
                TRIBIPIBALCAOSUSPENSO tribIPIBalcaoSuspensoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBIPIBALCAOSUSPENSO.FirstOrDefault(row => row.IDEMP == idEmp && row.ATIVO == ativo);
                return getTribIPIBalcaoSuspensoByPK(tribIPIBalcaoSuspensoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region TRIBISS

        /// <summary>
        /// Copies the ISS rate together with the service and city it applies to.
        /// </summary>
        private BD_TribISS getTribISSByPK(TRIBISS entity)
        {
            try
            {
                BD_TribISS retorno = null;

                if (entity != null)
                {
                    retorno = new BD_TribISS()
                    {
                        IDTRIBSERVICO = entity.IDTRIBSERVICO,
                        IDCIDADE = entity.IDCIDADE,
                        ALIQISS = entity.ALIQISS
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// The ISS rate depends on both the service and the city. Null comes back when that pair
        /// has no row.
        /// </summary>
        public BD_TribISS getTribISSByIdTribServicoIdCidade(int idTribServico, int idCidade)
        {
            try
            {
                TRIBISS tribISS = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBISS.FirstOrDefault(row => row.IDTRIBSERVICO == idTribServico && row.IDCIDADE == idCidade);
                return getTribISSByPK(tribISS);
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TRIBISSRF

        /// <summary>
        /// Copies only the emitter's Simples flag and the ISSRETIDO value.
        /// </summary>
        private BD_TribISSRF getTribISSRFByPK(TRIBISSRF entity)
        {
            try
            {
                BD_TribISSRF retorno = null;

                if (entity != null)
                {
                    retorno = new BD_TribISSRF()
                    {
                        EMITENTEISOPTANTEPELOSIMPLES = entity.EMITENTEISOPTANTEPELOSIMPLES,
                        ISSRETIDO = entity.ISSRETIDO
                    };
                }

                return retorno;
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Selects by whether the emitter opts for Simples alone, so at most two distinct cases
        /// exist. The first matching row is returned, or null when there is none.
        /// </summary>
        public BD_TribISSRF getTribISSRFByEmitenteSimples(bool emitenteIsOptanteSimples)
        {
            try
            {
                TRIBISSRF tribISSRF = ConexaoEntity.criarInstanciaUNIPRODEntities().TRIBISSRF.FirstOrDefault(row => row.EMITENTEISOPTANTEPELOSIMPLES == emitenteIsOptanteSimples);
                return getTribISSRFByPK(tribISSRF);
            }
            catch (Exception e)
            {

                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion
    }
}
