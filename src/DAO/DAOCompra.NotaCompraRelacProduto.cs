/*
 * Reads and writes two kinds of purchase data: the links between product names that arrive in NF-e
 * files and internal products, and CTRC freight records. Reads go through
 * ConexaoEntity.uNIPRODEntities and writes through ConexaoEntity.uNIPRODEntitiesModificacao, and
 * every link lookup or update finds its row by exact match on NOMEPRODUTOSEFAZ. The CTRC queries
 * first build a filtered IQueryable and then pass it to preencherCTRC, which projects and loads it
 * in one database round trip. preencherCTRCScript does the same for a caller-supplied query and
 * context, adding related names, a count and the recipient's UF. Every method catches any
 * exception and throws the exception built by one of the Excecao helpers instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
        /// <summary>
        /// Turns a tracked NOTACOMPRARELACPRODUTO into a detached BD_NotaCompraRelacProduto by
        /// copying its five columns. A null entity yields null rather than an exception, which is
        /// how "no link for this name" reaches callers of the name lookup.
        /// </summary>
        private BD_NotaCompraRelacProduto getNotaCompraRelacProdutoPK(NOTACOMPRARELACPRODUTO notacomprarelacproduto)
        {
            try
            {
                BD_NotaCompraRelacProduto vBD_NotaCompraRelacProduto = null;
                if (notacomprarelacproduto != null)
                {
                    vBD_NotaCompraRelacProduto = new BD_NotaCompraRelacProduto()
                        {
                            IDPROD = notacomprarelacproduto.IDPROD,
                            IDPRODSIMPLES = notacomprarelacproduto.IDPRODSIMPLES,
                            MULTIPLO = notacomprarelacproduto.MULTIPLO,
                            IDNATFIN = notacomprarelacproduto.IDNATFIN,
                            NOMEPRODUTOSEFAZ = notacomprarelacproduto.NOMEPRODUTOSEFAZ
                        };
                }
                return vBD_NotaCompraRelacProduto;
            }

            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Buscar produto pelo nome do produto da NF-e (com campo XPROD)
        /// </summary>
        /// <param name="nomeProdutoSefaz"></param>
        /// <returns></returns>
        public BD_NotaCompraRelacProduto getNotaCompraRelacProdutoByNomeProdutoSefaz(string nomeProdutoSefaz)
        {
            try
            {
                // Exact equality on the stored NF-e product name with no ordering. If several rows
                // share a name, which one comes back is left to the database. With no match the
                // result is null, and getNotaCompraRelacProdutoPK passes that null through.
                NOTACOMPRARELACPRODUTO notacomprarelacproduto = ConexaoEntity.uNIPRODEntities.NOTACOMPRARELACPRODUTO.FirstOrDefault
                    (row =>
                        row.NOMEPRODUTOSEFAZ == nomeProdutoSefaz);
                return getNotaCompraRelacProdutoPK(notacomprarelacproduto);
            }

            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// insert registro assoc produto nf-e
        /// </summary>
        /// <param name="nomeProdutoSefaz"></param>
        /// <param name="idProd"></param>
        /// <param name="idProdSimples"></param>
        /// <param name="idNatFin"></param>
        /// <param name="multiplo"></param>
        public void insertNotaCompraRelacProduto(string nomeProdutoSefaz, int? idProd, int? idProdSimples, int idNatFin, decimal multiplo)
        {

            try
            {
                // IDPROD and IDPRODSIMPLES are both nullable, so a name can point to either, both
                // or neither. No check for an existing row with the same name is made here, and
                // inserting one name twice leaves rows the name lookups cannot tell apart.
                NOTACOMPRARELACPRODUTO notacomprarelacproduto = new NOTACOMPRARELACPRODUTO()
                {
                    NOMEPRODUTOSEFAZ = nomeProdutoSefaz,
                    IDPROD = idProd,
                    IDPRODSIMPLES = idProdSimples,
                    IDNATFIN = idNatFin,
                    MULTIPLO = multiplo,
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRARELACPRODUTO.Add(notacomprarelacproduto);
                // The row is written at once. Any failure, such as a constraint rejecting the
                // insert, leaves through the catch below.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// update detalhe do registro assoc produto nf-e
        /// </summary>
        /// <param name="nomeProdutoSefaz"></param>
        public void updateNotaCompraRelacProdutoDetalhesByNomeProdutoSefaz(string nomeProdutoSefaz, int? idProdNovo, int? idProdSimplesNovo, int idNatFin, decimal multiplo)
        {
            try
            {
                // The row is read through uNIPRODEntities but saved through
                // uNIPRODEntitiesModificacao. The changes are persisted only when both names refer
                // to the same context instance; otherwise this SaveChanges has nothing tracked to
                // write.
                NOTACOMPRARELACPRODUTO notacomprarelacproduto = ConexaoEntity.uNIPRODEntities.NOTACOMPRARELACPRODUTO.FirstOrDefault
                    (row =>
                        row.NOMEPRODUTOSEFAZ == nomeProdutoSefaz);

                // When no row has this name, the call does nothing and reports nothing; it never
                // inserts a row.
                if (notacomprarelacproduto != null)
                {
                    // All four columns are overwritten. Passing null for idProdNovo or
                    // idProdSimplesNovo clears that link instead of keeping the old value.
                    notacomprarelacproduto.IDPROD = idProdNovo;
                    notacomprarelacproduto.IDPRODSIMPLES = idProdSimplesNovo;
                    notacomprarelacproduto.IDNATFIN = idNatFin;
                    notacomprarelacproduto.MULTIPLO = multiplo;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// update idNatFin do registro assoc produto nf-e
        /// </summary>
        /// <param name="nomeProdutoSefaz"></param>
        public void updateNotaCompraRelacProdutoIdNatFinByNomeProdutoSefaz(string nomeProdutoSefaz, int idNatFin)
        {
            try
            {
                NOTACOMPRARELACPRODUTO notacomprarelacproduto = ConexaoEntity.uNIPRODEntities.NOTACOMPRARELACPRODUTO.FirstOrDefault
                    (row =>
                        row.NOMEPRODUTOSEFAZ == nomeProdutoSefaz);

                // Only IDNATFIN changes here. The rest of the row is untouched, and a missing name
                // is again a silent no-op.
                if (notacomprarelacproduto != null)
                {
                    notacomprarelacproduto.IDNATFIN = idNatFin;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<BD_CTRC> preencherCTRC(IQueryable<CTRC> listaEntity)
        {
            try
            {
                // Because listaEntity is an IQueryable, the Select is translated into the SQL
                // column list, and ToList executes it. A BD_CTRC property not assigned here keeps
                // its default value. An empty query returns an empty list, not null.
                List<BD_CTRC> lista = listaEntity.Select(row => new BD_CTRC
                {
                    IDCTRC = row.IDCTRC,
                    IDEMP = row.IDEMP,
                    IDTRA = row.IDTRA,
                    CNPJEMITENTE = row.CNPJEMITENTE,
                    NOMEEMITENTE = row.NOMEEMITENTE,
                    CNPJREMETENTE = row.CNPJREMETENTE,
                    NOMEREMETENTE = row.NOMEREMETENTE,
                    CNPJDESTINATARIO = row.CNPJDESTINATARIO,
                    NOMEDESTINATARIO = row.NOMEDESTINATARIO,
                    NUMERO = row.NUMERO,
                    SERIE = row.SERIE,
                    CHAVEACESSO = row.CHAVEACESSO,
                    DATAEMISSAO = row.DATAEMISSAO,
                    PESOBASECALCULO = row.PESOBASECALCULO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCARGA = row.VALORCARGA,
                    VALORICMS = row.VALORICMS,
                    ALIQICMS = row.ALIQICMS,
                    CODCFOP = row.CODCFOP,
                    ISENTRADA = row.ISENTRADA,
                    ISPORNOSSACONTA = row.ISPORNOSSACONTA,
                    ISHOMOLOGADO = row.ISHOMOLOGADO,
                    ISDPGERADA = row.ISDPGERADA,
                    INFOADICIONALTRANSPORTE = row.INFOADICIONALTRANSPORTE,
                    INFOADICIONALSERVICO = row.INFOADICIONALSERVICO,
                    IDSTATUSCTRC = row.IDSTATUSCTRC,
                    IDTIPOTOMADOR = row.IDTIPOTOMADOR,
                    IDTIPODATAPROGRAMADA = row.IDTIPODATAPROGRAMADA,
                    DATAPROGRAMADAINICIO = row.DATAPROGRAMADAINICIO,
                    DATAPROGRAMADAFIM = row.DATAPROGRAMADAFIM,
                    NSUIMPORTACAO = row.NSUIMPORTACAO,
                }).ToList();

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        public BD_CTRC getCTRCByIdCTRC(int idCTRC)
        {
            try
            {
                // The id filter stays inside the query, so only matching rows are fetched before
                // the projection.
                IQueryable<CTRC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRC
                    .Where(row => row.IDCTRC == idCTRC);

                List<BD_CTRC> lista = preencherCTRC(listaEntity);

                // With no CTRC for idCTRC, the list is empty and the method returns null.
                BD_CTRC vCTRC = lista?.FirstOrDefault();

                return vCTRC;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_CTRC> getCTRCByEmissaoValidoHomologado(DateTime dataEmissaoInicio,DateTime dataEmissaoFim)
        {
            try
            {
                // Only the calendar day of each argument is kept. For example, a start at 15:30
                // becomes 00:00:00 of that day and an end at 08:00 becomes 23:59:59 of its day, so
                // both whole days are covered. An emission stored with fractional seconds after
                // 23:59:59 still falls outside the range.
                DateTime dataInicioAux = new DateTime(dataEmissaoInicio.Year, dataEmissaoInicio.Month, dataEmissaoInicio.Day,
                    0,0,0);

                DateTime dataFimAux = new DateTime(dataEmissaoFim.Year, dataEmissaoFim.Month, dataEmissaoFim.Day,
                    23, 59, 59);

                // Keeps only CTRCs whose related status is not marked cancelled and that are
                // homologated. A start day later than the end day matches nothing and returns an
                // empty list.
                IQueryable<CTRC> listaEntity = ConexaoEntity.uNIPRODEntities.CTRC
                    .Where(row => row.DATAEMISSAO >= dataInicioAux && row.DATAEMISSAO <= dataFimAux &&
                    row.CTRCSTATUS.ISCANCELADO == false && row.ISHOMOLOGADO == true);

                List<BD_CTRC> lista = preencherCTRC(listaEntity);

                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #region Identificar CTRC para Reconciliação com a SEFAZ

        /// <summary>
        /// Everything is built as a single query over listaEntity and uNIPRODEntities.ENDERECOes,
        /// so the address subquery and join run in the same SQL statement as the CTRC filter. As a
        /// worked case, if the clients with the recipient's CNPJ have addresses 7 and 12, address 7
        /// supplies UFDESTINATARIO. If two clients share that CNPJ, the smallest id among all their
        /// addresses wins. With no such address, the left join finds nothing and UFDESTINATARIO
        /// comes back null.
        /// </summary>
        public List<SC_Ctrc> preencherCTRCScript(IQueryable<CTRC> listaEntity,UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // A UF do destinatário é a do primeiro endereço (menor id) do cliente com o CNPJ, por um
                // left join (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                List<SC_Ctrc> lista = (from row in listaEntity
                                       let idEnderecoDest = uNIPRODEntities.ENDERECOes.Where(endereco => endereco.CLIENTE.CNPJCPF == row.CNPJDESTINATARIO).Min(endereco => (int?)endereco.IDENDERECO)
                                       join end in uNIPRODEntities.ENDERECOes on idEnderecoDest equals (int?)end.IDENDERECO into enderecos
                                       from end in enderecos.DefaultIfEmpty()
                                       select new SC_Ctrc
                {
                    // Besides the same columns that preencherCTRC copies, this projection reads
                    // names through the EMPRESA, TRANSPORTADORA, CTRCSTATUS and CTRCTOMADORTIPO
                    // navigations. QUANTCHAVERELAC counts the related CTRCNOTARELAC rows, which
                    // are evaluated in SQL per CTRC instead of being loaded.
                    IDCTRC = row.IDCTRC,
                    IDEMP = row.IDEMP,
                    IDTRA = row.IDTRA,
                    CNPJEMITENTE = row.CNPJEMITENTE,
                    NOMEEMITENTE = row.NOMEEMITENTE,
                    CNPJREMETENTE = row.CNPJREMETENTE,
                    NOMEREMETENTE = row.NOMEREMETENTE,
                    CNPJDESTINATARIO = row.CNPJDESTINATARIO,
                    NOMEDESTINATARIO = row.NOMEDESTINATARIO,
                    UFDESTINATARIO = end.UF,
                    NUMERO = row.NUMERO,
                    SERIE = row.SERIE,
                    CHAVEACESSO = row.CHAVEACESSO,
                    DATAEMISSAO = row.DATAEMISSAO,
                    PESOBASECALCULO = row.PESOBASECALCULO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCARGA = row.VALORCARGA,
                    VALORICMS = row.VALORICMS,
                    ALIQICMS = row.ALIQICMS,
                    CODCFOP = row.CODCFOP,
                    ISENTRADA = row.ISENTRADA,
                    ISPORNOSSACONTA = row.ISPORNOSSACONTA,
                    ISHOMOLOGADO = row.ISHOMOLOGADO,
                    ISDPGERADA = row.ISDPGERADA,
                    INFOADICIONALTRANSPORTE = row.INFOADICIONALTRANSPORTE,
                    INFOADICIONALSERVICO = row.INFOADICIONALSERVICO,
                    IDSTATUSCTRC = row.IDSTATUSCTRC,
                    IDTIPOTOMADOR = row.IDTIPOTOMADOR,
                    IDTIPODATAPROGRAMADA = row.IDTIPODATAPROGRAMADA,
                    DATAPROGRAMADAINICIO = row.DATAPROGRAMADAINICIO,
                    DATAPROGRAMADAFIM = row.DATAPROGRAMADAFIM,
                    NSUIMPORTACAO = row.NSUIMPORTACAO,
                    NOMEEMPRESA = row.EMPRESA.NOME,
                    NOMEFANTASIATRANSPOTADORA = row.TRANSPORTADORA.NOMEFANTASIA,
                    CNPJTRANSPORTADORA = row.TRANSPORTADORA.CNPJCPF,
                    DESCCTRCSTATUS = row.CTRCSTATUS.DESCRICAO,
                    DESCTIPOTOMADOR = row.CTRCTOMADORTIPO.DESCRICAO,
                    QUANTCHAVERELAC = row.CTRCNOTARELAC.Count(),
                }).ToList();

                return lista;
            }
            catch (Exception e)
            {
                // Failures here are rethrown through lancarExcecaoInnerException, whereas
                // preencherCTRC uses lancarExcecao, so callers of the two projections receive
                // exceptions built by different helpers.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion
    }
}
