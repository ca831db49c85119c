/*
 * Reads delivery-slip (romaneio) data for notes in two forms: a full record with delivery address
 * for one note, and alert lists for notes that need attention, namely cancelled notes whose slip
 * was already printed and notes with unconfirmed returns. Both paths start from juntarNotaScript,
 * whose rows expose NOTA, ENDERECOENTREGA and MOVTEMPOS, and project the wanted fields in a single
 * SQL query. For alerts, a background method narrows the NOTA query and passes it, together with
 * its own context, to preencherNotaScriptRomaneioAlerta. That method runs the query, maps the
 * loaded rows in memory and then looks up the stage description for each alert one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SCRIPT ROMANEIO

        /// <summary>
        /// Romaneio da nota, com o endereço de entrega; nulo quando a nota não existe.
        /// QUANTIDADEENTREGAS é o número de linhas de tempos da nota (a entrega e as reentregas).
        /// CHAVEACESSO_CODIGOBARRA é a chave de acesso; a imagem do QR code não vem do banco e fica
        /// nula.
        /// </summary>
        public SC_NotaRomaneio getNotaScriptRomaneioByIdNota(int idNota)
        {
            try
            {
                // The note filter and the TMOVTEMPOS count both come from this one context, so
                // LINQ to Entities can fold them into a single SQL statement; using two contexts
                // in one query throws.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // FirstOrDefault gives null when no note has this IDNOTA. There is no ordering, so
                // if the join yields several rows for one note, which row is kept is not fixed.
                return (from row in juntarNotaScript(contexto.NOTA.Where(nota => nota.IDNOTA == idNota), contexto)
                        select new SC_NotaRomaneio()
                        {
                            // A correlated count that runs inside the same SQL. For example, a
                            // note with one delivery and two redeliveries in TMOVTEMPOS gives 3,
                            // and a note with no timing rows gives 0, not null.
                            QUANTIDADEENTREGAS = contexto.TMOVTEMPOS.Count(tempos => tempos.IDMOV == row.NOTA.IDNOTA),
                            CHAVEACESSO_CODIGOBARRA = row.NOTA.CHAVEACESSO,
                            NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                            NOMEFANTASIACLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                            NOMEEMPRESA = row.NOTA.EMPRESA.NOME,

                            UFENTREGA = row.ENDERECOENTREGA.UF,
                            CIDADEENTREGA = row.ENDERECOENTREGA.CIDADE.NOME,
                            BAIRROENTREGA = row.ENDERECOENTREGA.BAIRRO.NOME,
                            RUAENTREGA = row.ENDERECOENTREGA.RUA,
                            NUMEROENTREGA = row.ENDERECOENTREGA.NUMERO,
                            CEPENTREGA = row.ENDERECOENTREGA.CEP,
                            TELEFONE1ENTREGA = row.ENDERECOENTREGA.TELEFONE1,
                            COMPLEMENTOENTREGA = row.ENDERECOENTREGA.COMPLEMENTO,

                            IDEMP = row.NOTA.IDEMP,
                            IDNOTA = row.NOTA.IDNOTA,
                            IDCLIENTE = row.NOTA.IDCLIENTE,
                            IDCARRO = row.NOTA.IDCARRO,
                            IDTRA = row.NOTA.IDTRA,
                            IDVEN = row.NOTA.IDVEN,
                            VOLUME = row.NOTA.VOLUME,
                            NUMERONOTA = row.NOTA.NUMERONOTA,
                            INFOENTREGA = row.NOTA.INFOENTREGA,
                            CODUSUARIO = row.NOTA.CODUSUARIO,
                            DATASAIDA = row.NOTA.DATASAIDA,
                            DATAEMISSAO = row.NOTA.DATAEMISSAO,
                            DATACRIACAO = row.NOTA.DATACRIACAO,
                            DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                            VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                            VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                            PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                            ISROMANEIOIMPRESSO = row.NOTA.ISROMANEIOIMPRESSO,
                            CHAVEACESSO = row.NOTA.CHAVEACESSO,
                            NOMETIPOMOVIMENTO = row.NOTA.TIPOMOVIMENTO.NOME,
                            NOMETRANSP = row.NOTA.TRANSPORTADORA.NOME,
                            NOMEFANTTRANSP = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                            NOMEVENDEDOR = row.NOTA.VENDEDOR.NOME
                        }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Every error, including a query that cannot be translated, leaves through
                // lancarExcecao, so a null result only ever means the note was not found.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - SCRIPT ROMANEIO ALERTA

        /// <summary>
        /// Alertas do romaneio com o tipo dado. IDDEV é a devolução da nota ainda não confirmada
        /// (a de menor IDDEV), nula quando não há. DESCSIMPLESCONFIRMAENTREGA e SEQUENCIA vêm da
        /// tabela de etapas MOVTEMPOSCONFIRMA.
        /// </summary>
        private List<SC_NotaRomaneioAlerta> preencherNotaScriptRomaneioAlerta(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto, SC_NotaRomaneioAlerta.ENUMTIPOALERTA tipoAlerta)
        {
            try
            {
                // The anonymous projection lets the whole select, including the ZZDevolvidas
                // subquery, become one SQL statement that ToList runs once. IDMOVTEMPOS is cast to
                // int? so SQL may return null for it, and the mapping below turns that null into
                // 0. Min over an int? projection yields null on an empty set instead of throwing:
                // unconfirmed returns 12 and 15 give IDDEV 12, and no unconfirmed return gives
                // null.
                var lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                             select new
                             {
                                 NOMEFANTASIACLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                                 IDEMP = row.NOTA.IDEMP,
                                 IDNOTA = row.NOTA.IDNOTA,
                                 IDCLIENTE = row.NOTA.IDCLIENTE,
                                 IDCARRO = row.NOTA.IDCARRO,
                                 IDTRA = row.NOTA.IDTRA,
                                 VOLUME = row.NOTA.VOLUME,
                                 NUMERONOTA = row.NOTA.NUMERONOTA,
                                 INFOENTREGA = row.NOTA.INFOENTREGA,
                                 DATASAIDA = row.NOTA.DATASAIDA,
                                 DATAEMISSAO = row.NOTA.DATAEMISSAO,
                                 DATACRIACAO = row.NOTA.DATACRIACAO,
                                 DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                                 VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                                 VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                                 PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                                 ISROMANEIOIMPRESSO = row.NOTA.ISROMANEIOIMPRESSO,
                                 IDMOVTEMPOS = (int?)row.MOVTEMPOS.IDTEMPOS,
                                 CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                                 FORMAPG = row.MOVTEMPOS.FORMAPG,
                                 NOMEFANTTRANSP = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                                 IDDEV = contexto.ZZDevolvidas.Where(dev => dev.IDMOV == row.NOTA.IDNOTA && dev.CONFIRMADO != 1).Min(dev => (int?)dev.IDDEV)
                             }).ToList();

                // This mapping runs in memory over the loaded rows. Every alert gets the
                // tipoAlerta passed in, and a missing IDMOVTEMPOS becomes 0 through
                // GetValueOrDefault.
                List<SC_NotaRomaneioAlerta> listaAlerta = lista.Select(row => new SC_NotaRomaneioAlerta()
                {
                    NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                    IDEMP = row.IDEMP,
                    IDNOTA = row.IDNOTA,
                    IDCLIENTE = row.IDCLIENTE,
                    IDCARRO = row.IDCARRO,
                    IDTRA = row.IDTRA,
                    VOLUME = row.VOLUME,
                    NUMERONOTA = row.NUMERONOTA,
                    INFOENTREGA = row.INFOENTREGA,
                    DATASAIDA = row.DATASAIDA,
                    DATAEMISSAO = row.DATAEMISSAO,
                    DATACRIACAO = row.DATACRIACAO,
                    DATAENTREGAREAL = row.DATAENTREGAREAL,
                    VALORFINANCEIRO = row.VALORFINANCEIRO,
                    VALORLIQUIDO = row.VALORLIQUIDO,
                    PESOLIQUIDO = row.PESOLIQUIDO,
                    ISROMANEIOIMPRESSO = row.ISROMANEIOIMPRESSO,
                    IDMOVTEMPOS = row.IDMOVTEMPOS.GetValueOrDefault(),
                    CONFIRMAENTREGA = row.CONFIRMAENTREGA,
                    FORMAPG = row.FORMAPG,
                    NOMEFANTTRANSP = row.NOMEFANTTRANSP,
                    TIPOALERTA = tipoAlerta,
                    IDDEV = row.IDDEV
                }).ToList();
                // There is one lookup per alert after the list is built, so n alerts cost n calls
                // to getMovTemposConfirmaByConfirmaFormaPG. The pair CONFIRMAENTREGA and FORMAPG
                // selects the stage.
                foreach (SC_NotaRomaneioAlerta nota in listaAlerta)
                {
                    BD_MovTemposConfirma etapa = getMovTemposConfirmaByConfirmaFormaPG(nota.CONFIRMAENTREGA, nota.FORMAPG);
                    // The null-conditional operator leaves both DESCSIMPLESCONFIRMAENTREGA and
                    // SEQUENCIA null when no stage matches the pair, instead of throwing.
                    nota.DESCSIMPLESCONFIRMAENTREGA = etapa?.DESCRICAOSIMPLES;
                    nota.SEQUENCIA = etapa?.SEQUENCIA;
                }
                return listaAlerta;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas canceladas (status com RELCANCELADO 2 ou mais) cujo romaneio já foi impresso e cuja
        /// expedição não foi finalizada. Contexto próprio (chamada em segundo plano).
        /// </summary>
        public List<SC_NotaRomaneioAlerta> getNotaScriptRomaneioAlertaByCanceladasBackground()
        {
            try
            {
                // This method uses a fresh instance from criarInstanciaUNIPRODEntities rather than
                // the shared property. The filter below and the join inside
                // preencherNotaScriptRomaneioAlerta must use this same instance, which is why it
                // is passed along with the query.
                UNIPRODEntities contexto = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // Here a note counts as cancelled when RELCANCELADO is 2 or more, while the
                // pending-pickup filter treats only 0 as not cancelled. The flag test is written
                // as != true, so in C# terms a null expedition flag also counts as not finalized.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO >= 2
                                                                    && row.ISROMANEIOIMPRESSO == true && row.ISFINALIZADOEXPEDICAO != true);
                // The query is still unexecuted at this point; it runs inside
                // preencherNotaScriptRomaneioAlerta.
                return preencherNotaScriptRomaneioAlerta(listaNota, contexto, SC_NotaRomaneioAlerta.ENUMTIPOALERTA.Cancelada);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas com devolução ainda não confirmada (ZZDevolvidas com CONFIRMADO diferente de 1).
        /// Contexto próprio (chamada em segundo plano).
        /// </summary>
        public List<SC_NotaRomaneioAlerta> getNotaScriptRomaneioAlertaByDevolucoesBackground()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // The Any uses the same condition as the IDDEV subquery in
                // preencherNotaScriptRomaneioAlerta, so every alert from this list carries a
                // non-null IDDEV. Because it is an Any, each note passes the filter once however
                // many unconfirmed returns it has.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => contexto.ZZDevolvidas.Any(dev => dev.IDMOV == row.IDNOTA && dev.CONFIRMADO != 1));
                return preencherNotaScriptRomaneioAlerta(listaNota, contexto, SC_NotaRomaneioAlerta.ENUMTIPOALERTA.Devolvida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
