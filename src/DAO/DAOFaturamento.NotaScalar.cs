/*
 * Writes a new NOTA row and reads single columns or aggregates from the NOTA table. insertNota
 * builds the entity from its parameters and saves it through the modification context, while every
 * read goes through the shared read context uNIPRODEntities. Each scalar asks SQL for one column
 * of the note with the given IDNOTA and returns the first value. The pending-pickup count and
 * latest exit date share one filter, filtrarNotaColetaPendenteParaScalar, so both always describe
 * the same set of notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - INSERT

        /// <summary>
        /// Insere a nota com os valores informados; o IDNOTA vem do chamador (AUTOINC). Colunas sem
        /// parâmetro (VALOROUTROS, IDSTATUSTRANSMISSAO, NUMERORPSNFSE) ficam nulas.
        /// </summary>
        public void insertNota(int idEmp, int idNota, int? idCliente, string numeroNota, string serie,
                                string codFormaFiscal, string codStatusMov, DateTime? dataCriacao, DateTime? dataEmissao,
                                DateTime? dataSaida, DateTime? dataEntregaReal, DateTime? dataPrevEntrega, DateTime? dataSefaz,
                                DateTime? dataCancelamento, decimal? valorBruto, decimal? valorLiquido, decimal? valorFinanceiro,
                                decimal? valorAFaturar, decimal? pesoBruto, decimal? pesoLiquido, string ordemCompra,
                                string pedidoFeitoPor, string infoEntrega, string codUsuario, int? volume, int? idNat, int idTipoMov,
                                int? idTra, int? idCarro, int? idVen, int? idCondPag, int? idStatusSuframa, string textoSuframa,
                                bool? temIncentivoPis, bool? temIncentivoCofins, bool? temIncentivoIpi, bool? temIncentivoIcms,
                                bool? isBalcao, bool? isFreteFob, string chaveAcesso, string codigoPBH, int? idCfopTrib,
                                int? idTraRedespacho, bool isEmailEnviado, bool isExportado, bool isNotaImpressa, bool isRomaneioAvulso,
                                bool isRomaneioImpresso, string tribAproxFonte, decimal tribAproxValorEstadual, decimal tribaProxValorFederal,
                                decimal tribAproxValorMunicipal, string tribaProxVersao, bool isFinalizadoExpedicao, bool isDPGerada,
                                string dispositivoLegal, bool? isIPIBalcaoSuspenso)
        {
            try
            {
                // Flags such as ISEMAILENVIADO, ISROMANEIOIMPRESSO and ISDPGERADA, and the three
                // TRIBAPROX values, take non-nullable parameters, so they are always written with
                // a value. ISBALCAO, ISFRETEFOB and the incentive flags take bool? and may be
                // stored as null.
                NOTA linha = new NOTA
                {
                    IDEMP = idEmp,
                    IDNOTA = idNota,
                    IDCLIENTE = idCliente,
                    NUMERONOTA = numeroNota,
                    SERIE = serie,
                    CODFORMAFISCAL = codFormaFiscal,
                    CODSTATUSMOV = codStatusMov,
                    DATACRIACAO = dataCriacao,
                    DATAEMISSAO = dataEmissao,
                    DATASAIDA = dataSaida,
                    DATAENTREGAREAL = dataEntregaReal,
                    DATAPREVENTREGA = dataPrevEntrega,
                    DATASEFAZ = dataSefaz,
                    DATACANCELAMENTO = dataCancelamento,
                    VALORBRUTO = valorBruto,
                    VALORLIQUIDO = valorLiquido,
                    VALORFINANCEIRO = valorFinanceiro,
                    VALORAFATURAR = valorAFaturar,
                    PESOBRUTO = pesoBruto,
                    PESOLIQUIDO = pesoLiquido,
                    ORDEMCOMPRA = ordemCompra,
                    PEDIDOFEITOPOR = pedidoFeitoPor,
                    INFOENTREGA = infoEntrega,
                    CODUSUARIO = codUsuario,
                    VOLUME = volume,
                    IDNAT = idNat,
                    IDTIPOMOV = idTipoMov,
                    IDTRA = idTra,
                    IDCARRO = idCarro,
                    IDVEN = idVen,
                    IDCONDPAG = idCondPag,
                    IDSTATUSSUFRAMA = idStatusSuframa,
                    TEXTOSUFRAMA = textoSuframa,
                    TEMINCENTIVOPIS = temIncentivoPis,
                    TEMINCENTIVOCOFINS = temIncentivoCofins,
                    TEMINCENTIVOIPI = temIncentivoIpi,
                    TEMINCENTIVOICMS = temIncentivoIcms,
                    ISBALCAO = isBalcao,
                    ISFRETEFOB = isFreteFob,
                    CHAVEACESSO = chaveAcesso,
                    CODIGOPBH = codigoPBH,
                    IDCFOPTRIB = idCfopTrib,
                    IDTRAREDESPACHO = idTraRedespacho,
                    ISEMAILENVIADO = isEmailEnviado,
                    ISEXPORTADO = isExportado,
                    ISNOTAIMPRESSA = isNotaImpressa,
                    ISROMANEIOAVULSO = isRomaneioAvulso,
                    ISROMANEIOIMPRESSO = isRomaneioImpresso,
                    TRIBAPROXFONTE = tribAproxFonte,
                    TRIBAPROXVALORESTADUAL = tribAproxValorEstadual,
                    TRIBAPROXVALORFEDERAL = tribaProxValorFederal,
                    TRIBAPROXVALORMUNICIPAL = tribAproxValorMunicipal,
                    TRIBAPROXVERSAO = tribaProxVersao,
                    ISFINALIZADOEXPEDICAO = isFinalizadoExpedicao,
                    ISDPGERADA = isDPGerada,
                    DISPOSITIVOLEGAL = dispositivoLegal,
                    ISIPIBALCAOSUSPENSO = isIPIBalcaoSuspenso
                };
                // Add only queues the row, and SaveChanges writes it. SaveChanges on this context
                // also writes any other change already pending on it.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTA.Add(linha);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // If SaveChanges fails, Entity Framework leaves the entity in the Added state on
                // that context, so a later SaveChanges on the same context tries to insert it
                // again.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - SCALAR

        // Cada scalar devolve a coluna da nota pelo IDNOTA, ou null quando a nota não existe.

        public string scalarNotaStatusByIdNota(int idNota)
        {
            try
            {
                // The Where, Select and FirstOrDefault chain becomes a single TOP 1 query. For a
                // string column, null comes back both when no note matches and when CODSTATUSMOV
                // itself is null, so callers cannot tell these cases apart from the result.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.CODSTATUSMOV).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarNotaCodigoPBHByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.CODIGOPBH).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public DateTime? scalarNotaDataSaidaByIdNota(int idNota)
        {
            try
            {
                // For DateTime? columns, a missing note or a null DATASAIDA gives null, never
                // DateTime.MinValue.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.DATASAIDA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public DateTime? scalarNotaDataPrevEntregaByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.DATAPREVENTREGA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public DateTime? scalarNotaDataEmissaoByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.DATAEMISSAO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public bool? scalarNotaIsDPGeradaByIdNota(int idNota)
        {
            try
            {
                // Null here is a third state, distinct from false. Notes written by insertNota
                // always have a value, because its isDPGerada parameter is a plain bool.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.ISDPGERADA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public bool? scalarNotaIsRomaneioImpressoByIdNota(int idNota)
        {
            try
            {
                // insertNota also takes isRomaneioImpresso as a plain bool, so for notes it
                // inserted, null means the note is missing.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.ISROMANEIOIMPRESSO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarNotaNumeroByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.NUMERONOTA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarNotaNumeroRpsByIdNota(int idNota)
        {
            try
            {
                // insertNota has no parameter for NUMERORPSNFSE, so right after that insert this
                // method returns null.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.NUMERORPSNFSE).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public int? scalarNotaIdEmpByIdNota(int idNota)
        {
            try
            {
                // The cast is what makes a missing note return null. Without it, FirstOrDefault
                // over an int column would return 0, which looks like a real IDEMP.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => (int?)row.IDEMP).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public int? scalarNotaIdStatusTransmissaoByIdNota(int idNota)
        {
            try
            {
                // IDSTATUSTRANSMISSAO is another column that insertNota leaves null, so a freshly
                // inserted note reads back null here too.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.IDSTATUSTRANSMISSAO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public string scalarNotaChaveAcessoByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.CHAVEACESSO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public int? scalarNotaIdTraByIdNota(int idNota)
        {
            try
            {
                // Null comes back both when the note is missing and when it has no carrier; the
                // pending-pickup filter below uses IDTRA != null to require a carrier.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.IDTRA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public int? scalarNotaIdCarroByIdNota(int idNota)
        {
            try
            {
                // As with IDTRA, a note without a vehicle and a missing note both give null.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota).Select(row => row.IDCARRO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas à espera da coleta da transportadora, com saída até dataSaidaFim, das empresas da
        /// lista: nota não cancelada, que não é balcão, com transportadora que não faz entrega
        /// própria, e sem código de coleta (NumColeta) em nenhuma linha de TMOVTEMPOS da nota.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaColetaPendenteParaScalar(DateTime dataSaidaFim, List<int> listaIdEmp)
        {
            // The TMOVTEMPOS subquery in the filter is taken from this same shared context, so the
            // whole filter translates into one SQL statement.
            UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
            // Contains becomes a SQL IN, so an empty listaIdEmp matches no note, giving a count of
            // 0 and a maximum of null. DATASAIDA is compared with full date and time, so a
            // dataSaidaFim of midnight leaves out notes that leave later that day. A carrier whose
            // ENTREGAPROPRIA is null counts as not delivering itself. An empty NumColeta counts as
            // no code: a note whose timing rows hold only "" stays pending, while a note with
            // "123" on any row does not.
            return contexto.NOTA.Where(row => listaIdEmp.Contains(row.IDEMP) &&
                                              row.DATASAIDA != null && row.DATASAIDA <= dataSaidaFim &&
                                              row.STATUSMOV.RELCANCELADO == 0 &&
                                              row.ISBALCAO != true &&
                                              row.IDTRA != null &&
                                              (row.TRANSPORTADORA.ENTREGAPROPRIA == null || row.TRANSPORTADORA.ENTREGAPROPRIA != 1) &&
                                              !contexto.TMOVTEMPOS.Any(tempos => tempos.IDMOV == row.IDNOTA && tempos.NumColeta != null && tempos.NumColeta != ""));
        }

        public int scalarNotaCountByColetaPendente(DateTime dataSaidaFim, List<int> listaIdEmp)
        {
            try
            {
                // Count runs in SQL and returns 0, not null, when no note matches.
                return filtrarNotaColetaPendenteParaScalar(dataSaidaFim, listaIdEmp).Count();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Maior DATASAIDA entre as notas com coleta pendente; null quando não há nenhuma.
        /// </summary>
        public DateTime? scalarNotaMaxSaidaByColetaPendente(DateTime dataSaidaFim, List<int> listaIdEmp)
        {
            try
            {
                // The filter already drops notes with a null DATASAIDA, so a null result only
                // means no note matched. Max over the nullable column yields null on an empty set
                // instead of throwing.
                return filtrarNotaColetaPendenteParaScalar(dataSaidaFim, listaIdEmp).Max(row => row.DATASAIDA);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
