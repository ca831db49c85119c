/*
 * Maps NOTA rows to BD_Nota and provides the note lookups used elsewhere in the faturamento code.
 * Every lookup that returns notes builds an IQueryable<NOTA> filter and hands it to the list
 * overload of getNotaByPK. That overload adds an Include of TIPOMOVIMENTO, runs the query and
 * copies each entity with the single-entity overload. As a result, the filters are translated into
 * one database query and each note arrives with its tipo de movimento. getNotaChaveByIdNota
 * instead projects straight to BD_NotaChave inside the query. All reads use
 * ConexaoEntity.uNIPRODEntities, and every method throws whatever Excecao.lancarExcecao returns
 * for a caught exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    /// <summary>
    /// Acesso a dados do faturamento: notas, itens, tempos de entrega, devoluções, CTRC, RECNUM,
    /// chave de acesso e preços de franquia, sobre o contexto compartilhado de ConexaoEntity.
    /// Esta peça tem o mapeamento de NOTA para BD_Nota e as leituras de BD_Nota.
    /// </summary>
    internal partial class DAOFaturamento
    {
        #region NOTA - SELECT PK

        /// <summary>
        /// Copia a NOTA para BD_Nota; entidade nula devolve nulo. CODTIPOMOV vem do tipo de
        /// movimento da nota. A tabela NOTA não tem DATAENTREGA nem IDTIPOPRAZO: ficam nulos.
        /// </summary>
        private BD_Nota getNotaByPK(NOTA notaEntity)
        {
            try
            {
                // Stays null when the entity is null, so a lookup that finds nothing can return
                // null unchanged.
                BD_Nota bD_Nota = null;
                if (notaEntity != null)
                {
                    // Some names differ between the two sides: DATACANCELAMENTO goes to
                    // DATACANCELAMENTOMOV, ISNOTAIMPRESSA to ISIMPRESSA, and CODIGOPBH to CODPBH,
                    // so a rename on either side must keep these pairs. CODTIPOMOV is null when
                    // the note has no TIPOMOVIMENTO.
                    bD_Nota = new BD_Nota()
                    {
                        IDEMP = notaEntity.IDEMP,
                        IDNOTA = notaEntity.IDNOTA,
                        IDCLIENTE = notaEntity.IDCLIENTE,
                        SERIE = notaEntity.SERIE,
                        NUMERONOTA = notaEntity.NUMERONOTA,
                        CODFORMAFISCAL = notaEntity.CODFORMAFISCAL,
                        CODSTATUSMOV = notaEntity.CODSTATUSMOV,
                        DATACRIACAO = notaEntity.DATACRIACAO,
                        DATAEMISSAO = notaEntity.DATAEMISSAO,
                        DATASAIDA = notaEntity.DATASAIDA,
                        DATAENTREGAREAL = notaEntity.DATAENTREGAREAL,
                        DATAPREVENTREGA = notaEntity.DATAPREVENTREGA,
                        DATACANCELAMENTOMOV = notaEntity.DATACANCELAMENTO,
                        VALORBRUTO = notaEntity.VALORBRUTO,
                        VALORLIQUIDO = notaEntity.VALORLIQUIDO,
                        VALORFINANCEIRO = notaEntity.VALORFINANCEIRO,
                        VALORAFATURAR = notaEntity.VALORAFATURAR,
                        PESOBRUTO = notaEntity.PESOBRUTO,
                        PESOLIQUIDO = notaEntity.PESOLIQUIDO,
                        ORDEMCOMPRA = notaEntity.ORDEMCOMPRA,
                        PEDIDOFEITOPOR = notaEntity.PEDIDOFEITOPOR,
                        INFOENTREGA = notaEntity.INFOENTREGA,
                        DISPOSITIVOLEGAL = notaEntity.DISPOSITIVOLEGAL,
                        CODUSUARIO = notaEntity.CODUSUARIO,
                        CODPBH = notaEntity.CODIGOPBH,
                        VOLUME = notaEntity.VOLUME,
                        IDNAT = notaEntity.IDNAT,
                        CODTIPOMOV = notaEntity.TIPOMOVIMENTO != null ? notaEntity.TIPOMOVIMENTO.CODTIPOMOV : null,
                        IDTRA = notaEntity.IDTRA,
                        IDCARRO = notaEntity.IDCARRO,
                        IDVEN = notaEntity.IDVEN,
                        IDCONDPAG = notaEntity.IDCONDPAG,
                        ISFRETEFOB = notaEntity.ISFRETEFOB,
                        ISIMPRESSA = notaEntity.ISNOTAIMPRESSA,
                        IDTIPOMOV = notaEntity.IDTIPOMOV,
                        IDTRAREDESPACHO = notaEntity.IDTRAREDESPACHO,
                        IDSTATUSSUFRAMA = notaEntity.IDSTATUSSUFRAMA,
                        TEXTOSUFRAMA = notaEntity.TEXTOSUFRAMA,
                        TEMINCENTIVOPIS = notaEntity.TEMINCENTIVOPIS,
                        TEMINCENTIVOCOFINS = notaEntity.TEMINCENTIVOCOFINS,
                        TEMINCENTIVOIPI = notaEntity.TEMINCENTIVOIPI,
                        TEMINCENTIVOICMS = notaEntity.TEMINCENTIVOICMS,
                        ISBALCAO = notaEntity.ISBALCAO,
                        ISROMANEIOIMPRESSO = notaEntity.ISROMANEIOIMPRESSO,
                        ISROMANEIOAVULSO = notaEntity.ISROMANEIOAVULSO,
                        ISFINALIZADOEXPEDICAO = notaEntity.ISFINALIZADOEXPEDICAO,
                        ISEXPORTADO = notaEntity.ISEXPORTADO,
                        ISEMAILENVIADO = notaEntity.ISEMAILENVIADO,
                        IDCFOPTRIB = notaEntity.IDCFOPTRIB,
                        TRIBAPROXVERSAO = notaEntity.TRIBAPROXVERSAO,
                        TRIBAPROXFONTE = notaEntity.TRIBAPROXFONTE,
                        TRIBAPROXVALORFEDERAL = notaEntity.TRIBAPROXVALORFEDERAL,
                        TRIBAPROXVALORESTADUAL = notaEntity.TRIBAPROXVALORESTADUAL,
                        TRIBAPROXVALORMUNICIPAL = notaEntity.TRIBAPROXVALORMUNICIPAL,
                        CHAVEACESSO = notaEntity.CHAVEACESSO,
                        NUMERORPSNFSE = notaEntity.NUMERORPSNFSE,
                        IDSTATUSTRANSMISSAO = notaEntity.IDSTATUSTRANSMISSAO,
                        ISIPIBALCAOSUSPENSO = notaEntity.ISIPIBALCAOSUSPENSO
                    };
                }
                return bD_Nota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Executa a consulta (com o tipo de movimento junto) e copia cada nota; consulta sem
        /// linhas devolve lista vazia.
        /// </summary>
        private List<BD_Nota> getNotaByPK(IQueryable<NOTA> listaNotaEntity)
        {
            try
            {
                List<BD_Nota> lista = new List<BD_Nota>();
                // Include loads TIPOMOVIMENTO together with the notes so that the copy can read
                // CODTIPOMOV, and ToList runs the query before the loop.
                foreach (NOTA notaEntity in listaNotaEntity.Include(row => row.TIPOMOVIMENTO).ToList())
                {
                    lista.Add(getNotaByPK(notaEntity));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - SELECT

        public BD_Nota getNotaByIdNota(int idNota)
        {
            try
            {
                // The list overload runs the key query and FirstOrDefault takes its single copy,
                // or null when no note has this IDNOTA.
                return getNotaByPK(ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de origem da nota de destino, pela relação entre movimentos (ZZMOVRELAC).
        /// </summary>
        public List<BD_Nota> getNotaByNotaOrigem(int idNotaDestino)
        {
            try
            {
                // The context is held in a local so that the ZZMOVRELAC subquery inside the lambda
                // uses the same context as NOTA, and both translate into one query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note is returned when some relation row has this destination and the note's
                // IDNOTA as origin; for example, rows (origin 4, destination 9) and (origin 5,
                // destination 9) with idNotaDestino 9 give notes 4 and 5. Any returns each note
                // once, even when relation rows repeat.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => contexto.ZZMOVRELAC.Any(relac => relac.IDMOVDESTINO == idNotaDestino && relac.IDMOVORIGEM == row.IDNOTA));
                return getNotaByPK(listaNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de destino do movimento de origem (nota, pedido ou orçamento), pela ZZMOVRELAC.
        /// </summary>
        public List<BD_Nota> getNotaByNotaDestino(int idNotaOrigem)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Reverse direction: the destination ids are matched against NOTA only, so a
                // destination that is not a note adds nothing.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => contexto.ZZMOVRELAC.Any(relac => relac.IDMOVORIGEM == idNotaOrigem && relac.IDMOVDESTINO == row.IDNOTA));
                return getNotaByPK(listaNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Como getNotaByNotaDestino, só as notas válidas (status com RELCANCELADO 0).
        /// </summary>
        public List<BD_Nota> getNotaByNotaDestinoValidas(int idNotaOrigem)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Only a status with RELCANCELADO equal to 0 passes, so a null or any other value
                // leaves the note out.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => contexto.ZZMOVRELAC.Any(relac => relac.IDMOVORIGEM == idNotaOrigem && relac.IDMOVDESTINO == row.IDNOTA)
                                                                    && row.STATUSMOV.RELCANCELADO == 0);
                return getNotaByPK(listaNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas emitidas no dia de dataEmissao (a hora não conta), válidas, de entrega própria
        /// (transportadora com RESPLOGISTICA e ENTREGAPROPRIA 1), que não são de serviço e que
        /// ainda não estão em nenhum CTRC emitido (nem pelo IDNOTA nem pela chave de acesso).
        /// </summary>
        public List<BD_Nota> getNotaByNaoTemCTRCEmitido(DateTime dataEmissao)
        {
            try
            {
                // Half-open day window: for a dataEmissao at 15:30, the range runs from midnight
                // of that day up to, but not including, the next midnight, so a note emitted at
                // 23:59:59 counts and one at the next midnight does not.
                DateTime inicioDia = dataEmissao.Date;
                DateTime fimDia = inicioDia.AddDays(1);
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A relation row matching either the IDNOTA or the same access key excludes the
                // note. The CHAVEACESSO != null guard stops a note without a key from matching
                // relation rows whose NOTACHAVEACESSO is also null.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.DATAEMISSAO >= inicioDia && row.DATAEMISSAO < fimDia
                                                                    && row.STATUSMOV.RELCANCELADO == 0
                                                                    && row.TIPOMOVIMENTO.ISNOTASERVICO == false
                                                                    && row.TRANSPORTADORA.RESPLOGISTICA != null && row.TRANSPORTADORA.ENTREGAPROPRIA == 1
                                                                    && !contexto.CTRCEMITIDONOTARELAC.Any(relac => relac.IDNOTA == row.IDNOTA
                                                                        || (row.CHAVEACESSO != null && relac.NOTACHAVEACESSO == row.CHAVEACESSO)));
                return getNotaByPK(listaNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Nota> getNotaByChaveAcesso(string chaveAcesso)
        {
            try
            {
                // Returns a list, so every note that shares this key comes back, from any company.
                return getNotaByPK(ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.CHAVEACESSO == chaveAcesso));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Nota> getNotaByChaveAcessoIdEmp(string chaveAcesso, int idEmp)
        {
            try
            {
                // Same key match, limited to one company.
                return getNotaByPK(ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.CHAVEACESSO == chaveAcesso && row.IDEMP == idEmp));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas da empresa emitidas no período (limites inclusivos, com a hora), do tipo de
        /// movimento sem papel ou não conforme isSemPapel. isNotaServico nulo traz serviço e não
        /// serviço; idCliente nulo traz todos os clientes.
        /// </summary>
        public List<BD_Nota> getNotaByPeriodoEmissaoEmpServico(DateTime dataInicioEmissao, DateTime dataFimEmissao, int idEmp, bool? isNotaServico, bool isSemPapel, int? idCliente)
        {
            try
            {
                // Both limits compare the full date and time, so a dataFimEmissao at midnight
                // leaves out notes emitted later on that day.
                IQueryable<NOTA> listaNota = ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDEMP == idEmp
                                                                    && row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao
                                                                    && row.TIPOMOVIMENTO.ISSEMPAPEL == isSemPapel);
                // The optional filters are added only when a value is given, and chained Where
                // calls combine with AND, so a null argument imposes no restriction.
                if (isNotaServico.HasValue)
                {
                    listaNota = listaNota.Where(row => row.TIPOMOVIMENTO.ISNOTASERVICO == isNotaServico.Value);
                }
                if (idCliente.HasValue)
                {
                    listaNota = listaNota.Where(row => row.IDCLIENTE == idCliente.Value);
                }
                return getNotaByPK(listaNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Nota> getNotaByIdCliente(int idCliente)
        {
            try
            {
                // Every note of the client, from any company and with any status.
                return getNotaByPK(ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA CHAVE

        /// <summary>
        /// Chave de acesso da nota e as marcas de impressa, exportada e e-mail enviado (1 sim, 0
        /// não); nulo quando a nota não existe.
        /// </summary>
        public BD_NotaChave getNotaChaveByIdNota(int idNota)
        {
            try
            {
                // ISEMAILENVIADO is turned into 1 or 0 and stays null when null, while
                // ISNOTAIMPRESSA and ISEXPORTADO are copied as stored. The projection runs in the
                // query, so only these columns are read.
                return ConexaoEntity.uNIPRODEntities.NOTA.Where(row => row.IDNOTA == idNota)
                    .Select(row => new BD_NotaChave()
                    {
                        IDNOTA = row.IDNOTA,
                        CHAVE = row.CHAVEACESSO,
                        ISIMPRESSO = row.ISNOTAIMPRESSA,
                        ISEXPORTADO = row.ISEXPORTADO,
                        ISEMAILENVIADO = row.ISEMAILENVIADO == null ? (int?)null : (row.ISEMAILENVIADO == true ? 1 : 0)
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
