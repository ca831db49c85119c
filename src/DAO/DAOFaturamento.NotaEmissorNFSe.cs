/*
 * Lists service notes for the NFS-e issuer screen. Each public method builds an IQueryable<NOTA>
 * with its own filters and passes it, with the same context, to preencherNotaScriptEmissorNFSe.
 * That method joins it through juntarNotaScript and projects it into SC_NotaEmissorNFSe. The
 * filters stay unexecuted until that final ToList, so filtering, joining and projection reach the
 * database as one query. The methods differ in which cancellation values they accept and in
 * whether transmission status, note number, printing and carrier flags narrow the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SCRIPT EMISSOR NFSE

        /// <summary>
        /// Script do emissor de NFS-e: dados do tomador (endereço principal do cliente) e o status
        /// de transmissão com a sua descrição. DATAENTREGA e IDTIPOPRAZO não têm coluna em NOTA e
        /// ficam nulos.
        /// </summary>
        private List<SC_NotaEmissorNFSe> preencherNotaScriptEmissorNFSe(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            try
            {
                // The rows from juntarNotaScript expose the note as NOTA and the client's main
                // address as ENDERECOPRI; the whole select is translated to SQL, so anything added
                // here must be something the query provider can map, not a call to a local C#
                // method.
                return (from row in juntarNotaScript(listaNotaEntity, contexto)
                        select new SC_NotaEmissorNFSe()
                        {
                            // Client, seller, carrier, neighbourhood and city values are read
                            // through navigation properties inside the projection, so they come
                            // from joins in the same query; the carrier name used here is
                            // NOMEFANTASIA, not NOME.
                            NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                            NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                            CNPJCPF = row.NOTA.CLIENTE.CNPJCPF,
                            INSCRMUNICIPAL = row.NOTA.CLIENTE.INSCRMUNICIPAL,
                            INSCRESTADUAL = row.NOTA.CLIENTE.INSCRESTADUAL,
                            RUAPRI = row.ENDERECOPRI.RUA,
                            NUMEROPRI = row.ENDERECOPRI.NUMERO,
                            COMPLEMENTOPRI = row.ENDERECOPRI.COMPLEMENTO,
                            NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                            IDCIDADE = row.ENDERECOPRI.IDCIDADE,
                            NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                            UF = row.ENDERECOPRI.UF,
                            CEPPRI = row.ENDERECOPRI.CEP,
                            TELEFONE1PRI = row.ENDERECOPRI.TELEFONE1,
                            NOMEVENDEDOR = row.NOTA.VENDEDOR.NOME,
                            NOMETRANSPORTADORA = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,

                            IDEMP = row.NOTA.IDEMP,
                            IDNOTA = row.NOTA.IDNOTA,
                            IDCLIENTE = row.NOTA.IDCLIENTE,
                            SERIE = row.NOTA.SERIE,
                            NUMERONOTA = row.NOTA.NUMERONOTA,
                            CODFORMAFISCAL = row.NOTA.CODFORMAFISCAL,
                            CODSTATUSMOV = row.NOTA.CODSTATUSMOV,
                            DATACRIACAO = row.NOTA.DATACRIACAO,
                            DATAEMISSAO = row.NOTA.DATAEMISSAO,
                            DATASAIDA = row.NOTA.DATASAIDA,
                            DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                            DATAPREVENTREGA = row.NOTA.DATAPREVENTREGA,
                            DATACANCELAMENTOMOV = row.NOTA.DATACANCELAMENTO,
                            VALORBRUTO = row.NOTA.VALORBRUTO,
                            VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                            VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                            VALORAFATURAR = row.NOTA.VALORAFATURAR,
                            PESOBRUTO = row.NOTA.PESOBRUTO,
                            PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                            ORDEMCOMPRA = row.NOTA.ORDEMCOMPRA,
                            PEDIDOFEITOPOR = row.NOTA.PEDIDOFEITOPOR,
                            INFOENTREGA = row.NOTA.INFOENTREGA,
                            CODUSUARIO = row.NOTA.CODUSUARIO,
                            CODPBH = row.NOTA.CODIGOPBH,
                            ISDPGERADA = row.NOTA.ISDPGERADA,
                            VOLUME = row.NOTA.VOLUME,
                            IDNAT = row.NOTA.IDNAT,
                            IDTRA = row.NOTA.IDTRA,
                            IDCARRO = row.NOTA.IDCARRO,
                            IDVEN = row.NOTA.IDVEN,
                            IDCONDPAG = row.NOTA.IDCONDPAG,
                            ISFRETEFOB = row.NOTA.ISFRETEFOB,
                            ISNOTAIMPRESSA = row.NOTA.ISNOTAIMPRESSA,
                            ISEXPORTADO = row.NOTA.ISEXPORTADO,
                            TEMINCENTIVOICMS = row.NOTA.TEMINCENTIVOICMS,
                            TEMINCENTIVOIPI = row.NOTA.TEMINCENTIVOIPI,
                            TEMINCENTIVOPIS = row.NOTA.TEMINCENTIVOPIS,
                            TEMINCENTIVOCOFINS = row.NOTA.TEMINCENTIVOCOFINS,
                            TEXTOSUFRAMA = row.NOTA.TEXTOSUFRAMA,
                            NUMERORPSNFSE = row.NOTA.NUMERORPSNFSE,
                            IDSTATUSTRANSMISSAO = row.NOTA.IDSTATUSTRANSMISSAO,
                            DESCSTATUSTRANSMISSAO = row.NOTA.NOTASTATUSTRANSMISSAO.DESCRICAO
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de serviço válidas ainda não transmitidas (sem status de transmissão ou com status
        /// que não é de transmitida), com a duplicata gerada ou não conforme isDPGerada (nulo conta
        /// como não gerada).
        /// </summary>
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByPBHNaoTransmitida(bool isDPGerada)
        {
            try
            {
                // One context builds the filter and is passed on, so the note query and the join
                // in juntarNotaScript belong to the same context and can be combined into one
                // query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // This list is stricter than the period searches: only RELCANCELADO equal to 0
                // passes, and a note with no transmission status row counts as not transmitted.
                // Example: with isDPGerada false, a note whose ISDPGERADA is null is listed and
                // one with true is not.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO == 0
                                                                    && (row.NOTASTATUSTRANSMISSAO == null || row.NOTASTATUSTRANSMISSAO.ISTRANSMITIDO == false)
                                                                    && (row.ISDPGERADA ?? false) == isDPGerada);
                return preencherNotaScriptEmissorNFSe(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de serviço emitidas no período (limites inclusivos, com a hora), não canceladas
        /// para o relatório (RELCANCELADO até 1), no status de transmissão dado (-1: qualquer um).
        /// </summary>
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByServicosPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both date limits include the time of day, so a dataEmissaoFim at 00:00 leaves
                // out a note issued at 10:00 that same day; an idStatusTransmissao of -1 turns the
                // status test off.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO <= 1
                                                                    && row.DATAEMISSAO >= dataEmissaoInicio && row.DATAEMISSAO <= dataEmissaoFim
                                                                    && (idStatusTransmissao == -1 || row.IDSTATUSTRANSMISSAO == idStatusTransmissao));
                return preencherNotaScriptEmissorNFSe(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Pesquisa do emissor: notas de serviço emitidas no período, não canceladas para o
        /// relatório (RELCANCELADO até 1). numeroNotaInicio e numeroNotaFim limitam o número da
        /// nota quando maiores que zero (comparado como número: primeiro o tamanho do texto, depois
        /// o texto). Os demais filtros valem -1 para qualquer um: idStatusTransmissao;
        /// isNotaImpressa (1 impressa, 0 não impressa); respLogistica e entregaPropria comparados
        /// com os campos da transportadora da nota.
        /// </summary>
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByPesquisaEmissaoNumero(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int numeroNotaInicio, int numeroNotaFim,
                                                                                      int idStatusTransmissao, int isNotaImpressa, int respLogistica, int entregaPropria)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Base filters match the period search; each optional filter below is chained as
                // another Where only when its parameter asks for it, and all of them combine with
                // AND.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO <= 1
                                                                    && row.DATAEMISSAO >= dataEmissaoInicio && row.DATAEMISSAO <= dataEmissaoFim
                                                                    && (idStatusTransmissao == -1 || row.IDSTATUSTRANSMISSAO == idStatusTransmissao));
                if (numeroNotaInicio > 0)
                {
                    // NUMERONOTA is text, so a plain text comparison would put "95" after "100";
                    // comparing the length first gives numeric order for numbers stored without
                    // leading zeros. The string and its length are computed here, so the query
                    // only captures plain values. Example: numeroNotaInicio 95 keeps "100" (length
                    // 3 > 2) and "96" (same length, "96" >= "95"), and drops "9".
                    string numeroInicio = numeroNotaInicio.ToString();
                    int tamanhoInicio = numeroInicio.Length;
                    listaNota = listaNota.Where(row => row.NUMERONOTA.Length > tamanhoInicio
                                                    || (row.NUMERONOTA.Length == tamanhoInicio && row.NUMERONOTA.CompareTo(numeroInicio) >= 0));
                }
                if (numeroNotaFim > 0)
                {
                    // The upper limit mirrors the lower one. Example: numeroNotaFim 120 keeps "99"
                    // (length 2 < 3) and "120", and drops "121" and "1000".
                    string numeroFim = numeroNotaFim.ToString();
                    int tamanhoFim = numeroFim.Length;
                    listaNota = listaNota.Where(row => row.NUMERONOTA.Length < tamanhoFim
                                                    || (row.NUMERONOTA.Length == tamanhoFim && row.NUMERONOTA.CompareTo(numeroFim) <= 0));
                }
                if (isNotaImpressa != -1)
                {
                    // Any value other than -1 and 1 is read as not printed, and a note whose
                    // ISNOTAIMPRESSA is null also counts as not printed.
                    bool impressa = isNotaImpressa == 1;
                    listaNota = listaNota.Where(row => (row.ISNOTAIMPRESSA ?? false) == impressa);
                }
                if (respLogistica != -1)
                {
                    // The filter value is compared with the carrier's column through the note's
                    // TRANSPORTADORA navigation; a note with no carrier has no value to match, so
                    // it drops out whenever this or the next filter is on.
                    listaNota = listaNota.Where(row => row.TRANSPORTADORA.RESPLOGISTICA == respLogistica);
                }
                if (entregaPropria != -1)
                {
                    listaNota = listaNota.Where(row => row.TRANSPORTADORA.ENTREGAPROPRIA == entregaPropria);
                }
                return preencherNotaScriptEmissorNFSe(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
