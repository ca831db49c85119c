/*
 * Turns a query of order items into a list of flat SC_PedidoItem records for scripting, copying
 * fields from each item and from its order, company, edition, product, product class, subcategory,
 * paper grammage and production status. The single method composes a projection onto the caller's
 * query, runs it once, and hands any failure to Excecao.lancarExcecao, throwing whatever that
 * returns. It keeps no state of its own, so it can be called with any filtered or ordered
 * PEDIDOITEM query built elsewhere in DAOComercial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO {
    internal partial class DAOComercial {
        /// <summary>
        /// Returns one SC_PedidoItem per row the query yields, in the query's order, and an empty
        /// list when the query matches nothing. The caller's filters stay in force because the
        /// projection is added on top of the query rather than applied to loaded entities.
        /// </summary>
        private List<SC_PedidoItem> preencherPedidoItemScript(IQueryable<PEDIDOITEM> listaPedidoItem) {
            // The try covers the ToList call too, which matters because that is when the query
            // actually runs.
            try {
                // On an IQueryable, Select only extends the query expression, so the
                // related-entity paths are handed to the query provider along with the item
                // columns. Nothing executes until ToList, and the list is fully built before it is
                // returned.
                return listaPedidoItem.Select(row => new SC_PedidoItem {
                    NOMEEMPRESA = row.PEDIDO.EMPRESA.NOME,
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    CODARQUIVOEDICAO = row.EDICAO.CODARQUIVO,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    CODIGOPROD = row.PRODUTO.CODIGOPROD,
                    CODFORMAFISCAL = row.PRODUTO.CODFORMAFISCAL,
                    CODUND = row.PRODUTO.CODUND,
                    IDPAPELGRAMATURA = row.PRODUTO.IDPAPELGRAMATURA,
                    IDCLASSE = row.PRODUTO.IDCLASSE,
                    IDCATEGORIA = row.PRODUTO.IDCATEGORIA,
                    IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                    PESOLIQUIDO = row.PRODUTO.PESOLIQUIDO,
                    ALTURA = row.PRODUTO.ALTURA,
                    LARGURA = row.PRODUTO.LARGURA,
                    DESCPRODCLASSE = row.PRODUTO.PRODCLASSE.DESCRICAO,
                    DESCSUBCATEGORIA = row.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                    ISBOBINA = row.PRODUTO.PRODSUBCATEGORIA.ISBOBINA,
                    DESCPAPELGRAMATURA = row.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO,
                    NUMEROPED = row.PEDIDO.NUMEROPED,
                    DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                    DATASAIDA = row.PEDIDO.DATASAIDA,

                    IDEMP = row.IDEMP,
                    IDPED = row.IDPED,
                    IDSEQITEM = row.IDSEQITEM,
                    IDPROD = row.IDPROD,
                    IDEDICAO = row.IDEDICAO,
                    VOLUME = row.VOLUME,
                    PRECOUNITARIOINICIAL = row.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = row.PRECOUNITARIO,
                    QUANTIDADE = row.QUANTIDADE,
                    QUANTPRODUZIDA = row.QUANTPRODUZIDA,
                    QUANTFATURARESTOQUE = row.QUANTFATURARESTOQUE,
                    QUANTIDADEAFATURAR = row.QUANTIDADEAFATURAR,
                    CODSTATUSPROD = row.CODSTATUSPROD,
                    VALORDESCONTO = row.VALORDESCONTO,
                    VALORFRETE = row.VALORFRETE,
                    VALORCLICHE = row.VALORCLICHE,
                    IDLIBERARDESIGN = row.IDLIBERARDESIGN,
                    DATALIBERADESIGN = row.DATALIBERADESIGN,
                    DATALIBERAPRODUCAO = row.DATALIBERAPRODUCAO,
                    IDNAT = row.IDNAT,
                    BASEPISCOFINS = row.BASEPISCOFINS,
                    ALIQPIS = row.ALIQPIS,
                    VALORPIS = row.VALORPIS,
                    ALIQCOFINS = row.ALIQCOFINS,
                    VALORCOFINS = row.VALORCOFINS,
                    BASEIPI = row.BASEIPI,
                    ALIQIPI = row.ALIQIPI,
                    VALORIPI = row.VALORIPI,
                    BASEICMS = row.BASEICMS,
                    ALIQICMS = row.ALIQICMS,
                    VALORICMS = row.VALORICMS,
                    BASEISS = row.BASEISS,
                    ALIQISS = row.ALIQISS,
                    VALORISS = row.VALORISS,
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
                    ISBALCAO = row.ISBALCAO,
                    DESCSTATUSPRODITEM = row.PEDITEMSTATUSPROD.DESCRICAOAUX
                }).ToList();
            } catch(Exception e){
            // Any exception, whether from building the query or from running it, leaves through
            // the object that Excecao.lancarExcecao returns, called here with a null second
            // argument.
            throw Excecao.lancarExcecao(e, null);
            }

        }
    }
}
