/*
 * Reads invoice items (NOTAITEM) through the shared Entity Framework context and turns them into
 * flat result objects for screens and reports. Most public methods only build a filtered
 * IQueryable and pass it to one of the two private projection helpers, which add joined data from
 * the note, company, edition and product, then run everything as one query when they call ToList.
 * The route-assembly method is the exception: it fetches rows first and then groups and totals
 * them in memory. Every public method wraps its work in the same try/catch, which throws whatever
 * Excecao.lancarExcecao returns for the caught exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTAITEM - SCRIPT

        /// <summary>
        /// Projeta os itens da consulta em SC_NotaItem, com os nomes da empresa, da edição e do
        /// produto e os dados da nota. A consulta roda aqui, em uma só instrução SQL.
        /// </summary>
        private List<SC_NotaItem> preencherNotaItemScript(IQueryable<NOTAITEM> listaNotaItem)
        {
            // The Where and OrderBy that the caller built are combined with this Select into a
            // single statement, so the caller's row order is kept. The navigation properties
            // (NOTA, EDICAO, PRODUTO, EMPRESA) become joins in that statement. Nothing is read
            // from the database until ToList runs, and any database error is raised at that point,
            // inside the caller's try block.
            return listaNotaItem.Select(row => new SC_NotaItem
                {
                    NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    CODARQUIVOEDICAO = row.EDICAO.CODARQUIVO,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    CODFORMAFISCAL = row.PRODUTO.CODFORMAFISCAL,
                    CODUND = row.PRODUTO.CODUND,
                    CODIGOPROD = row.PRODUTO.CODIGOPROD,
                    IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                    IDCLASSE = row.PRODUTO.IDCLASSE,
                    IDLOCALESTOQUE = row.PRODUTO.IDLOCALESTOQUE,
                    PESOLIQUIDO = row.PRODUTO.PESOLIQUIDO,
                    MULTIPLOPROD = row.PRODUTO.MULTIPLO,
                    IDPRODTRIBUTACAO = row.PRODUTO.IDPRODTRIBUTACAO,
                    NUMERONOTA = row.NOTA.NUMERONOTA,
                    IDTRA = row.NOTA.IDTRA,
                    DATAEMISSAO = row.NOTA.DATAEMISSAO,

                    IDEMP = row.IDEMP,
                    IDNOTA = row.IDNOTA,
                    IDSEQITEM = row.IDSEQITEM,
                    IDPROD = row.IDPROD,
                    IDEDICAO = row.IDEDICAO,
                    VOLUME = row.VOLUME,
                    IDNAT = row.IDNAT,
                    PRECOUNITARIOINICIAL = row.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = row.PRECOUNITARIO,
                    QUANTIDADE = row.QUANTIDADE,
                    QUANTIDADEAFATURAR = row.QUANTIDADEAFATURAR,
                    VALORDESCONTO = row.VALORDESCONTO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCLICHE = row.VALORCLICHE,
                    IDPISALIQ = row.IDPISALIQ,
                    IDPISBASE = row.IDPISBASE,
                    ALIQPIS = row.ALIQPIS,
                    VALORPIS = row.VALORPIS,
                    IDCOFINSALIQ = row.IDCOFINSALIQ,
                    IDCOFINSBASE = row.IDCOFINSBASE,
                    ALIQCOFINS = row.ALIQCOFINS,
                    VALORCOFINS = row.VALORCOFINS,
                    IDIPIALIQ = row.IDIPIALIQ,
                    IDIPIBASE = row.IDIPIBASE,
                    BASEIPI = row.BASEIPI,
                    ALIQIPI = row.ALIQIPI,
                    VALORIPI = row.VALORIPI,
                    IDICMSALIQ = row.IDICMSALIQ,
                    IDICMSBASE = row.IDICMSBASE,
                    BASEICMS = row.BASEICMS,
                    ALIQICMS = row.ALIQICMS,
                    VALORICMS = row.VALORICMS,
                    IDISSALIQ = row.IDISSALIQ,
                    IDISSBASE = row.IDISSBASE,
                    BASEISS = row.BASEISS,
                    ALIQISS = row.ALIQISS,
                    VALORISS = row.VALORISS,
                    IDIRRFALIQ = row.IDIRRFALIQ,
                    IDIRRFBASE = row.IDIRRFBASE,
                    BASEISSRF = row.BASEISSRF,
                    ALIQISSRF = row.ALIQISSRF,
                    VALORISSRF = row.VALORISSRF,
                    BASEIRRF = row.BASEIRRF,
                    ALIQIRRF = row.ALIQIRRF,
                    VALORIRRF = row.VALORIRRF,
                    VALORICMSFRETE = row.VALORICMSFRETE,
                    VALORPISFRETE = row.VALORPISFRETE,
                    VALORCOFINSFRETE = row.VALORCOFINSFRETE,
                    ALIQINTERNAICMSDESTINO = row.ALIQINTERNAICMSDESTINO,
                    ALIQPARTICMSDESTINO = row.ALIQPARTICMSDESTINO,
                    VALORPARTICMSORIGEM = row.VALORPARTICMSORIGEM,
                    VALORPARTICMSDESTINO = row.VALORPARTICMSDESTINO,
                    ALIQFCP = row.ALIQFCP,
                    VALORFCP = row.VALORFCP,
                    BASEPIS = row.BASEPIS,
                    BASECOFINS = row.BASECOFINS,
                    BASEICMSST = row.BASEICMSST,
                    ALIQICMSST = row.ALIQICMSST,
                    VALORICMSST = row.VALORICMSST,
                    CFOP = row.CFOP,
                    CST = row.CST,
                    ALIQPISRF = row.ALIQPISRF,
                    VALORPISRF = row.VALORPISRF,
                    ALIQCOFINSRF = row.ALIQCOFINSRF,
                    VALORCOFINSRF = row.VALORCOFINSRF,
                    ALIQCSLLRF = row.ALIQCSLLRF,
                    VALORCSLLRF = row.VALORCSLLRF
                }).ToList();
        }

        /// <summary>
        /// Returns every item of one note in IDSEQITEM order, or an empty list when the note has no
        /// items.
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByIdNota(int idNota)
        {
            // Every public method here uses the same pattern: any exception is passed to
            // Excecao.lancarExcecao, and the value it returns is what gets thrown. Callers
            // therefore see that value, never the raw exception.
            try
            {
                // The ordering is applied before the projection, so the list comes back in
                // item-sequence order. Removing it would leave the order up to the database.
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).OrderBy(row => row.IDSEQITEM);
                return preencherNotaItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens do produto e da edição informados nas notas da lista; lista vazia de notas não
        /// traz nada.
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByListaNotaProdEdicao(List<int> listaIdNota, int idProd, int idEdicao)
        {
            try
            {
                // listaIdNota.Contains becomes an IN list in the SQL. No OrderBy is applied, so
                // the item order is whatever the database returns. All three conditions must
                // match; an item of the right product but a different edition is left out.
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => listaIdNota.Contains(row.IDNOTA) && row.IDPROD == idProd && row.IDEDICAO == idEdicao);
                return preencherNotaItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens de venda válidos do cliente com emissão entre dataInicio e dataFim (inclusive):
        /// nota não cancelada, tipo de movimento de venda (ISMOSTRARELVENDA) e que não é bonificação.
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByIdClienteVendaValida(int idCliente, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // The date bounds compare the full DATAEMISSAO value. If emission values carry a
                // time of day, a dataFim at 00:00 keeps only notes up to that exact instant.
                // RELCANCELADO == 0 is the test for a note that is not cancelled. The flags are
                // compared with == true and == false, so if they are nullable, a null value fails
                // both tests and the item is left out.
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.NOTA.IDCLIENTE == idCliente &&
                                                                               row.NOTA.DATAEMISSAO >= dataInicio && row.NOTA.DATAEMISSAO <= dataFim &&
                                                                               row.NOTA.STATUSMOV.RELCANCELADO == 0 &&
                                                                               row.NOTA.TIPOMOVIMENTO.ISMOSTRARELVENDA == true &&
                                                                               row.NOTA.TIPOMOVIMENTO.ISBONIFICACAO == false);
                return preencherNotaItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens ainda não faturados à franquia: itens de produto ISFATURAFRANQUIA, com a classe de
        /// revenda pedida, de notas não canceladas da empresa idEmpEmitente levadas pela
        /// transportadora idTra, emitidas no período (data nula = sem limite), que ainda não foram
        /// origem (ZZITMMOVRELAC) de item de uma nota não cancelada para o cliente da empresa
        /// idEmpDestinatario (a fatura da franquia).
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByPendentesFaturaFranquia(int idEmpEmitente, int idEmpDestinatario, int idTra, DateTime? dataInicio, DateTime? dataFim, bool isRevenda)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Looks up, in its own query before the main one, the client that represents the
                // destination company. FirstOrDefault yields null when no company has that IDEMP
                // or when its IDCLIENTE is null. The value is then used as a parameter of the main
                // query.
                int? idClienteDestinatario = contexto.EMPRESAs.Where(row => row.IDEMP == idEmpDestinatario).Select(row => row.IDCLIENTE).FirstOrDefault();

                // An item counts as pending unless a ZZITMMOVRELAC row names it as origin
                // (matching both IDNOTA and IDSEQITEM) and the destination note of that row
                // belongs to the destination client and is not cancelled. For example, item 10/2
                // linked to note 55 of that client is excluded. If note 55 is cancelled, item 10/2
                // is pending again. When idClienteDestinatario is null, the inner test is always
                // false, so every item that passes the other filters counts as pending. A null
                // dataInicio or dataFim removes that bound.
                var query = contexto.NOTAITEM.Where(row => row.NOTA.IDEMP == idEmpEmitente && row.NOTA.IDTRA == idTra &&
                                                          (dataInicio == null || row.NOTA.DATAEMISSAO >= dataInicio) &&
                                                          (dataFim == null || row.NOTA.DATAEMISSAO <= dataFim) &&
                                                          row.NOTA.STATUSMOV.RELCANCELADO == 0 &&
                                                          row.PRODUTO.ISFATURAFRANQUIA == true &&
                                                          row.PRODUTO.PRODCLASSE.ISREVENDA == isRevenda &&
                                                          !contexto.ZZITMMOVRELAC.Any(relac => relac.IDMOVORIGEM == row.IDNOTA && relac.NSEQITMMOVORIGEM == row.IDSEQITEM &&
                                                                                               contexto.NOTA.Any(fatura => fatura.IDNOTA == relac.IDMOVDESTINO &&
                                                                                                                           idClienteDestinatario != null && fatura.IDCLIENTE == idClienteDestinatario &&
                                                                                                                           fatura.STATUSMOV.RELCANCELADO == 0)));
                // No ordering is applied here, so the order of the pending items depends on the
                // database.
                return preencherNotaItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns all items whose nature (IDNAT) is the given one, across all notes and companies,
        /// in no set order.
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByIdNat(int idNat)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNAT == idNat);
                return preencherNotaItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Totais por edição e produto dos itens das notas não canceladas do carro idCarro com saída
        /// no dia de dataSaida, das empresas da lista. isBalcao: 1 só balcão, 0 só não balcão,
        /// outro valor todas. COMPILADOIDNOTA junta os IDNOTA do grupo separados por vírgula.
        /// </summary>
        public List<SC_NotaItemMontagemRota> getNotaItemScriptMontagemRotaByIdCarro(DateTime dataSaida, int idCarro, int isBalcao, List<int> listaIdEmp)
        {
            try
            {
                // The window runs from the start of the day of dataSaida (inclusive) to the start
                // of the next day (exclusive). Any time of day in the argument is dropped, so
                // 15:30 and 08:00 on the same day select the same notes.
                DateTime dataSaidaInicio = dataSaida.Date;
                DateTime dataSaidaFim = dataSaidaInicio.AddDays(1);
                // isBalcao 1 gives isFiltraBalcao true and isSomenteBalcao true, so only counter
                // notes pass. 0 gives true and false, so only non-counter notes pass. Any other
                // value, such as 2, sets isFiltraBalcao false and the balcão test is skipped.
                bool isSomenteBalcao = isBalcao == 1;
                bool isFiltraBalcao = isBalcao == 0 || isBalcao == 1;

                // ISBALCAO == true turns a null flag into false, so a note with a null flag counts
                // as non-counter. The Select keeps only the columns needed for grouping, and
                // ToList runs this query before any grouping happens.
                var listaItens = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.NOTA.IDCARRO == idCarro &&
                                                                                    row.NOTA.DATASAIDA >= dataSaidaInicio && row.NOTA.DATASAIDA < dataSaidaFim &&
                                                                                    row.NOTA.STATUSMOV.RELCANCELADO == 0 &&
                                                                                    listaIdEmp.Contains(row.NOTA.IDEMP) &&
                                                                                    (!isFiltraBalcao || (row.NOTA.ISBALCAO == true) == isSomenteBalcao))
                                                                       .Select(row => new
                                                                       {
                                                                           row.IDNOTA,
                                                                           row.IDEDICAO,
                                                                           row.EDICAO.CODARQUIVO,
                                                                           NOMEEDICAO = row.EDICAO.DESCRICAO,
                                                                           row.IDPROD,
                                                                           row.PRODUTO.NOMEFANTASIA,
                                                                           row.PRODUTO.CODIGOPROD,
                                                                           row.VOLUME,
                                                                           row.QUANTIDADE,
                                                                           row.PRODUTO.PESOLIQUIDO
                                                                       }).ToList();

                // Grouping, string.Join and the totals run in memory over the fetched rows. Names
                // are taken from the group's first row; they come from the edition and product
                // that the group key fixes. COMPILADOIDNOTA removes duplicates and sorts, so notes
                // 12, 7 and 12 become "7, 12". Sum over nullable values skips nulls, and the Any
                // checks return null only when no row has a value: volumes 3, null and 5 give 8,
                // while all-null gives null rather than 0. For PESOTOTAL, quantity 10 × weight 0.5
                // plus quantity 4 × null weight gives 5. The result is sorted by product name,
                // then by edition name.
                return listaItens.GroupBy(row => new { row.IDEDICAO, row.IDPROD })
                                 .Select(grupo => new SC_NotaItemMontagemRota
                                 {
                                     COMPILADOIDNOTA = string.Join(", ", grupo.Select(row => row.IDNOTA).Distinct().OrderBy(id => id)),
                                     IDEDICAO = grupo.Key.IDEDICAO,
                                     CODARQUIVOEDICAO = grupo.First().CODARQUIVO,
                                     NOMEEDICAO = grupo.First().NOMEEDICAO,
                                     IDPROD = grupo.Key.IDPROD,
                                     NOMEFANTASIAPRODUTO = grupo.First().NOMEFANTASIA,
                                     CODIGOPROD = grupo.First().CODIGOPROD,
                                     VOLUMETOTAL = grupo.Any(row => row.VOLUME != null) ? grupo.Sum(row => row.VOLUME) : null,
                                     QUANTIDADETOTAL = grupo.Any(row => row.QUANTIDADE != null) ? grupo.Sum(row => row.QUANTIDADE) : null,
                                     PESOTOTAL = grupo.Any(row => row.QUANTIDADE != null && row.PESOLIQUIDO != null) ? grupo.Sum(row => row.QUANTIDADE * row.PESOLIQUIDO) : null
                                 })
                                 .OrderBy(row => row.NOMEFANTASIAPRODUTO).ThenBy(row => row.NOMEEDICAO)
                                 .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the items of one note in IDSEQITEM order with only the fields a packing list
        /// (romaneio) uses. It runs as one query and has no tax fields.
        /// </summary>
        public List<SC_NotaItemRomaneio> getNotaItemScriptRomaneioByIdNota(int idNota)
        {
            try
            {
                // Ordering, projection and execution all happen in one statement. A note with no
                // items yields an empty list.
                return ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).OrderBy(row => row.IDSEQITEM)
                                                                 .Select(row => new SC_NotaItemRomaneio
                                                                 {
                                                                     NOMEEDICAO = row.EDICAO.DESCRICAO,
                                                                     CODARQUIVOEDICAO = row.EDICAO.CODARQUIVO,
                                                                     NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                                                                     CODIGOPROD = row.PRODUTO.CODIGOPROD,
                                                                     CODUND = row.PRODUTO.CODUND,
                                                                     IDLOCALESTOQUE = row.PRODUTO.IDLOCALESTOQUE,
                                                                     IDEMP = row.IDEMP,
                                                                     IDNOTA = row.IDNOTA,
                                                                     IDSEQITEM = row.IDSEQITEM,
                                                                     IDPROD = row.IDPROD,
                                                                     IDEDICAO = row.IDEDICAO,
                                                                     VOLUME = row.VOLUME,
                                                                     QUANTIDADE = row.QUANTIDADE
                                                                 }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Projeta os itens em SC_NotaItemNotaEmitida, com os dados da nota, do cliente, da empresa,
        /// do produto e o CODNAT da natureza do item.
        /// </summary>
        private List<SC_NotaItemNotaEmitida> preencherNotaItemScriptNotaEmitida(IQueryable<NOTAITEM> listaNotaItem)
        {
            // The context is captured so that the DNATUREZA lookup inside the projection becomes a
            // correlated subquery of the same statement, not a separate query per item. CODNAT
            // gets FirstOrDefault of that subquery, so an item with no matching nature gets the
            // default value.
            UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
            // IDSTATUSTRANSMISSAO is set to 0 when the note's value is null. The note totals go to
            // VALORBRUTOPEDIDO and VALORLIQUIDOPEDIDO, and the item totals go to VALORBRUTO and
            // VALORLIQUIDO, so both levels appear on each row. The item's CFOP goes to CFOPITEM.
            return listaNotaItem.Select(row => new SC_NotaItemNotaEmitida
                {
                    CODNAT = contexto.DNATUREZA.Where(nat => nat.IDNAT == row.IDNAT).Select(nat => nat.CODNAT).FirstOrDefault(),
                    NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                    NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    IDCLIENTE = row.NOTA.IDCLIENTE,
                    IDSTATUSTRANSMISSAO = row.NOTA.IDSTATUSTRANSMISSAO ?? 0,
                    NUMERONOTA = row.NOTA.NUMERONOTA,
                    CHAVEACESSO = row.NOTA.CHAVEACESSO,
                    DATAEMISSAO = row.NOTA.DATAEMISSAO,
                    VALORBRUTOPEDIDO = row.NOTA.VALORBRUTO,
                    VALORLIQUIDOPEDIDO = row.NOTA.VALORLIQUIDO,
                    ISNOTASERVICO = row.NOTA.TIPOMOVIMENTO.ISNOTASERVICO,

                    IDEMP = row.IDEMP,
                    IDNOTA = row.IDNOTA,
                    IDSEQITEM = row.IDSEQITEM,
                    IDPROD = row.IDPROD,
                    IDEDICAO = row.IDEDICAO,
                    VOLUME = row.VOLUME,
                    IDNAT = row.IDNAT,
                    PRECOUNITARIOINICIAL = row.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = row.PRECOUNITARIO,
                    QUANTIDADE = row.QUANTIDADE,
                    QUANTIDADEAFATURAR = row.QUANTIDADEAFATURAR,
                    VALORDESCONTO = row.VALORDESCONTO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCLICHE = row.VALORCLICHE,
                    IDPISALIQ = row.IDPISALIQ,
                    IDPISBASE = row.IDPISBASE,
                    ALIQPIS = row.ALIQPIS,
                    VALORPIS = row.VALORPIS,
                    IDCOFINSALIQ = row.IDCOFINSALIQ,
                    IDCOFINSBASE = row.IDCOFINSBASE,
                    ALIQCOFINS = row.ALIQCOFINS,
                    VALORCOFINS = row.VALORCOFINS,
                    IDIPIALIQ = row.IDIPIALIQ,
                    IDIPIBASE = row.IDIPIBASE,
                    BASEIPI = row.BASEIPI,
                    ALIQIPI = row.ALIQIPI,
                    VALORIPI = row.VALORIPI,
                    IDICMSALIQ = row.IDICMSALIQ,
                    IDICMSBASE = row.IDICMSBASE,
                    BASEICMS = row.BASEICMS,
                    ALIQICMS = row.ALIQICMS,
                    VALORICMS = row.VALORICMS,
                    IDISSALIQ = row.IDISSALIQ,
                    IDISSBASE = row.IDISSBASE,
                    BASEISS = row.BASEISS,
                    ALIQISS = row.ALIQISS,
                    VALORISS = row.VALORISS,
                    IDIRRFALIQ = row.IDIRRFALIQ,
                    IDIRRFBASE = row.IDIRRFBASE,
                    BASEISSRF = row.BASEISSRF,
                    ALIQISSRF = row.ALIQISSRF,
                    VALORISSRF = row.VALORISSRF,
                    BASEIRRF = row.BASEIRRF,
                    ALIQIRRF = row.ALIQIRRF,
                    VALORIRRF = row.VALORIRRF,
                    VALORICMSFRETE = row.VALORICMSFRETE,
                    VALORPISFRETE = row.VALORPISFRETE,
                    VALORCOFINSFRETE = row.VALORCOFINSFRETE,
                    ALIQINTERNAICMSDESTINO = row.ALIQINTERNAICMSDESTINO,
                    ALIQPARTICMSDESTINO = row.ALIQPARTICMSDESTINO,
                    VALORPARTICMSORIGEM = row.VALORPARTICMSORIGEM,
                    VALORPARTICMSDESTINO = row.VALORPARTICMSDESTINO,
                    ALIQFCP = row.ALIQFCP,
                    VALORFCP = row.VALORFCP,
                    BASEPIS = row.BASEPIS,
                    BASECOFINS = row.BASECOFINS,
                    BASEICMSST = row.BASEICMSST,
                    ALIQICMSST = row.ALIQICMSST,
                    VALORICMSST = row.VALORICMSST,
                    CFOPITEM = row.CFOP,
                    CST = row.CST,
                    ALIQPISRF = row.ALIQPISRF,
                    VALORPISRF = row.VALORPISRF,
                    ALIQCOFINSRF = row.ALIQCOFINSRF,
                    VALORCOFINSRF = row.VALORCOFINSRF,
                    ALIQCSLLRF = row.ALIQCSLLRF,
                    VALORCSLLRF = row.VALORCSLLRF,
                    VALORBRUTO = row.VALORBRUTO,
                    VALORFINANCEIRO = row.VALORFINANCEIRO,
                    VALORLIQUIDO = row.VALORLIQUIDO
                }).ToList();
        }

        /// <summary>
        /// Itens das notas não canceladas emitidas entre as datas (inclusive).
        /// </summary>
        public List<SC_NotaItemNotaEmitida> getNotaItemScriptNotaEmitidaByPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim)
        {
            try
            {
                // Ordering by emission, then note, then item sequence keeps the items of each note
                // together and in sequence. The projection helper keeps this order because it
                // composes onto the same query.
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.NOTA.DATAEMISSAO >= dataEmissaoInicio && row.NOTA.DATAEMISSAO <= dataEmissaoFim &&
                                                                               row.NOTA.STATUSMOV.RELCANCELADO == 0)
                                                                  .OrderBy(row => row.NOTA.DATAEMISSAO).ThenBy(row => row.IDNOTA).ThenBy(row => row.IDSEQITEM);
                // The projection and the ordering run together as one statement when the helper
                // calls ToList.
                return preencherNotaItemScriptNotaEmitida(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O item idSeqItem da nota idNota, ou null quando não existe.
        /// </summary>
        public SC_NotaItemNotaEmitida getNotaItemScriptNotaEmitidaByIdNotaIdSeqItem(int idNota, int idSeqItem)
        {
            try
            {
                // IDNOTA and IDSEQITEM together identify one item, so this filter matches at most
                // one row when that pair is unique.
                var query = ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota && row.IDSEQITEM == idSeqItem);
                // The helper first builds a list of zero or one element. FirstOrDefault then
                // returns that element, or null when the item does not exist.
                return preencherNotaItemScriptNotaEmitida(query).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens para o gerador de fatura da franquia: itens de produto ISFATURAFRANQUIA, com a
        /// classe de revenda pedida, das notas não canceladas da empresa idEmp emitidas entre as
        /// datas (inclusive). Itens de bobina trazem as reservas de bobina do item
        /// (RESERVADEBOBINA com IDMOV = IDNOTA e IDITEM = IDSEQITEM); os outros ficam com a lista nula.
        /// </summary>
        public List<SC_NotaItemGeradorFatura> getNotaItemScriptGeradorFatura(int idEmp, DateTime dataEmissaoInicio, DateTime dataEmissaoFim, bool isRevenda)
        {
            try
            {
                // The same context serves the main query and the per-item reservation queries in
                // the loop below.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // ISBOBINA is compared with == true, so a null subcategory flag counts as not a
                // bobbin. RELCANCELADO == 0 keeps only notes that are not cancelled. The date
                // bounds are inclusive on both ends and compare the full DATAEMISSAO value.
                // Results are ordered by note, then item sequence. ToList runs this query before
                // the loop starts.
                List<SC_NotaItemGeradorFatura> lista = contexto.NOTAITEM.Where(row => row.NOTA.IDEMP == idEmp &&
                                                                                     row.NOTA.DATAEMISSAO >= dataEmissaoInicio && row.NOTA.DATAEMISSAO <= dataEmissaoFim &&
                                                                                     row.NOTA.STATUSMOV.RELCANCELADO == 0 &&
                                                                                     row.PRODUTO.ISFATURAFRANQUIA == true &&
                                                                                     row.PRODUTO.PRODCLASSE.ISREVENDA == isRevenda)
                                                                        .OrderBy(row => row.IDNOTA).ThenBy(row => row.IDSEQITEM)
                                                                        .Select(row => new SC_NotaItemGeradorFatura
                {
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    CODUND = row.PRODUTO.CODUND,
                    CODIGOPROD = row.PRODUTO.CODIGOPROD,
                    IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                    IDPRODTRIBUTACAO = row.PRODUTO.IDPRODTRIBUTACAO,
                    PESOBRUTO = row.PRODUTO.PESOBRUTO,
                    PESOLIQUIDO = row.PRODUTO.PESOLIQUIDO,
                    ISBOBINA = row.PRODUTO.PRODSUBCATEGORIA.ISBOBINA == true,
                    IDEMP = row.IDEMP,
                    IDNOTA = row.IDNOTA,
                    IDSEQITEM = row.IDSEQITEM,
                    IDPROD = row.IDPROD,
                    IDEDICAO = row.IDEDICAO,
                    VOLUME = row.VOLUME,
                    PRECOUNITARIOINICIAL = row.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = row.PRECOUNITARIO,
                    QUANTIDADE = row.QUANTIDADE,
                    VALORDESCONTO = row.VALORDESCONTO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCLICHE = row.VALORCLICHE
                }).ToList();

                // For each bobbin item, one more query runs against the already loaded list. With
                // three items of which one is a bobbin, one extra query runs. Items that are not
                // bobbins are never touched, so their LISTARESERVABOBINA keeps whatever the new
                // object starts with.
                foreach (SC_NotaItemGeradorFatura item in lista.Where(row => row.ISBOBINA))
                {
                    // Reservations are matched by IDMOV = IDNOTA and IDITEM = IDSEQITEM only, with
                    // no filter on company, product or edition. A bobbin item with no reservations
                    // gets an empty list, not null.
                    item.LISTARESERVABOBINA = contexto.RESERVADEBOBINAs.Where(row => row.IDMOV == item.IDNOTA && row.IDITEM == item.IDSEQITEM)
                                                                       .Select(row => new BD_ReservaBobina
                                                                       {
                                                                           IDEMP = row.IDEMP,
                                                                           IDPROD = row.IDPROD,
                                                                           IDEDICAO = row.IDEDICAO,
                                                                           IDBOB = row.IDBOB,
                                                                           IDMOV = row.IDMOV,
                                                                           IDITEM = row.IDITEM,
                                                                           MOVIMENTO = row.MOVIMENTO
                                                                       }).ToList();
                }
                // The returned list keeps the note and sequence order of the main query. The
                // reservation lists are already filled in, so no further database access happens
                // after this point.
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
