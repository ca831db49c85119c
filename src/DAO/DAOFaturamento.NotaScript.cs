/*
 * Builds the note lists used by scripts and reports, one public method per selection rule. Each
 * public method takes an entity context, filters NOTA with a Where that stays an IQueryable, and
 * passes both to a fill method. The fill method adds the addresses and the current time row
 * through juntarNotaScript and projects everything into SC_Nota or SC_NotaGerarCTRC in a single
 * query. The delivery status text is then added in memory, row by row. The filter, the join and
 * every subquery must use the same context, because together they are translated into one SQL
 * statement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SCRIPT (junção comum)

        /// <summary>
        /// Linha da nota com os endereços do cliente e a linha de tempos atual, base dos scripts de
        /// nota. ENDERECOENTREGA é o endereço de entrega (tipo 3) quando o cliente tem entrega
        /// diferente e ele existe; senão é o principal (tipo 1). MOVTEMPOS é a linha de TMOVTEMPOS
        /// mais recente da nota que não é de reentrega.
        /// </summary>
        private class NotaScriptJuncao
        {
            /// <summary>
            /// The selected note itself; never null, since each result row comes from one row of
            /// the note query.
            /// </summary>
            public NOTA NOTA { get; set; }
            /// <summary>
            /// Null when the client has no type 1 address, because the left join then finds no row.
            /// </summary>
            public ENDERECO ENDERECOPRI { get; set; }
            /// <summary>
            /// Null only when neither a type 3 nor a type 1 address was found for the client.
            /// </summary>
            public ENDERECO ENDERECOENTREGA { get; set; }
            /// <summary>
            /// Null when the note has no TMOVTEMPOS row, or only reentrega rows; the projections
            /// then get null IDMOVTEMPOS, CONFIRMAENTREGA, FORMAPG and NUMCOLETA.
            /// </summary>
            public TMOVTEMPOS MOVTEMPOS { get; set; }
        }

        /// <summary>
        /// Junta às notas o endereço principal, o de entrega e a linha de tempos atual. Cada um é
        /// achado pelo seu id (menor endereço do tipo, maior IDTEMPOS) e ligado por left join, que o
        /// SQLite aceita (um FirstOrDefault na projeção vira APPLY, que ele não aceita). O contexto
        /// tem de ser o mesmo da consulta de notas.
        /// </summary>
        private IQueryable<NotaScriptJuncao> juntarNotaScript(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            // The (int?) casts make Min and Max return null on an empty set instead of failing, so
            // a missing address or time row gives a null id and not an error. Example: type 1
            // addresses 7 and 4 give idEnderecoPri 4. With ISENDENTREGADIFERENTE 1 and type 3
            // addresses 12 and 9, the delivery id is 9; with no type 3 address, ?? falls back to
            // 4. Time rows 5, 8 and 11, where 11 is a reentrega, give idMovTempos 8. Each id
            // points to at most one row, so DefaultIfEmpty keeps exactly one output row per note.
            return from nota in listaNotaEntity
                   let idEnderecoPri = contexto.ENDERECOes.Where(end => end.IDCLIENTE == nota.IDCLIENTE && end.IDENDTIPO == 1).Min(end => (int?)end.IDENDERECO)
                   let idEnderecoEntrega = (nota.CLIENTE.ISENDENTREGADIFERENTE == 1
                                              ? contexto.ENDERECOes.Where(end => end.IDCLIENTE == nota.IDCLIENTE && end.IDENDTIPO == 3).Min(end => (int?)end.IDENDERECO)
                                              : (int?)null) ?? idEnderecoPri
                   let idMovTempos = contexto.TMOVTEMPOS.Where(tempos => tempos.IDMOV == nota.IDNOTA && tempos.CONFIRMAENTREGA != CONFIRMAENTREGA_REENTREGA).Max(tempos => (int?)tempos.IDTEMPOS)
                   join endPri in contexto.ENDERECOes on idEnderecoPri equals (int?)endPri.IDENDERECO into listaEndPri
                   from endPri in listaEndPri.DefaultIfEmpty()
                   join endEntrega in contexto.ENDERECOes on idEnderecoEntrega equals (int?)endEntrega.IDENDERECO into listaEndEntrega
                   from endEntrega in listaEndEntrega.DefaultIfEmpty()
                   join movTempos in contexto.TMOVTEMPOS on idMovTempos equals (int?)movTempos.IDTEMPOS into listaMovTempos
                   from movTempos in listaMovTempos.DefaultIfEmpty()
                   select new NotaScriptJuncao
                   {
                       // Only entities are carried here; the column picking happens in the
                       // callers' projections, so both fill methods share the same join logic.
                       NOTA = nota,
                       ENDERECOPRI = endPri,
                       ENDERECOENTREGA = endEntrega,
                       MOVTEMPOS = movTempos
                   };
        }

        #endregion

        #region NOTA - SCRIPT

        /// <summary>
        /// Projeta as notas em SC_Nota numa só consulta; DESCSTATUSENTREGA vem depois da tabela de
        /// etapas MOVTEMPOSCONFIRMA. DATAENTREGA e IDTIPOPRAZO (sem coluna em NOTA) ficam nulos.
        /// </summary>
        private List<SC_Nota> preencherNotaScript(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            // The query runs inside ToList, so database and translation errors surface inside this
            // try and not in the caller's Where.
            try
            {
                // Fields reached through a null address or time row come out as null, because the
                // projection runs in SQL and not as C# member access. The (int?) cast on IDTEMPOS
                // is what lets a missing time row materialize as null.
                List<SC_Nota> lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                        select new SC_Nota()
                        {
                            //Dados de outras tabelas
                            NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                            NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                            NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                            ISCLIENTEREPOSICAO = row.NOTA.CLIENTE.ISREPOSICAOESTOQUE,
                            CNPJCPF = row.NOTA.CLIENTE.CNPJCPF,
                            INSCRMUNICIPAL = row.NOTA.CLIENTE.INSCRMUNICIPAL,
                            INSCRESTADUAL = row.NOTA.CLIENTE.INSCRESTADUAL,
                            IDARQUIVOCLIENTE = row.NOTA.CLIENTE.IDARQUIVO,
                            ISENDENTREGADIFERENTE = row.NOTA.CLIENTE.ISENDENTREGADIFERENTE == null ? (bool?)null : row.NOTA.CLIENTE.ISENDENTREGADIFERENTE == 1,
                            RUAPRI = row.ENDERECOPRI.RUA,
                            NUMEROPRI = row.ENDERECOPRI.NUMERO,
                            COMPLEMENTOPRI = row.ENDERECOPRI.COMPLEMENTO,
                            NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                            IDCIDADE = row.ENDERECOPRI.IDCIDADE,
                            NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                            UF = row.ENDERECOPRI.UF,
                            CEPPRI = row.ENDERECOPRI.CEP,
                            TELEFONE1PRI = row.ENDERECOPRI.TELEFONE1,
                            EMAILPRI = row.ENDERECOPRI.EMAIL,
                            RUAENTREGA = row.ENDERECOENTREGA.RUA,
                            NUMEROENTREGA = row.ENDERECOENTREGA.NUMERO,
                            COMPLEMENTOENTREGA = row.ENDERECOENTREGA.COMPLEMENTO,
                            NOMEBAIRROENTREGA = row.ENDERECOENTREGA.BAIRRO.NOME,
                            NOMECIDADEENTREGA = row.ENDERECOENTREGA.CIDADE.NOME,
                            UFENTREGA = row.ENDERECOENTREGA.UF,
                            CEPENTREGA = row.ENDERECOENTREGA.CEP,
                            NOMEVENDEDOR = row.NOTA.VENDEDOR.NOME,
                            NOMETRANSPORTADORA = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                            IDMOVTEMPOS = (int?)row.MOVTEMPOS.IDTEMPOS,
                            CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                            FORMAPG = row.MOVTEMPOS.FORMAPG,
                            NUMCOLETA = row.MOVTEMPOS.NumColeta,
                            CODTIPOMOV = row.NOTA.TIPOMOVIMENTO.CODTIPOMOV,
                            NOMETIPOMOV = row.NOTA.TIPOMOVIMENTO.NOME,
                            DESCCONDPAGAMENTO = row.NOTA.CONDPAGAMENTO.DESCRICAO,

                            //Dados da tabela NOTA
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
                            VOLUME = row.NOTA.VOLUME,
                            IDNAT = row.NOTA.IDNAT,
                            IDTRA = row.NOTA.IDTRA,
                            IDCARRO = row.NOTA.IDCARRO,
                            IDVEN = row.NOTA.IDVEN,
                            IDCONDPAG = row.NOTA.IDCONDPAG,
                            IDTIPOMOV = row.NOTA.IDTIPOMOV,
                            ISFRETEFOB = row.NOTA.ISFRETEFOB,
                            ISIMPRESSA = row.NOTA.ISNOTAIMPRESSA,
                            TEMINCENTIVOICMS = row.NOTA.TEMINCENTIVOICMS,
                            TEMINCENTIVOIPI = row.NOTA.TEMINCENTIVOIPI,
                            TEMINCENTIVOPIS = row.NOTA.TEMINCENTIVOPIS,
                            TEMINCENTIVOCOFINS = row.NOTA.TEMINCENTIVOCOFINS,
                            TEXTOSUFRAMA = row.NOTA.TEXTOSUFRAMA
                        }).ToList();
                // Runs after ToList, so the lookup happens in memory once per returned row and is
                // not part of the SQL. When the lookup finds no step for the CONFIRMAENTREGA and
                // FORMAPG pair, the ?. leaves DESCSTATUSENTREGA null.
                lista.ForEach(row => row.DESCSTATUSENTREGA = getMovTemposConfirmaByConfirmaFormaPG(row.CONFIRMAENTREGA, row.FORMAPG)?.DESCRICAO);
                // An empty list is returned when no note passes the filter; null is never
                // returned.
                return lista;
            }
            catch (Exception ex)
            {
                // The exception built by Excecao.lancarExcecao is thrown, so callers see that
                // exception and not the raw one.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Every note of the client, whatever its movement or transmission status; an empty list
        /// when the client has none.
        /// </summary>
        public List<SC_Nota> getNotaScriptByIdCliente(int idCliente)
        {
            // Errors from preencherNotaScript have already passed through Excecao.lancarExcecao
            // once, and they pass through it again here.
            try
            {
                // The same context object is used for the filter and passed on, so
                // juntarNotaScript's subqueries compose with this Where into one query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Nothing is read here; the Where only builds the query that preencherNotaScript
                // executes.
                return preencherNotaScript(contexto.NOTA.Where(row => row.IDCLIENTE == idCliente), contexto);
            }
            catch (Exception ex)
            {
                // Also reached when the context itself cannot be obtained, before any query is
                // built.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns a list rather than a single object, so callers must handle an empty list when no
        /// note has this id.
        /// </summary>
        public List<SC_Nota> getNotaScriptByIdNota(int idNota)
        {
            try
            {
                // Same context for the filter and the join, as in the other script methods.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The id is captured as a query parameter and compared with IDNOTA in SQL.
                return preencherNotaScript(contexto.NOTA.Where(row => row.IDNOTA == idNota), contexto);
            }
            catch (Exception ex)
            {
                // Same exception handling as the other public script methods.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Simples faturamento pendente: notas válidas com valor ainda a faturar (VALORAFATURAR
        /// maior que zero), isto é, com remessa por fazer.
        /// </summary>
        public List<SC_Nota> getNotaScriptBySimplesFatPendente()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // RELCANCELADO 0 on the note's STATUSMOV is the test for a valid note used
                // throughout this file. A null VALORAFATURAR fails the > 0 comparison, so such
                // notes are left out.
                return preencherNotaScript(contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.VALORAFATURAR > 0), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Devolução pendente: notas com devolução (ZZDevolvidas) ainda não confirmada (CONFIRMADO
        /// diferente de 1).
        /// </summary>
        public List<SC_Nota> getNotaScriptByDevolucaoPendente()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The subquery on ZZDevolvidas must come from this same context, since it is
                // translated inside the note query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note with several returns appears once if any one of them passes the test,
                // because Any is an EXISTS and does not multiply rows.
                return preencherNotaScript(contexto.NOTA.Where(row => contexto.ZZDevolvidas.Any(dev => dev.IDMOV == row.IDNOTA && dev.CONFIRMADO != 1)), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Devolução a finalizar: notas com devolução já confirmada (CONFIRMADO 1) que ainda não
        /// estão com o status de devolvida ("D").
        /// </summary>
        public List<SC_Nota> getNotaScriptByDevolucaoFinalizar()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // Same context for the ZZDevolvidas subquery and the note query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The status test and the EXISTS are combined with AND, so a note already at "D"
                // is left out even when it has a confirmed return.
                return preencherNotaScript(contexto.NOTA.Where(row => row.CODSTATUSMOV != "D" && contexto.ZZDevolvidas.Any(dev => dev.IDMOV == row.IDNOTA && dev.CONFIRMADO == 1)), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Confirmação de entrega pendente: notas válidas, que não são de serviço, que já saíram
        /// (DATASAIDA) e ainda não têm data de entrega real.
        /// </summary>
        public List<SC_Nota> getNotaScriptByConfirmacaoEntregaPendente()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // ISNOTASERVICO == false leaves out both service notes and types where the flag is
                // null. DATASAIDA set and DATAENTREGAREAL empty means the note has left but is not
                // yet confirmed as delivered.
                return preencherNotaScript(contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.TIPOMOVIMENTO.ISNOTASERVICO == false
                                                                    && row.DATASAIDA != null && row.DATAENTREGAREAL == null), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Cliente vem buscar: notas válidas ainda não entregues cuja transportadora é o próprio
        /// cliente (RESPLOGISTICA preenchido e ENTREGAPROPRIA 0).
        /// </summary>
        public List<SC_Nota> getNotaScriptByClienteVemBuscar()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // ENTREGAPROPRIA must be exactly 0, so a carrier with null ENTREGAPROPRIA does not
                // count as the client picking up. A note with no carrier fails the RESPLOGISTICA
                // test.
                return preencherNotaScript(contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.DATAENTREGAREAL == null
                                                                    && row.TRANSPORTADORA.RESPLOGISTICA != null && row.TRANSPORTADORA.ENTREGAPROPRIA == 0), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Coleta da transportadora pendente, a mesma regra de scalarNotaCountByColetaPendente sem
        /// data nem empresa: nota válida, que não é balcão, com transportadora que não faz entrega
        /// própria e sem código de coleta em nenhuma linha de TMOVTEMPOS da nota.
        /// </summary>
        public List<SC_Nota> getNotaScriptByColetaTransportadoraPendente()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The TMOVTEMPOS subquery below must come from this context.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // ISBALCAO != true lets both false and null pass. The explicit null check keeps
                // carriers with null ENTREGAPROPRIA. The NOT EXISTS looks at every time row of the
                // note, including reentrega rows, and treats a null and an empty NumColeta the
                // same, so one non-empty code anywhere removes the note.
                return preencherNotaScript(contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.ISBALCAO != true && row.IDTRA != null
                                                                    && (row.TRANSPORTADORA.ENTREGAPROPRIA == null || row.TRANSPORTADORA.ENTREGAPROPRIA != 1)
                                                                    && !contexto.TMOVTEMPOS.Any(tempos => tempos.IDMOV == row.IDNOTA && tempos.NumColeta != null && tempos.NumColeta != "")), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// PBH com boleto pendente: notas de serviço válidas já transmitidas, de tipo que gera
        /// boleto, cuja duplicata ainda não foi gerada (ISDPGERADA não verdadeiro).
        /// </summary>
        public List<SC_Nota> getNotaScriptByPBHBoletoPendente()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note with no NOTASTATUSTRANSMISSAO row fails the ISTRANSMITIDO == true test
                // and is left out. ISDPGERADA != true keeps both false and null.
                return preencherNotaScript(contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO == 0
                                                                    && row.NOTASTATUSTRANSMISSAO.ISTRANSMITIDO == true
                                                                    && row.TIPOMOVIMENTO.GERABOLETO == true && row.ISDPGERADA != true), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// PBH não transmitida: notas de serviço válidas sem status de transmissão ou com status
        /// que não é de transmitida.
        /// </summary>
        public List<SC_Nota> getNotaScriptByPBHNaoTransmitida()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The null check on the navigation is what brings in service notes that have no
                // transmission status row at all.
                return preencherNotaScript(contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO == 0
                                                                    && (row.NOTASTATUSTRANSMISSAO == null || row.NOTASTATUSTRANSMISSAO.ISTRANSMITIDO == false)), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// PBH pendente de substituição: notas de serviço canceladas no sistema (RELCANCELADO
        /// diferente de 0) que continuam transmitidas e não canceladas na prefeitura.
        /// </summary>
        public List<SC_Nota> getNotaScriptByPBHPendenteSubstituicao()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both transmission tests need a NOTASTATUSTRANSMISSAO row, so cancelled notes
                // that were never transmitted are left out.
                return preencherNotaScript(contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO != 0
                                                                    && row.NOTASTATUSTRANSMISSAO.ISTRANSMITIDO == true && row.NOTASTATUSTRANSMISSAO.ISCANCELADO == false), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de serviço válidas.
        /// </summary>
        public List<SC_Nota> getNotaScriptByServicos()
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No date or status limit, so every valid service note is read and projected at
                // once.
                return preencherNotaScript(contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true && row.STATUSMOV.RELCANCELADO == 0), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de serviço emitidas no período (limites inclusivos, com a hora) no status de
        /// transmissão dado; idStatusTransmissao -1 traz qualquer status.
        /// </summary>
        public List<SC_Nota> getNotaScriptByServicosPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao)
        {
            // Any failure while building or running the query is handled by the catch below.
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // There is no RELCANCELADO condition here, so notes in any movement status are
                // returned. The idStatusTransmissao == -1 test goes into the SQL as a parameter
                // comparison. Example: -1 makes the OR true for every row, while 2 keeps only rows
                // with IDSTATUSTRANSMISSAO 2. Because the times are compared too, an end date at
                // midnight leaves out notes issued later that day.
                return preencherNotaScript(contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == true
                                                                    && row.DATAEMISSAO >= dataEmissaoInicio && row.DATAEMISSAO <= dataEmissaoFim
                                                                    && (idStatusTransmissao == -1 || row.IDSTATUSTRANSMISSAO == idStatusTransmissao)), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns every note whose access key equals the given string exactly; an empty list when
        /// none does.
        /// </summary>
        public List<SC_Nota> getNotaScriptByChaveAcesso(string chaveAcesso)
        {
            try
            {
                // The filter below is built on this context's NOTA set.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The key is captured as a query parameter and compared in SQL.
                return preencherNotaScript(contexto.NOTA.Where(row => row.CHAVEACESSO == chaveAcesso), contexto);
            }
            catch (Exception ex)
            {
                // Same exception handling as the other public script methods.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - SCRIPT GERAR CTRC

        /// <summary>
        /// Como preencherNotaScript, com o valor do frete por CTRC da empresa da nota.
        /// </summary>
        private List<SC_NotaGerarCTRC> preencherNotaScriptGerarCTRC(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            // Errors from the deferred query surface in ToList inside this try.
            try
            {
                // Uses the same join as preencherNotaScript, so addresses and the time row are
                // chosen by the same rules. The two projections list the same fields, apart from
                // VALORFRETECTRC, so a field added to one usually needs adding to the other.
                List<SC_NotaGerarCTRC> lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                        select new SC_NotaGerarCTRC()
                        {
                            // The note's company supplies both the name and the CTRC freight
                            // value, read through the same navigation in the same query.
                            NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                            VALORFRETECTRC = row.NOTA.EMPRESA.VALORFRETECTRC,

                            NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                            NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                            ISCLIENTEREPOSICAO = row.NOTA.CLIENTE.ISREPOSICAOESTOQUE,
                            CNPJCPF = row.NOTA.CLIENTE.CNPJCPF,
                            INSCRMUNICIPAL = row.NOTA.CLIENTE.INSCRMUNICIPAL,
                            INSCRESTADUAL = row.NOTA.CLIENTE.INSCRESTADUAL,
                            IDARQUIVOCLIENTE = row.NOTA.CLIENTE.IDARQUIVO,
                            ISENDENTREGADIFERENTE = row.NOTA.CLIENTE.ISENDENTREGADIFERENTE == null ? (bool?)null : row.NOTA.CLIENTE.ISENDENTREGADIFERENTE == 1,
                            RUAPRI = row.ENDERECOPRI.RUA,
                            NUMEROPRI = row.ENDERECOPRI.NUMERO,
                            COMPLEMENTOPRI = row.ENDERECOPRI.COMPLEMENTO,
                            NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                            IDCIDADE = row.ENDERECOPRI.IDCIDADE,
                            NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                            UF = row.ENDERECOPRI.UF,
                            CEPPRI = row.ENDERECOPRI.CEP,
                            TELEFONE1PRI = row.ENDERECOPRI.TELEFONE1,
                            EMAILPRI = row.ENDERECOPRI.EMAIL,
                            RUAENTREGA = row.ENDERECOENTREGA.RUA,
                            NUMEROENTREGA = row.ENDERECOENTREGA.NUMERO,
                            COMPLEMENTOENTREGA = row.ENDERECOENTREGA.COMPLEMENTO,
                            NOMEBAIRROENTREGA = row.ENDERECOENTREGA.BAIRRO.NOME,
                            NOMECIDADEENTREGA = row.ENDERECOENTREGA.CIDADE.NOME,
                            UFENTREGA = row.ENDERECOENTREGA.UF,
                            CEPENTREGA = row.ENDERECOENTREGA.CEP,

                            NOMEVENDEDOR = row.NOTA.VENDEDOR.NOME,
                            NOMETRANSPORTADORA = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                            IDMOVTEMPOS = (int?)row.MOVTEMPOS.IDTEMPOS,
                            CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                            FORMAPG = row.MOVTEMPOS.FORMAPG,
                            NUMCOLETA = row.MOVTEMPOS.NumColeta,
                            CODTIPOMOV = row.NOTA.TIPOMOVIMENTO.CODTIPOMOV,
                            NOMETIPOMOV = row.NOTA.TIPOMOVIMENTO.NOME,
                            DESCCONDPAGAMENTO = row.NOTA.CONDPAGAMENTO.DESCRICAO,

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
                            VOLUME = row.NOTA.VOLUME,
                            IDNAT = row.NOTA.IDNAT,
                            IDTRA = row.NOTA.IDTRA,
                            IDCARRO = row.NOTA.IDCARRO,
                            IDVEN = row.NOTA.IDVEN,
                            IDCONDPAG = row.NOTA.IDCONDPAG,
                            IDTIPOMOV = row.NOTA.IDTIPOMOV,
                            ISFRETEFOB = row.NOTA.ISFRETEFOB,
                            ISIMPRESSA = row.NOTA.ISNOTAIMPRESSA,
                            TEMINCENTIVOICMS = row.NOTA.TEMINCENTIVOICMS,
                            TEMINCENTIVOIPI = row.NOTA.TEMINCENTIVOIPI,
                            TEMINCENTIVOPIS = row.NOTA.TEMINCENTIVOPIS,
                            TEMINCENTIVOCOFINS = row.NOTA.TEMINCENTIVOCOFINS,
                            TEXTOSUFRAMA = row.NOTA.TEXTOSUFRAMA
                        }).ToList();
                // Runs in memory after ToList, once per row; a missing step leaves
                // DESCSTATUSENTREGA null.
                lista.ForEach(row => row.DESCSTATUSENTREGA = getMovTemposConfirmaByConfirmaFormaPG(row.CONFIRMAENTREGA, row.FORMAPG)?.DESCRICAO);
                return lista;
            }
            catch (Exception ex)
            {
                // The exception built by Excecao.lancarExcecao is thrown in place of the original.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas a gerar CTRC: saída no período (limites inclusivos, com a hora), a mesma regra de
        /// getNotaByNaoTemCTRCEmitido (válida, entrega própria, não é serviço, sem CTRC emitido).
        /// O contexto é o da consulta de notas, para o Background usar o seu.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaByNaoTemCTRCEmitidoPeriodoSaida(UNIPRODEntities contexto, DateTime dataSaidaInicio, DateTime dataSaidaFim)
        {
            // Both period limits are compared with the full time. ENTREGAPROPRIA must be exactly
            // 1. The NOT EXISTS drops a note that already has a CTRC relation by id, or by access
            // key. The CHAVEACESSO != null guard keeps a note without a key from matching relation
            // rows through a null key.
            return contexto.NOTA.Where(row => row.DATASAIDA >= dataSaidaInicio && row.DATASAIDA <= dataSaidaFim
                                            && row.STATUSMOV.RELCANCELADO == 0
                                            && row.TIPOMOVIMENTO.ISNOTASERVICO == false
                                            && row.TRANSPORTADORA.RESPLOGISTICA != null && row.TRANSPORTADORA.ENTREGAPROPRIA == 1
                                            && !contexto.CTRCEMITIDONOTARELAC.Any(relac => relac.IDNOTA == row.IDNOTA
                                                || (row.CHAVEACESSO != null && relac.NOTACHAVEACESSO == row.CHAVEACESSO)));
        }

        /// <summary>
        /// Uses the shared context from ConexaoEntity.uNIPRODEntities; see
        /// getNotaScriptByNaoTemCTRCEmitidoBackground for the variant with its own context.
        /// </summary>
        public List<SC_NotaGerarCTRC> getNotaScriptByNaoTemCTRCEmitido(DateTime dataSaidaInicio, DateTime dataSaidaFim)
        {
            try
            {
                // The filter and the fill must receive this same object.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The filter only builds the query; preencherNotaScriptGerarCTRC runs it.
                return preencherNotaScriptGerarCTRC(filtrarNotaByNaoTemCTRCEmitidoPeriodoSaida(contexto, dataSaidaInicio, dataSaidaFim), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Como getNotaScriptByNaoTemCTRCEmitido, num contexto próprio (chamada em segundo plano).
        /// </summary>
        public List<SC_NotaGerarCTRC> getNotaScriptByNaoTemCTRCEmitidoBackground(DateTime dataSaidaInicio, DateTime dataSaidaFim)
        {
            try
            {
                // A context created just for this call is used both by the filter and by the
                // joins, so this call does not touch the shared uNIPRODEntities context.
                UNIPRODEntities contexto = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // Same filter and projection as the foreground version; only the context differs.
                return preencherNotaScriptGerarCTRC(filtrarNotaByNaoTemCTRCEmitidoPeriodoSaida(contexto, dataSaidaInicio, dataSaidaFim), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
