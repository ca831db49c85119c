/*
 * Reads, inserts and updates invoice item rows (NOTAITEM) and sums their quantities. Both reads
 * load entities and pass each one through getNotaItemByPK, the single place where a NOTAITEM is
 * copied field by field into the BD_NotaItem model. A column added to the model therefore only
 * needs mapping there. Reads go through uNIPRODEntities, while insertNotaItem adds to
 * uNIPRODEntitiesModificacao and saves at once, so each insert is written by its own SaveChanges.
 * Each public method passes any exception to Excecao.lancarExcecao and throws what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTAITEM

        /// <summary>
        /// Copia o item da nota para BD_NotaItem; null quando o item é null. QUANTPRODUZIDA e
        /// CODSTATUSPROD não existem em NOTAITEM e ficam nulos; BASEPISCOFINS recebe BASEPIS, a
        /// base comum de PIS e COFINS.
        /// </summary>
        private BD_NotaItem getNotaItemByPK(NOTAITEM notaItemEntity)
        {
            // Starts as null so that a missing item, such as a FirstOrDefault miss in
            // getNotaItemByIdNotaIdSeq, passes straight through as a null result instead of
            // raising.
            BD_NotaItem retorno = null;
            if (notaItemEntity != null)
            {
                // Only the listed columns are copied: tax identifiers such as IDPISALIQ, plus
                // BASECOFINS, CSTIPI and the freight and ICMS sharing values that insertNotaItem
                // writes, are not set here. IDNAT goes through GetValueOrDefault, so a null nature
                // becomes 0 and cannot be told apart from id 0.
                retorno = new BD_NotaItem
                {
                    IDEMP = notaItemEntity.IDEMP,
                    IDNOTA = notaItemEntity.IDNOTA,
                    IDSEQITEM = notaItemEntity.IDSEQITEM,
                    IDPROD = notaItemEntity.IDPROD,
                    IDEDICAO = notaItemEntity.IDEDICAO,
                    VOLUME = notaItemEntity.VOLUME,
                    PRECOUNITARIOINICIAL = notaItemEntity.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = notaItemEntity.PRECOUNITARIO,
                    QUANTIDADE = notaItemEntity.QUANTIDADE,
                    QUANTIDADEAFATURAR = notaItemEntity.QUANTIDADEAFATURAR,
                    VALORDESCONTO = notaItemEntity.VALORDESCONTO,
                    VALORFRETE = notaItemEntity.VALORFRETE,
                    VALORCLICHE = notaItemEntity.VALORCLICHE,
                    ALIQPIS = notaItemEntity.ALIQPIS,
                    VALORPIS = notaItemEntity.VALORPIS,
                    ALIQCOFINS = notaItemEntity.ALIQCOFINS,
                    VALORCOFINS = notaItemEntity.VALORCOFINS,
                    BASEIPI = notaItemEntity.BASEIPI,
                    ALIQIPI = notaItemEntity.ALIQIPI,
                    VALORIPI = notaItemEntity.VALORIPI,
                    BASEICMS = notaItemEntity.BASEICMS,
                    ALIQICMS = notaItemEntity.ALIQICMS,
                    VALORICMS = notaItemEntity.VALORICMS,
                    MODBASEST = notaItemEntity.MODBASEST,
                    ALIQMVAST = notaItemEntity.ALIQMVAST,
                    BASEICMSST = notaItemEntity.BASEICMSST,
                    ALIQICMSST = notaItemEntity.ALIQICMSST,
                    VALORICMSST = notaItemEntity.VALORICMSST,
                    BASEISS = notaItemEntity.BASEISS,
                    ALIQISS = notaItemEntity.ALIQISS,
                    VALORISS = notaItemEntity.VALORISS,
                    ALIQST = notaItemEntity.ALIQST,
                    BASEICMSSTRET = notaItemEntity.BASEICMSSTRET,
                    VALORICMSSTRET = notaItemEntity.VALORICMSSTRET,
                    BASEFCPSTRET = notaItemEntity.BASEFCPSTRET,
                    ALIQFCPSTRET = notaItemEntity.ALIQFCPSTRET,
                    VALORFCPSTRET = notaItemEntity.VALORFCPSTRET,
                    ALIQREDBASEICMSEFET = notaItemEntity.ALIQREDBASEICMSEFET,
                    BASEICMSEFET = notaItemEntity.BASEICMSEFET,
                    ALIQICMSEFET = notaItemEntity.ALIQICMSEFET,
                    VALORICMSEFET = notaItemEntity.VALORICMSEFET,
                    CFOP = notaItemEntity.CFOP,
                    CST = notaItemEntity.CST,
                    BASEISSRF = notaItemEntity.BASEISSRF,
                    ALIQISSRF = notaItemEntity.ALIQISSRF,
                    VALORISSRF = notaItemEntity.VALORISSRF,
                    BASEIRRF = notaItemEntity.BASEIRRF,
                    ALIQIRRF = notaItemEntity.ALIQIRRF,
                    VALORIRRF = notaItemEntity.VALORIRRF,
                    ALIQPISRF = notaItemEntity.ALIQPISRF,
                    VALORPISRF = notaItemEntity.VALORPISRF,
                    ALIQCOFINSRF = notaItemEntity.ALIQCOFINSRF,
                    VALORCOFINSRF = notaItemEntity.VALORCOFINSRF,
                    ALIQCSLLRF = notaItemEntity.ALIQCSLLRF,
                    VALORCSLLRF = notaItemEntity.VALORCSLLRF,
                    REDUCAOBASEICMS = notaItemEntity.REDUCAOBASEICMS,
                    VALORBRUTO = notaItemEntity.VALORBRUTO,
                    VALORFINANCEIRO = notaItemEntity.VALORFINANCEIRO,
                    VALORLIQUIDO = notaItemEntity.VALORLIQUIDO,
                    IDNAT = notaItemEntity.IDNAT.GetValueOrDefault(),
                    BASEPISCOFINS = notaItemEntity.BASEPIS
                };
            }
            return retorno;
        }

        /// <summary>
        /// Item idSeqItem da nota idNota, ou null quando não existe.
        /// </summary>
        public BD_NotaItem getNotaItemByIdNotaIdSeq(int idNota, int idSeqItem)
        {
            try
            {
                // FirstOrDefault on the pair IDNOTA and IDSEQITEM returns null when no row
                // matches, and getNotaItemByPK then returns null as well.
                NOTAITEM notaItemEntity = ConexaoEntity.uNIPRODEntities.NOTAITEM.FirstOrDefault(row => row.IDNOTA == idNota && row.IDSEQITEM == idSeqItem);
                return getNotaItemByPK(notaItemEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Itens da nota em ordem de IDSEQITEM; lista vazia quando a nota não tem itens.
        /// </summary>
        public List<BD_NotaItem> getNotaItemByIdNotaNovo(int idNota)
        {
            try
            {
                List<BD_NotaItem> lista = new List<BD_NotaItem>();
                // ToList loads the ordered entities before mapping because getNotaItemByPK is a
                // local method the query provider could not translate; the list keeps the
                // IDSEQITEM order. For a note without items the loop does not run, and the empty
                // list created above is returned rather than null.
                foreach (NOTAITEM notaItemEntity in ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).OrderBy(row => row.IDSEQITEM).ToList())
                {
                    // Each loaded entity is non-null, so getNotaItemByPK always returns an object
                    // here and the list holds no null entries.
                    lista.Add(getNotaItemByPK(notaItemEntity));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        //insert
        /// <summary>
        /// Insere o item com os valores informados; VALORDESCONTOSUFRAMA fica 0.
        /// </summary>
        public void insertNotaItem(int idEmp, int idNota, int idSeqItem, int idProd, int idEdicao,
                            int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeAFaturar,
                            decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idNat,
                            int? idPisAliq, int? idPisBase, decimal? basePis, decimal? aliqPis, decimal? valorPis,
                            int? idCofinsAliq, int? idCofinsBase, decimal? baseCofins, decimal? aliqCofins, decimal? valorCofins,
                            int? idIpiAliq, int? idIpiBase, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string CodEnquadramentoIpi,
                            int? idIcmsAliq, int? idIcmsBase, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms,
                            decimal? reducaoBaseICMS,
                            int? idIssAliq, int? idIssBase, decimal? baseIss, decimal? aliqIss, decimal? valorIss,
                            decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf,
                            int? idIrrfAliq, int? idIrrfBase, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf,
                            decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf,
                            decimal? aliqCsllrf, decimal? valorCsllrf, int? modBaseST, decimal? aliqMVAST,
                            decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet,
                            decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet,
                            decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet,
                            decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino,
                            decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp,
                            string cfop, string cst, decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            // Building the entity and saving it both sit inside the try, so a failure while saving
            // reaches Excecao.lancarExcecao like any read error, and nothing is retried.
            try
            {
                // Each parameter goes to its matching column with no rounding or check. The keys
                // idEmp, idNota, idSeqItem, idProd and idEdicao and the three totals are
                // non-nullable and always get a value, while any null among the other arguments is
                // stored as null.
                NOTAITEM linha = new NOTAITEM
                {
                    IDEMP = idEmp,
                    IDNOTA = idNota,
                    IDSEQITEM = idSeqItem,
                    IDPROD = idProd,
                    IDEDICAO = idEdicao,
                    VOLUME = volume,
                    PRECOUNITARIOINICIAL = precoUnitarioInicial,
                    PRECOUNITARIO = precoUnitario,
                    QUANTIDADE = quantidade,
                    QUANTIDADEAFATURAR = quantidadeAFaturar,
                    VALORDESCONTO = valorDesconto,
                    VALORFRETE = valorFrete,
                    VALORCLICHE = valorCliche,
                    IDNAT = idNat,
                    IDPISALIQ = idPisAliq,
                    IDPISBASE = idPisBase,
                    BASEPIS = basePis,
                    ALIQPIS = aliqPis,
                    VALORPIS = valorPis,
                    IDCOFINSALIQ = idCofinsAliq,
                    IDCOFINSBASE = idCofinsBase,
                    BASECOFINS = baseCofins,
                    ALIQCOFINS = aliqCofins,
                    VALORCOFINS = valorCofins,
                    IDIPIALIQ = idIpiAliq,
                    IDIPIBASE = idIpiBase,
                    BASEIPI = baseIpi,
                    ALIQIPI = aliqIpi,
                    VALORIPI = valorIpi,
                    CSTIPI = cstIpi,
                    CODENQUADRAMENTOIPI = CodEnquadramentoIpi,
                    IDICMSALIQ = idIcmsAliq,
                    IDICMSBASE = idIcmsBase,
                    BASEICMS = baseIcms,
                    ALIQICMS = aliqIcms,
                    VALORICMS = valorIcms,
                    REDUCAOBASEICMS = reducaoBaseICMS,
                    IDISSALIQ = idIssAliq,
                    IDISSBASE = idIssBase,
                    BASEISS = baseIss,
                    ALIQISS = aliqIss,
                    VALORISS = valorIss,
                    BASEISSRF = baseIssrf,
                    ALIQISSRF = aliqIssrf,
                    VALORISSRF = valorIssrf,
                    IDIRRFALIQ = idIrrfAliq,
                    IDIRRFBASE = idIrrfBase,
                    BASEIRRF = baseIrrf,
                    ALIQIRRF = aliqIrrf,
                    VALORIRRF = valorIrrf,
                    ALIQPISRF = aliqPisrf,
                    VALORPISRF = valorPisrf,
                    ALIQCOFINSRF = aliqCofinsrf,
                    VALORCOFINSRF = valorCofinsrf,
                    ALIQCSLLRF = aliqCsllrf,
                    VALORCSLLRF = valorCsllrf,
                    MODBASEST = modBaseST,
                    ALIQMVAST = aliqMVAST,
                    BASEICMSST = baseICMSST,
                    ALIQICMSST = aliqICMSST,
                    VALORICMSST = valorICMSST,
                    ALIQST = aliqST,
                    BASEICMSSTRET = baseICMSSTRet,
                    VALORICMSSTRET = valorICMSSTRet,
                    BASEFCPSTRET = baseFCPSTRet,
                    ALIQFCPSTRET = aliqFCPSTRet,
                    VALORFCPSTRET = valorFCPSTRet,
                    ALIQREDBASEICMSEFET = aliqRedBaseICMSEfet,
                    BASEICMSEFET = baseICMSEfet,
                    ALIQICMSEFET = aliqICMSEfet,
                    VALORICMSEFET = valorICMSEfet,
                    VALORICMSFRETE = valorIcmsFrete,
                    VALORPISFRETE = valorPisFrete,
                    VALORCOFINSFRETE = valorCofinsFrete,
                    ALIQINTERNAICMSDESTINO = aliqInternaIcmsDestino,
                    ALIQPARTICMSDESTINO = aliqPartIcmsDestino,
                    VALORPARTICMSORIGEM = valorPartIcmsOrigem,
                    VALORPARTICMSDESTINO = valorPartIcmsDestino,
                    ALIQFCP = aliqFcp,
                    VALORFCP = valorFcp,
                    CFOP = cfop,
                    CST = cst,
                    VALORBRUTO = valorBruto,
                    VALORFINANCEIRO = valorFinanceiro,
                    VALORLIQUIDO = valorLiquido
                };
                // The row is added and saved right away on the modification context, so the item
                // is in the database when the method returns; a rejected save, such as a
                // constraint failure, surfaces through the catch below.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTAITEM.Add(linha);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        //update
        /// <summary>
        /// Grava a QUANTIDADEAFATURAR do item; nada é gravado quando o item não existe.
        /// </summary>
        public void updateNotaItemUpdateQuantAFaturar(int idNota, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                // The new quantity replaces the stored value rather than being added to it, unlike
                // the cancellation methods that add quantities back to origin items.
                NOTAITEM linha = ConexaoEntity.uNIPRODEntities.NOTAITEM.FirstOrDefault(row => row.IDNOTA == idNota && row.IDSEQITEM == idSeqItem);
                if (linha != null)
                {
                    // The value is written exactly as given; zero or a negative quantity is stored
                    // the same way, since nothing checks it.
                    linha.QUANTIDADEAFATURAR = quantidadeAFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        //scalar
        /// <summary>
        /// Soma da QUANTIDADE dos itens da nota; null quando a nota não tem itens.
        /// </summary>
        public decimal? scalarNotaItemSumQuantByIdNota(int idNota)
        {
            try
            {
                // The sum runs in the database over the nullable QUANTIDADE, and rows with a null
                // quantity add nothing. Example: items with 10, null and 2.5 give 12.5, while a
                // note whose items all have null quantities also gives null.
                return ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).Sum(row => row.QUANTIDADE);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Soma da QUANTIDADEAFATURAR dos itens da nota; null quando a nota não tem itens.
        /// </summary>
        public decimal? scalarNotaItemSumQuantAFaturarByIdNota(int idNota)
        {
            try
            {
                // Same as the quantity sum but over QUANTIDADEAFATURAR. When
                // updateNotaItemCancelarNotasOrigem adds quantities back to this note's items,
                // this total grows by the same amount. Example: items with 4 and 6 still to
                // invoice give 10.
                return ConexaoEntity.uNIPRODEntities.NOTAITEM.Where(row => row.IDNOTA == idNota).Sum(row => row.QUANTIDADEAFATURAR);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
