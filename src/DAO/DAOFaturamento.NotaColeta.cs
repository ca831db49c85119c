/*
 * Builds the collection list for one departure day. A single query selects the day's notes that
 * have a carrier and are not cancelled, and copies note, company, carrier, client and movement
 * type data into SC_NotaColeta rows sorted by carrier name and note. A second pass then fills the
 * collection fields from each note's TMOVTEMPOS line. Those lines are fetched in one batch for all
 * listed notes and keyed by IDNOTA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA COLETA

        /// <summary>
        /// Notas não canceladas com transportadora e saída no dia de dataSaida (a hora não conta),
        /// com a coleta da linha de tempos que não é de reentrega (IDENTREGA 0 quando não há).
        /// RESPLOGISTICA diz se a transportadora é a logística própria. DESCSTATUSENTREGA vem da
        /// tabela de etapas MOVTEMPOSCONFIRMA; NOTA não tem DATAENTREGA.
        /// </summary>
        public List<SC_NotaColeta> getNotaColetaScriptByDataSaida(DateTime dataSaida)
        {
            try
            {
                // The day is a half-open range so DATASAIDA can be compared directly: a dataSaida
                // at 14:30 gives 00:00 of that day up to, but not including, 00:00 of the next, so
                // a note leaving at 23:59 is kept and one at midnight is not.
                DateTime inicioDia = dataSaida.Date;
                DateTime fimDia = inicioDia.AddDays(1);
                // Everything up to ToList runs as one database query, including the sort; the loop
                // below only edits these objects in place, so the caller gets them ordered by
                // carrier name and then IDNOTA.
                List<SC_NotaColeta> lista = ConexaoEntity.uNIPRODEntities.NOTA
                    .Where(row => row.IDTRA != null && row.DATASAIDA >= inicioDia && row.DATASAIDA < fimDia
                        && row.STATUSMOV.RELCANCELADO != 1)
                    .Select(row => new SC_NotaColeta
                    {
                        IDEMP = row.IDEMP,
                        IDNOTA = row.IDNOTA,
                        IDCLIENTE = row.IDCLIENTE,
                        SERIE = row.SERIE,
                        NUMERONOTA = row.NUMERONOTA,
                        CODFORMAFISCAL = row.CODFORMAFISCAL,
                        CODSTATUSMOV = row.CODSTATUSMOV,
                        DATACRIACAO = row.DATACRIACAO,
                        DATAEMISSAO = row.DATAEMISSAO,
                        DATASAIDA = row.DATASAIDA,
                        DATAENTREGAREAL = row.DATAENTREGAREAL,
                        DATAPREVENTREGA = row.DATAPREVENTREGA,
                        DATACANCELAMENTOMOV = row.DATACANCELAMENTO,
                        VALORBRUTO = row.VALORBRUTO,
                        VALORLIQUIDO = row.VALORLIQUIDO,
                        VALORFINANCEIRO = row.VALORFINANCEIRO,
                        VALORAFATURAR = row.VALORAFATURAR,
                        PESOBRUTO = row.PESOBRUTO,
                        PESOLIQUIDO = row.PESOLIQUIDO,
                        ORDEMCOMPRA = row.ORDEMCOMPRA,
                        PEDIDOFEITOPOR = row.PEDIDOFEITOPOR,
                        INFOENTREGA = row.INFOENTREGA,
                        CODUSUARIO = row.CODUSUARIO,
                        CODPBH = row.CODIGOPBH,
                        VOLUME = row.VOLUME,
                        IDNAT = row.IDNAT,
                        CODTIPOMOV = row.TIPOMOVIMENTO.CODTIPOMOV,
                        IDTRA = row.IDTRA,
                        IDCARRO = row.IDCARRO,
                        IDVEN = row.IDVEN,
                        IDCONDPAG = row.IDCONDPAG,
                        IDTIPOPRAZO = row.CLIENTE.IDTIPOPRAZO,
                        ISFRETEFOB = row.ISFRETEFOB,
                        ISIMPRESSA = row.ISNOTAIMPRESSA,
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        NOMETRANSPORTADORA = row.TRANSPORTADORA.NOME,
                        RESPLOGISTICA = row.TRANSPORTADORA.RESPLOGISTICA == 1,
                        NOMEFANTCLIENTE = row.CLIENTE.NOMEFANTASIA,
                        CNPJCPF = row.CLIENTE.CNPJCPF,
                        ISBOLETO = row.TIPOMOVIMENTO.GERABOLETO
                    })
                    .OrderBy(row => row.NOMETRANSPORTADORA).ThenBy(row => row.IDNOTA)
                    .ToList();

                // The time lines are fetched once for all note ids in the list; notes without a
                // dictionary entry are skipped below and keep the collection fields as the
                // projection left them.
                Dictionary<int, TMOVTEMPOS> tempos = getMovTemposNaoReentregaByListaIdNota(lista.Select(row => row.IDNOTA).ToList());
                foreach (SC_NotaColeta sC_NotaColeta in lista.Where(row => tempos.ContainsKey(row.IDNOTA)))
                {
                    TMOVTEMPOS movTempos = tempos[sC_NotaColeta.IDNOTA];
                    sC_NotaColeta.CODIGOCOLETA = movTempos.NumColeta;
                    sC_NotaColeta.NOMECOLETOR = movTempos.Coletor;
                    sC_NotaColeta.IDSTATUSENTREGA = movTempos.CONFIRMAENTREGA;
                    sC_NotaColeta.IDENTREGA = movTempos.IDTEMPOS;
                    // The step description depends on both the confirmation code and the payment
                    // form of the time line; when no step matches, the null-conditional leaves
                    // DESCSTATUSENTREGA null instead of throwing.
                    sC_NotaColeta.DESCSTATUSENTREGA = getMovTemposConfirmaByConfirmaFormaPG(movTempos.CONFIRMAENTREGA, movTempos.FORMAPG)?.DESCRICAO;
                    sC_NotaColeta.DATAINICIOCOLETA = movTempos.DATAINICIOCOLETA;
                    sC_NotaColeta.DATAFIMCOLETA = movTempos.DATATERMINOCOLETA;
                }
                return lista;
            }
            catch (Exception ex)
            {
                // Any failure in the query or the fill loop goes to Excecao.lancarExcecao, and
                // whatever it returns is what the caller sees thrown.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
