/*
 * Changes single columns of an existing NOTA row. Every public method takes the same steps:
 * getEntityNotaAtualizacao loads the row by IDNOTA, the method assigns the value or values it
 * received, and SaveChanges is called on ConexaoEntity.uNIPRODEntitiesModificacao. When no row has
 * that id, nothing is assigned or saved and no error is raised, so a caller cannot tell a missing
 * note from a successful update. Each call does its own lookup and save, so changing several
 * columns through separate methods takes several round trips that are not applied together.
 * Exceptions leave through Excecao.lancarExcecao.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - UPDATE

        /// <summary>
        /// Retorna a nota pelo IDNOTA para ser alterada, ou null quando ela não existe. Os métodos
        /// de update abaixo não gravam nada quando a nota não existe.
        /// </summary>
        private NOTA getEntityNotaAtualizacao(int idNota)
        {
            // FirstOrDefault returns null instead of throwing when the id is absent, and the null
            // checks in every update method rely on that. The id is not otherwise checked, so zero
            // or a negative value simply finds no row.
            return ConexaoEntity.uNIPRODEntities.NOTA.FirstOrDefault(row => row.IDNOTA == idNota);
        }

        /// <summary>
        /// Stores the count as passed; zero and negative values are not rejected here.
        /// </summary>
        public void updateNotaVolumesByIdNota(int volumes, int idNota)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.VOLUME = volumes;
                    // SaveChanges sits inside the null check, so a missing note causes no database
                    // write at all.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors from either the lookup or SaveChanges, including a value the database
                // refuses, are caught here and rethrown as what Excecao.lancarExcecao returns.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Replaces INFOENTREGA entirely. A null or empty infoEntrega is stored as given and is not
        /// merged with the earlier text.
        /// </summary>
        public void setNotaUpdateInfoEntrega(int idNota, string infoEntrega)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.INFOENTREGA = infoEntrega;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Altera o CODSTATUSMOV da nota, como updateNotaCodStatusMovByIdNota.
        /// </summary>
        public void setNotaUpdateCodStatus(int idNota, string codStatus)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    // codStatus is assigned without validation in this method, so null and unknown
                    // codes reach SaveChanges unchanged.
                    linha.CODSTATUSMOV = codStatus;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes the same steps as setNotaUpdateCodStatus, so a change to one has to be repeated in
        /// the other to keep the two equal.
        /// </summary>
        public void updateNotaCodStatusMovByIdNota(int idNota, string codStatusMov)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.CODSTATUSMOV = codStatusMov;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// VALORAFATURAR receives the decimal as passed; this method does no rounding and no sign
        /// check.
        /// </summary>
        public void updateNotaValorAFaturar(int idNota, decimal valorAFaturar)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.VALORAFATURAR = valorAFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// SERIE is overwritten with the given string, and null is assigned as is.
        /// </summary>
        public void updateNotaSerieByIdNota(int idNota, string serie)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.SERIE = serie;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passing null clears DATACANCELAMENTO.
        /// </summary>
        public void updateNotaDataCancelByIdNota(int idNota, DateTime? dataCancelamento)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATACANCELAMENTO = dataCancelamento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reentrega: a nota sai de novo na data informada, em romaneio avulso ou não.
        /// </summary>
        public void updateNotaReentregaByIdNota(int idNota, DateTime dataSaida, bool isRomaneioAvulso)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    // Both columns are set before a single SaveChanges, so DATASAIDA and
                    // ISROMANEIOAVULSO are saved together, unlike calling
                    // updateNotaDataSaidaByIdNota and then updateNotaIsRomaneioAvulsoByIdNota. The
                    // new DATASAIDA decides which period GetNotaByPeriodoTransportadora counts the
                    // note in.
                    linha.DATASAIDA = dataSaida;
                    linha.ISROMANEIOAVULSO = isRomaneioAvulso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idTra is a non-nullable int, so this method can move a note to a carrier but cannot
        /// clear it; GetNotaByPeriodoTransportadora groups notes without a carrier under a null
        /// IDTRA. An id with no TRANSPORTADORA row still appears in that summary, with null carrier
        /// fields.
        /// </summary>
        public void updateNotaIdTraByIdNota(int idNota, int idTra)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.IDTRA = idTra;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// IDCONDPAG receives the value passed, with no check in this method.
        /// </summary>
        public void updateNotaIdCongPagByIdNota(int idNota, int idCondPag)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.IDCONDPAG = idCondPag;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// dataEmissao is non-nullable, so DATAEMISSAO cannot be cleared. Among the date and id
        /// setters here, only DATACANCELAMENTO, DATAENTREGAREAL, DATAPREVENTREGA and IDCARRO accept
        /// null.
        /// </summary>
        public void updateNotaDataEmissaoByIdNota(int idNota, DateTime dataEmissao)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATAEMISSAO = dataEmissao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Changes only NOTA.DATASAIDA and leaves ISROMANEIOAVULSO as it was. The MovTempos
        /// performance queries filter on TMOVTEMPOS.DATASAIDA, so this column does not affect them,
        /// although it does move the note in the carrier summary.
        /// </summary>
        public void updateNotaDataSaidaByIdNota(int idNota, DateTime dataSaida)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATASAIDA = dataSaida;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sets ISROMANEIOAVULSO alone, in its own save.
        /// </summary>
        public void updateNotaIsRomaneioAvulsoByIdNota(int idNota, bool isRomaneioAvulso)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISROMANEIOAVULSO = isRomaneioAvulso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Each bool setter stores the flag exactly as passed, so the same method both sets and
        /// clears it.
        /// </summary>
        public void updateNotaIsRomaneioImpressoByIdNota(int idNota, bool isRomaneioImpresso)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISROMANEIOIMPRESSO = isRomaneioImpresso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// ISFINALIZADOEXPEDICAO is written on its own and does not change any other expedition
        /// column.
        /// </summary>
        public void updateNotaIsFinalizadoExpedicaoByIdNota(int idNota, bool isFinalizadoExpedicao)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISFINALIZADOEXPEDICAO = isFinalizadoExpedicao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// DATASEFAZ takes a non-nullable DateTime, so this method cannot clear it.
        /// </summary>
        public void updateNotaDataSefazByIdNota(int idNota, DateTime dataSefaz)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATASEFAZ = dataSefaz;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passing null clears DATAENTREGAREAL.
        /// </summary>
        public void updateNotaDataEntregaRealByIdNota(int idNota, DateTime? dataEntregaReal)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATAENTREGAREAL = dataEntregaReal;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The codigoVerificacao parameter is written to the CODIGOPBH column as given.
        /// </summary>
        public void updateNotaCodigoPBHByIdNota(int idNota, string codigoVerificacao)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.CODIGOPBH = codigoVerificacao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// NUMERONOTA is a string written without any uniqueness or format check here. The
        /// performance queries report it as stored.
        /// </summary>
        public void updateNotaNumeroNotaByIdNota(int idNota, string numeroNota)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.NUMERONOTA = numeroNota;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// ISDPGERADA is stored as passed.
        /// </summary>
        public void updateNotaIsDPGeradaByIdNota(int idNota, bool isDPGerada)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISDPGERADA = isDPGerada;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// ISNOTAIMPRESSA is stored as passed.
        /// </summary>
        public void updateNotaIsNotaImpressaByIdNota(int idNota, bool isNotaImpressa)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISNOTAIMPRESSA = isNotaImpressa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// ISEXPORTADO is stored as passed.
        /// </summary>
        public void updateNotaIsExportadoByIdNota(int idNota, bool isExportado)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISEXPORTADO = isExportado;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// ISEMAILENVIADO is stored as passed.
        /// </summary>
        public void updateNotaIsEmailEnviadoByIdNota(int idNota, bool isEmailEnviado)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.ISEMAILENVIADO = isEmailEnviado;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passing null clears IDCARRO. preencherMovTemposScriptPerformance reports this column as
        /// IDCARRONOTA, separate from the timing row's IDCARRO, so a change here leaves
        /// IDCARROTEMPOS untouched.
        /// </summary>
        public void updateNotaIdCarroByIdNota(int idNota, int? idCarro)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.IDCARRO = idCarro;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passing null clears DATAPREVENTREGA.
        /// </summary>
        public void updateNotaDataPrevEntregaByIdNota(int idNota, DateTime? dataPrevEntrega)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.DATAPREVENTREGA = dataPrevEntrega;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// IDSTATUSTRANSMISSAO takes a non-nullable int, so it can be changed but not cleared.
        /// </summary>
        public void updateNotaIdStatusTransmissaoByIdNota(int idNota, int idStatusTransmissao)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.IDSTATUSTRANSMISSAO = idStatusTransmissao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// NUMERORPSNFSE is written as the string given, and null is assigned as is.
        /// </summary>
        public void updateNotaNumeroRpsNfseByIdNota(int idNota, string numeroRpsNfse)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.NUMERORPSNFSE = numeroRpsNfse;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// CHAVEACESSO is written as passed; this method checks neither its length nor its format.
        /// </summary>
        public void updateNotaChaveAcessoByIdNota(int idNota, string chaveAcesso)
        {
            try
            {
                NOTA linha = getEntityNotaAtualizacao(idNota);
                if (linha != null)
                {
                    linha.CHAVEACESSO = chaveAcesso;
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
