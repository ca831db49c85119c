/*
 * Reads and writes ORCAMENTO records, their ORCAMENTOITEM rows and ENDERECO rows through an Entity
 * Framework model reached via ConexaoEntity. Most reads run on ConexaoEntity.uNIPRODEntities. The
 * ORCAMENTO selects build a filtered query and pass it to preencheOrcamentoScriptBySeparador,
 * which returns SC_Orcamento models. Item and address reads copy single entities into model
 * objects with getOrcamentoItemPK and getEnderecoByPK. Writes build or load entities and are
 * persisted only when uNIPRODEntitiesModificacao.SaveChanges() runs. Every method catches any
 * exception and throws either one produced by an Excecao helper or a new Exception that keeps the
 * original as InnerException.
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
        #region Metodos_Select_Orcamento

        /// <summary>
        /// Returns the SC_Orcamento for idOrc, or null when no ORCAMENTO row matches.
        /// </summary>
        public SC_Orcamento getOrcamentoScriptByIdOrc(int idOrc)
        {
            try
            {
                // Building the Where clause runs no SQL yet; the filter is applied only when the
                // query is enumerated.
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.IDORC == idOrc);
                // FirstOrDefault runs on the List returned by preencheOrcamentoScriptBySeparador,
                // so the matching rows are mapped before the first element is taken.
                return preencheOrcamentoScriptBySeparador(query).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The caller receives the exception that Excecao.lancarExcecao produces, not ex
                // itself.
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Selects the ORCAMENTO rows whose CODSTATUSMOV equals codStatusMov exactly and hands them
        /// to preencheOrcamentoScriptBySeparador.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByCodStatusMov(string codStatusMov)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.CODSTATUSMOV == codStatusMov);

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Either argument may be null to switch that filter off; a row is selected when it
        /// satisfies any filter whose argument is not null.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByIdCliente(int? idCliente, string idClienteAlvo)
        {
            try
            {
                // Each null check sits inside its own OR branch, so a null argument makes that
                // branch false rather than matching rows whose column is null. Example: idCliente
                // = 7 and idClienteAlvo = null selects rows with IDCLIENTE 7, and both null
                // selects nothing.
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => (idCliente != null && row.IDCLIENTE == idCliente) || (idClienteAlvo != null && row.IDCLIENTEALVO == idClienteAlvo));

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// NUMEROORC is compared by equality, so if several rows share the same number, all of them
        /// are passed on for mapping.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByNumeroOrc(string numeroOrc)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.NUMEROORC == numeroOrc);

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Both bounds are inclusive and compared as full DateTime values. If DATAEMISSAO carries a
        /// time of day, a dataFim at 00:00 of the last day leaves out a row stamped 14:30 that same
        /// day.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim);

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Uses the same inclusive period as getOrcamentoScriptByPeriodo, narrowed to one IDVEN;
        /// rows whose IDVEN is null never match, because idVen is a non-nullable int.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim && row.IDVEN == idVen);

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Selects records with status code "A" and ISADIANTAMENTO false that were emitted before
        /// dataMaximaEmissao. The cutoff date is computed by the caller, not here.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByVencidos(DateTime dataMaximaEmissao)
        {
            try
            {
                // ISADIANTAMENTO is nullable, so the == false test excludes rows where it is null
                // as well as rows where it is true. The date test is strict, so a row emitted
                // exactly at dataMaximaEmissao, or with a null DATAEMISSAO, is not returned.
                var query = ConexaoEntity.uNIPRODEntities.ORCAMENTO.Where(row => row.CODSTATUSMOV == "A" && row.ISADIANTAMENTO == false && row.DATAEMISSAO < dataMaximaEmissao);

                return preencheOrcamentoScriptBySeparador(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region Scalars_Orcamento
        /// <summary>
        /// Returns the record's ISADIANTAMENTO flag. Null means either that no record has idOrc or
        /// that the flag itself is null.
        /// </summary>
        public bool? scalarOrcamentoIsAprovadoByIdOrc(int idOrc)
        {
            try
            {
                // The null-conditional ?. turns a missing row into null instead of a
                // NullReferenceException.
                return ConexaoEntity.uNIPRODEntities.ORCAMENTO.FirstOrDefault(row => row.IDORC == idOrc)?.ISADIANTAMENTO;
            }
            catch (Exception ex)
            {
                // Unlike the selects above, the scalar methods throw the exception produced by
                // Excecao.lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Returns IDCONDPAG, or null when no record matches or the column is null; the caller
        /// cannot tell these two cases apart.
        /// </summary>
        public int? scalarOrcamentoIdCondPagByIdOrc(int idOrc)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.ORCAMENTO.FirstOrDefault(row => row.IDORC == idOrc)?.IDCONDPAG;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Follows the record's STATUSMOV navigation to read RELCANCELADO. The second ?. yields
        /// null when that navigation property is null, as well as when the record is missing.
        /// </summary>
        public int? scalarOrcamentoRelCanceladoByIdOrc(int idOrc)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.ORCAMENTO.FirstOrDefault(row => row.IDORC == idOrc)?.STATUSMOV?.RELCANCELADO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
        #region Insert_Update_Delete_Orcamento

        /// <summary>
        /// Builds a new ORCAMENTO from the arguments and persists it. idOrc and numeroOrc come from
        /// the caller rather than being generated here. Totals and weights are stored as given,
        /// with no check against the items. Nullable arguments pass null straight into their
        /// columns.
        /// </summary>
        public void insertOrcamento(
            int idEmp, int idOrc, int? idCliente, string idClienteAlvo, string numeroOrc, string serie, string codFormaFiscal, string codStatusMov,
            DateTime? dataCriacao, DateTime? dataEmissao, DateTime? dataSaida, decimal? valorBruto, decimal? valorLiquido, decimal? valorFinanceiro, decimal? valorAFaturar,
            decimal? pesoBruto, decimal? pesoLiquido, string ordemCompra, string pedidoFeitoPor, string infoProducao, string infoFaturamento,
            string infoEntrega, string codUsuario, int? volume,
            int idNat, int idTipoMov, int? idTra, int? idCarro, int? idVen, int? idCondPag, int? idTipoPrazo,
            int? idStatusSuframa, string textoSuframa, bool? temIncentivoPis, bool? temIncentivoCofins, bool? temIncentivoIpi, bool? temIncentivoIcms,
            bool? isBalcao, bool? isFreteFob, bool? isAdiantamento, string dispositivoLegal, bool? isIPIBalcaoSuspenso)
        {
            try
            {
                ORCAMENTO orcamentoEntity = new ORCAMENTO
                {
                    IDEMP = idEmp,
                    IDORC = idOrc,
                    IDCLIENTE = idCliente,
                    IDCLIENTEALVO = idClienteAlvo,

                    NUMEROORC = numeroOrc,
                    SERIE = serie,
                    CODFORMAFISCAL = codFormaFiscal,
                    CODSTATUSMOV = codStatusMov,
                    DATACRIACAO = dataCriacao,
                    DATAEMISSAO = dataEmissao,
                    DATASAIDA = dataSaida,

                    VALORBRUTO = valorBruto,
                    VALORLIQUIDO = valorLiquido,
                    VALORFINANCEIRO = valorFinanceiro,
                    VALORAFATURAR = valorAFaturar,
                    PESOBRUTO = pesoBruto,
                    PESOLIQUIDO = pesoLiquido,
                    ORDEMCOMPRA = ordemCompra,
                    PEDIDOFEITOPOR = pedidoFeitoPor,
                    INFOPRODUCAO = infoProducao,
                    INFOFATURAMENTO = infoFaturamento,
                    INFOENTREGA = infoEntrega,
                    CODUSUARIO = codUsuario,
                    VOLUME = volume,

                    IDNAT = idNat,
                    IDTIPOMOV = idTipoMov,
                    IDTRA = idTra,
                    IDCARRO = idCarro,
                    IDVEN = idVen,
                    IDCONDPAG = idCondPag,
                    IDTIPOPRAZO = idTipoPrazo,
                    IDSTATUSSUFRAMA = idStatusSuframa,

                    TEXTOSUFRAMA = textoSuframa,
                    TEMINCENTIVOPIS = temIncentivoPis,
                    TEMINCENTIVOCOFINS = temIncentivoCofins,
                    TEMINCENTIVOIPI = temIncentivoIpi,
                    TEMINCENTIVOICMS = temIncentivoIcms,


                    ISBALCAO = isBalcao,
                    ISFRETEFOB = isFreteFob,
                    ISADIANTAMENTO = isAdiantamento,
                    DISPOSITIVOLEGAL = dispositivoLegal,
                    ISIPIBALCAOSUSPENSO = isIPIBalcaoSuspenso,

                };
                // Nothing reaches the database until the SaveChanges on uNIPRODEntitiesModificacao
                // below completes; a failure there is rethrown through Excecao.lancarExcecao.
                ConexaoEntity.uNIPRODEntities.ORCAMENTO.Add(orcamentoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites all three text fields together, so passing null for one clears it. When
        /// getEntityOrcamento returns null, nothing is changed or saved.
        /// </summary>
        public void setOrcamentoUpdateInformacoes(int idOrc, string infoEntrega, string infoProducao, string infoFaturamento)
        {
            try
            {
                ORCAMENTO entity = getEntityOrcamento(idOrc);
                if (entity != null)
                {
                    entity.INFOENTREGA = infoEntrega;
                    entity.INFOPRODUCAO = infoProducao;
                    entity.INFOFATURAMENTO = infoFaturamento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Stores a non-null true or false. getOrcamentoScriptByVencidos only lists rows whose flag
        /// is false, so setting true takes a record out of that list.
        /// </summary>
        public void setOrcamentoUpdateIsAdiantamento(int idOrc, bool isAdiantamento)
        {
            try
            {
                ORCAMENTO entity = getEntityOrcamento(idOrc);
                if (entity != null)
                {
                    entity.ISADIANTAMENTO = isAdiantamento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Assigns codStatusMov without checking the value. Setting "A" makes a record eligible for
        /// getOrcamentoScriptByVencidos again when its other conditions hold.
        /// </summary>
        public void setOrcamentoUpdateCodStatusMov(int idOrc, string codStatusMov)
        {
            try
            {
                ORCAMENTO entity = getEntityOrcamento(idOrc);

                entity.CODSTATUSMOV = codStatusMov;
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Removes only the ORCAMENTO row; this method does not touch ORCAMENTOITEM rows, which
        /// deleteOrcamentoItemByIdOrc removes. An idOrc with no record returns without saving.
        /// </summary>
        public void deleteOrcamentoByIdOrc(int idOrc)
        {
            try
            {
                ORCAMENTO entity = getEntityOrcamento(idOrc);
                if (entity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ORCAMENTO.Remove(entity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region Selects_Itens_Orcamento


        #region BD_OrcamentoItem
        /// <summary>
        /// Copies an ORCAMENTOITEM field by field into a new BD_OrcamentoItem and returns null for
        /// a null entity, so a FirstOrDefault result can be passed straight in. The model is a
        /// separate object, so later changes to it do not alter the entity.
        /// </summary>
        public BD_OrcamentoItem getOrcamentoItemPK(ORCAMENTOITEM orcamentoItemEntity)
        {
            try
            {
                BD_OrcamentoItem orcamentoItem = null;

                if (orcamentoItemEntity != null)
                    orcamentoItem = new BD_OrcamentoItem
                    {
                        IDEMP = orcamentoItemEntity.IDEMP,
                        IDORC = orcamentoItemEntity.IDORC,
                        IDSEQITEM = orcamentoItemEntity.IDSEQITEM,
                        IDPROD = orcamentoItemEntity.IDPROD,
                        IDEDICAO = orcamentoItemEntity.IDEDICAO,
                        VOLUME = orcamentoItemEntity.VOLUME,
                        PRECOUNITARIOINICIAL = orcamentoItemEntity.PRECOUNITARIOINICIAL,
                        PRECOUNITARIO = orcamentoItemEntity.PRECOUNITARIO,
                        QUANTIDADE = orcamentoItemEntity.QUANTIDADE,
                        QUANTPRODUZIDA = orcamentoItemEntity.QUANTPRODUZIDA,
                        QUANTIDADEAFATURAR = orcamentoItemEntity.QUANTIDADEAFATURAR,
                        VALORDESCONTO = orcamentoItemEntity.VALORDESCONTO,
                        VALORFRETE = orcamentoItemEntity.VALORFRETE,
                        VALORCLICHE = orcamentoItemEntity.VALORCLICHE,
                        IDNAT = orcamentoItemEntity.IDNAT,
                        BASEPISCOFINS = orcamentoItemEntity.BASEPISCOFINS,
                        ALIQPIS = orcamentoItemEntity.ALIQPIS,
                        VALORPIS = orcamentoItemEntity.VALORPIS,
                        ALIQCOFINS = orcamentoItemEntity.ALIQCOFINS,
                        VALORCOFINS = orcamentoItemEntity.VALORCOFINS,
                        BASEIPI = orcamentoItemEntity.BASEIPI,
                        ALIQIPI = orcamentoItemEntity.ALIQIPI,
                        VALORIPI = orcamentoItemEntity.VALORIPI,

                        BASEICMS = orcamentoItemEntity.BASEICMS,
                        ALIQICMS = orcamentoItemEntity.ALIQICMS,
                        VALORICMS = orcamentoItemEntity.VALORICMS,
                        MODBASEST = orcamentoItemEntity.MODBASEST,
                        ALIQMVAST = orcamentoItemEntity.ALIQMVAST,
                        BASEICMSST = orcamentoItemEntity.BASEICMSST,
                        ALIQICMSST = orcamentoItemEntity.ALIQICMSST,
                        VALORICMSST = orcamentoItemEntity.VALORICMSST,
                        BASEISS = orcamentoItemEntity.BASEISS,
                        ALIQISS = orcamentoItemEntity.ALIQISS,
                        VALORISS = orcamentoItemEntity.VALORISS,
                        BASEISSRF = orcamentoItemEntity.BASEISSRF,
                        ALIQISSRF = orcamentoItemEntity.ALIQISSRF,
                        VALORISSRF = orcamentoItemEntity.VALORISSRF,
                        BASEIRRF = orcamentoItemEntity.BASEIRRF,
                        ALIQIRRF = orcamentoItemEntity.ALIQIRRF,
                        VALORIRRF = orcamentoItemEntity.VALORIRRF,
                        VALORICMSFRETE = orcamentoItemEntity.VALORICMSFRETE,
                        VALORPISFRETE = orcamentoItemEntity.VALORPISFRETE,
                        VALORCOFINSFRETE = orcamentoItemEntity.VALORCOFINSFRETE,
                        ALIQINTERNAICMSDESTINO = orcamentoItemEntity.ALIQINTERNAICMSDESTINO,
                        ALIQPARTICMSDESTINO = orcamentoItemEntity.ALIQPARTICMSDESTINO,
                        VALORPARTICMSORIGEM = orcamentoItemEntity.VALORPARTICMSORIGEM,
                        VALORPARTICMSDESTINO = orcamentoItemEntity.VALORPARTICMSDESTINO,
                        ALIQFCP = orcamentoItemEntity.ALIQFCP,
                        VALORFCP = orcamentoItemEntity.VALORFCP,
                        ISBALCAO = orcamentoItemEntity.ISBALCAO,
                        ALIQST = orcamentoItemEntity.ALIQST,

                        BASEICMSSTRET = orcamentoItemEntity.BASEICMSSTRET,
                        VALORICMSSTRET = orcamentoItemEntity.VALORICMSSTRET,
                        BASEFCPSTRET = orcamentoItemEntity.BASEFCPSTRET,
                        ALIQFCPSTRET = orcamentoItemEntity.ALIQFCPSTRET,
                        VALORFCPSTRET = orcamentoItemEntity.VALORFCPSTRET,

                        ALIQREDBASEICMSEFET = orcamentoItemEntity.ALIQREDBASEICMSEFET,
                        BASEICMSEFET = orcamentoItemEntity.BASEICMSEFET,
                        ALIQICMSEFET = orcamentoItemEntity.ALIQICMSEFET,
                        VALORICMSEFET = orcamentoItemEntity.VALORICMSEFET,

                        CFOP = orcamentoItemEntity.CFOP,
                        CST = orcamentoItemEntity.CST,

                        ALIQPISRF = orcamentoItemEntity.ALIQPISRF,
                        VALORPISRF = orcamentoItemEntity.VALORPISRF,
                        ALIQCOFINSRF = orcamentoItemEntity.ALIQCOFINSRF,
                        VALORCOFINSRF = orcamentoItemEntity.VALORCOFINSRF,
                        ALIQCSLLRF = orcamentoItemEntity.ALIQCSLLRF,
                        VALORCSLLRF = orcamentoItemEntity.VALORCSLLRF,

                        REDUCAOBASEICMS = orcamentoItemEntity.REDUCAOBASEICMS,

                        VALORBRUTO = orcamentoItemEntity.VALORBRUTO,
                        VALORFINANCEIRO = orcamentoItemEntity.VALORFINANCEIRO,
                        VALORLIQUIDO = orcamentoItemEntity.VALORLIQUIDO
                    };

                return orcamentoItem;
            }
            catch (Exception ex)
            {
                // Adds a context prefix and keeps ex as InnerException. Callers such as
                // getOrcamentoItemByIdOrc wrap again, so messages stack, for example "- erro ao
                // obter ItemOrcamento por idOrc (DAOComercial): - erro ao preencher itemOrcamento
                // (DAOComercial): " followed by the original text.
                throw new Exception(
                    "- erro ao preencher itemOrcamento (DAOComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// The pair IDORC and IDSEQITEM selects one item. The result is null when no row matches,
        /// through getOrcamentoItemPK's null handling.
        /// </summary>
        public BD_OrcamentoItem getOrcamentoItemByIdOrcNseqitem(int idOrc, int idSeqItem)
        {
            try
            {
                ORCAMENTOITEM orcamentoItemEntity = ConexaoEntity.uNIPRODEntities.ORCAMENTOITEM.FirstOrDefault(row => row.IDORC == idOrc && row.IDSEQITEM == idSeqItem);
                return getOrcamentoItemPK(orcamentoItemEntity);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "- erro ao obter ItemOrcamento por idOrc/Nseq (DAOComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns an empty list, not null, when the record has no items; no ordering is applied,
        /// so the order is whatever the database returns.
        /// </summary>
        public List<BD_OrcamentoItem> getOrcamentoItemByIdOrc(int idOrc)
        {
            try
            {
                List<BD_OrcamentoItem> itenOrcamentoList = new List<BD_OrcamentoItem>();

                // ToList materializes the rows before mapping, so getOrcamentoItemPK runs in
                // memory; LINQ to Entities cannot translate a call to that method into SQL.
                foreach (ORCAMENTOITEM row in ConexaoEntity.uNIPRODEntities.ORCAMENTOITEM.Where(row => row.IDORC == idOrc).ToList())
                {
                    itenOrcamentoList.Add(
                        getOrcamentoItemPK(row)
                        );
                }
                return itenOrcamentoList;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "- erro ao obter ItemOrcamento por idOrc (DAOComercial): " + ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// Returns the ORCAMENTOITEM entities themselves rather than BD_OrcamentoItem copies, which
        /// is what deleteOrcamentoItemByIdOrc passes to RemoveRange.
        /// </summary>
        public List<ORCAMENTOITEM> getEntityOrcamentoItem(int idOrc)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.ORCAMENTOITEM.Where(row => row.IDORC == idOrc).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Creates one ORCAMENTOITEM from the arguments. idSeqItem is chosen by the caller and,
        /// together with idOrc, forms the pair that getOrcamentoItemByIdOrcNseqitem looks up.
        /// reducaoBaseICMS, isBalcao and the three totals are non-nullable, so they always get a
        /// value, while the tax bases, rates and amounts may be null.
        /// </summary>
        public void insertOrcamentoItem(int idEmp, int idOrc, int idSeqItem, int idProd, int idEdicao, int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade,
           decimal? quantidadeProduzida, decimal? quantidadeAFaturar, decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int idNat, decimal? basePisCofins, decimal? aliqPis,
           decimal? valorPis, decimal? aliqCofins, decimal? valorCofins, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string codEnquadramentoIpi, decimal? baseIcms,
           decimal? aliqIcms, decimal? valorIcms, decimal reducaoBaseICMS, decimal? baseIss, decimal? aliqIss, decimal? valorIss, decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf, decimal? baseIrrf,
           decimal? aliqIrrf, decimal? valorIrrf, decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf, decimal? aliqCsllrf, decimal? valorCsllrf, decimal? valorIcmsFrete,
           decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino, decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp,
           decimal? valorFcp, int? modBaseST, decimal? aliqMVAST, decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet,
           decimal? valorICMSSTRet, decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet, decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet,
           decimal? valorICMSEfet, string cfop, string cst, bool isBalcao, decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            try
            {
                ORCAMENTOITEM entity = new ORCAMENTOITEM
                {
                    IDEMP = idEmp,
                    IDORC = idOrc,
                    IDSEQITEM = idSeqItem,
                    IDPROD = idProd,
                    IDEDICAO = idEdicao,
                    VOLUME = volume,
                    PRECOUNITARIOINICIAL = precoUnitarioInicial,
                    PRECOUNITARIO = precoUnitario,
                    QUANTIDADE = quantidade,
                    QUANTPRODUZIDA = quantidadeProduzida,
                    QUANTIDADEAFATURAR = quantidadeAFaturar,
                    VALORDESCONTO = valorDesconto,
                    VALORFRETE = valorFrete,
                    VALORCLICHE = valorCliche,

                    IDNAT = idNat,

                    BASEPISCOFINS = basePisCofins,
                    ALIQPIS = aliqPis,
                    VALORPIS = valorPis,
                    ALIQCOFINS = aliqCofins,
                    VALORCOFINS = valorCofins,
                    BASEIPI = baseIpi,
                    ALIQIPI = aliqIpi,
                    VALORIPI = valorIpi,
                    CSTIPI = cstIpi,
                    CODENQUADRAMENTOIPI = codEnquadramentoIpi,

                    BASEICMS = baseIcms,
                    ALIQICMS = aliqIcms,
                    VALORICMS = valorIcms,
                    REDUCAOBASEICMS = reducaoBaseICMS,

                    BASEISS = baseIss,
                    ALIQISS = aliqIss,
                    VALORISS = valorIss,

                    BASEISSRF = baseIssrf,
                    ALIQISSRF = aliqIssrf,
                    VALORISSRF = valorIssrf,

                    BASEIRRF = baseIrrf,
                    ALIQIRRF = aliqIrrf,
                    VALORIRRF = valorIrrf,

                    ALIQPISRF = aliqPisrf,
                    VALORPISRF = valorPisrf,

                    ALIQCOFINSRF = aliqCofinsrf,
                    VALORCOFINSRF = valorCofinsrf,

                    ALIQCSLLRF = aliqCsllrf,
                    VALORCSLLRF = valorCsllrf,

                    VALORICMSFRETE = valorIcmsFrete,
                    VALORPISFRETE = valorPisFrete,
                    VALORCOFINSFRETE = valorCofinsFrete,

                    ALIQINTERNAICMSDESTINO = aliqInternaIcmsDestino,
                    ALIQPARTICMSDESTINO = aliqPartIcmsDestino,
                    VALORPARTICMSORIGEM = valorPartIcmsOrigem,
                    VALORPARTICMSDESTINO = valorPartIcmsDestino,
                    ALIQFCP = aliqFcp,
                    VALORFCP = valorFcp,

                    MODBASEST = modBaseST,
                    ALIQMVAST = aliqMVAST,
                    BASEICMSST = baseICMSST,
                    ALIQICMSST = aliqICMSST,
                    VALORICMSST = valorICMSST,
                    ALIQST = aliqST,

                    BASEICMSSTRET = baseICMSSTRet,
                    VALORICMSSTRET = valorICMSSTRet,
                    BASEFCPSTRET = baseFCPSTRet,
                    ALIQFCPSTRET = aliqFCPSTRet,
                    VALORFCPSTRET = valorFCPSTRet,

                    ALIQREDBASEICMSEFET = aliqRedBaseICMSEfet,
                    BASEICMSEFET = baseICMSEfet,
                    ALIQICMSEFET = aliqICMSEfet,
                    VALORICMSEFET = valorICMSEfet,

                    CFOP = cfop,
                    CST = cst,

                    ISBALCAO = isBalcao,
                    VALORBRUTO = valorBruto,
                    VALORFINANCEIRO = valorFinanceiro,
                    VALORLIQUIDO = valorLiquido,
                };
                // The row is persisted only by the SaveChanges that follows, as in
                // insertOrcamento.
                ConexaoEntity.uNIPRODEntities.ORCAMENTOITEM.Add(entity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Deletes all items of idOrc in one SaveChanges. With no items, the list is empty,
        /// RemoveRange removes nothing and SaveChanges has nothing to write.
        /// </summary>
        public void deleteOrcamentoItemByIdOrc(int idOrc)
        {
            try
            {
                // The items are loaded first because RemoveRange takes entity instances, not keys.
                List<ORCAMENTOITEM> entities = getEntityOrcamentoItem(idOrc);
                ConexaoEntity.uNIPRODEntitiesModificacao.ORCAMENTOITEM.RemoveRange(entities);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }
        #endregion

        #region BD_Endereco

        /// <summary>
        /// Copies an ENDERECO into a new BD_Endereco and returns null for a null entity; both
        /// address lookups below pass their FirstOrDefault result through it.
        /// </summary>
        private BD_Endereco getEnderecoByPK(ENDERECO enderecoEntity)
        {
            try
            {
                BD_Endereco enderecoModel = null;

                if (enderecoEntity != null)
                    enderecoModel = new BD_Endereco()
                    {
                        IDENDERECO = enderecoEntity.IDENDERECO,
                        IDCLIENTE = enderecoEntity.IDCLIENTE,
                        IDENDTIPO = enderecoEntity.IDENDTIPO,
                        CEP = enderecoEntity.CEP,
                        IDPAIS = enderecoEntity.IDPAIS,
                        UF = enderecoEntity.UF,
                        IDCIDADE = enderecoEntity.IDCIDADE,
                        IDTIPOBAIRRO = enderecoEntity.IDTIPOBAIRRO,
                        IDBAIRRO = enderecoEntity.IDBAIRRO,
                        IDTIPORUA = enderecoEntity.IDTIPORUA,
                        RUA = enderecoEntity.RUA,
                        NUMERO = enderecoEntity.NUMERO,
                        COMPLEMENTO = enderecoEntity.COMPLEMENTO,
                        TELEFONE1 = enderecoEntity.TELEFONE1,
                        TELEFONE2 = enderecoEntity.TELEFONE2,
                        CELULAR = enderecoEntity.CELULAR,
                        NOMECONTATO = enderecoEntity.NOMECONTATO,
                        EMAIL = enderecoEntity.EMAIL,
                        CAIXAPOSTAL = enderecoEntity.CAIXAPOSTAL,
                    };

                return enderecoModel;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "- erro ao preencher endereço (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up by IDENDERECO on the shared uNIPRODEntities context and returns null when no
        /// address has that id.
        /// </summary>
        public BD_Endereco getEnderecoByIdEndereco(int idEndereco)
        {
            try
            {
                ENDERECO enderecoEntity = ConexaoEntity.uNIPRODEntities.ENDERECOes.FirstOrDefault(row => row.IDENDERECO == idEndereco);
                return getEnderecoByPK(enderecoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    "- erro ao obter endereço por idendereco (DAOComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// When a client has several addresses with the same IDENDTIPO, FirstOrDefault without an
        /// OrderBy does not fix which one is returned.
        /// </summary>
        public BD_Endereco getEnderecoByIdClienteEndTipo(int idCliente, int idEndTipo)
        {
            try
            {
                // This query runs on a context created just for this call rather than the shared
                // uNIPRODEntities instance. Entity Framework therefore reads the row from the
                // database instead of reusing an entity already tracked by the shared context.
                ENDERECO enderecoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities().ENDERECOes.FirstOrDefault(row => row.IDCLIENTE == idCliente && row.IDENDTIPO == idEndTipo);
                return getEnderecoByPK(enderecoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception(
                   "- erro ao obter endereço por idcliente e idendtipo (DAOComercial): " + ex.Message, ex);
            }
        }
        #endregion

    }
}
