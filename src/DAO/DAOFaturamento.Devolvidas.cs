/*
 * Reads and writes product returns kept in ZZDevolvidas (header) and ZZDevolvidasItem (items),
 * where an item's IDMOV holds the header's IDDEV. Plain reads map each entity through
 * getDevolucaoByPK. The script reads join the returned invoice, company, product, edition and
 * client specials, and add the delivery stage from getMovTemposNaoReentregaByListaIdNota.
 * insertDevolucao creates the header and insertDevolucaoItem adds items, each saving at once.
 * Items start unconfirmed, and updateDevolucaoConfirmadoByIdDevIdEmp sets one status on the header
 * and on all its items of that company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region DEVOLUCAO
        // ZZDevolvidas guarda a devolução: IDDEV é o idMov dado pelo serviço, IDMOV é a nota
        // devolvida e CONFIRMADO o status (1 = confirmada).

        private BD_Devolucao getDevolucaoByPK(ZZDevolvidas devolucaoEntity)
        {
            try
            {
                BD_Devolucao bD_Devolucao = null;
                // A null entity gives null, so getDevolucaoByIdDev returns null for an unknown id
                // instead of throwing.
                if (devolucaoEntity != null)
                {
                    // The return's IDMOV becomes IDNOTA and CONFIRMADO becomes IDSTATUSDEV.
                    bD_Devolucao = new BD_Devolucao
                    {
                        IDEMP = devolucaoEntity.IDEMP,
                        IDDEV = devolucaoEntity.IDDEV,
                        IDNOTA = devolucaoEntity.IDMOV,
                        HISTORICO = devolucaoEntity.HISTORICO,
                        CODUSUARIO = devolucaoEntity.Usuario,
                        DATA = devolucaoEntity.Data,
                        IDSTATUSDEV = devolucaoEntity.CONFIRMADO
                    };
                }
                return bD_Devolucao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_Devolucao getDevolucaoByIdDev(int idDev)
        {
            try
            {
                return getDevolucaoByPK(ConexaoEntity.uNIPRODEntities.ZZDevolvidas.FirstOrDefault(row => row.IDDEV == idDev));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Devolucao> getDevolucaoByIdNota(int idNota)
        {
            try
            {
                // Rows are materialized before mapping because getDevolucaoByPK runs in memory and
                // cannot be translated to SQL; an invoice without returns gives an empty list,
                // ordered by IDDEV.
                return ConexaoEntity.uNIPRODEntities.ZZDevolvidas
                    .Where(row => row.IDMOV == idNota)
                    .OrderBy(row => row.IDDEV)
                    .ToList()
                    .Select(row => getDevolucaoByPK(row))
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A devolução com os dados da nota devolvida (cliente, vendedor, tipo de movimento) e a
        /// etapa de entrega da linha de tempos da nota que não é de reentrega. Uma devolução sem
        /// nota traz esses campos vazios.
        /// </summary>
        private List<SC_Devolucao> preencherDevolucaoScript(IQueryable<ZZDevolvidas> listaDevolucao)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Left joins keep returns whose invoice or company is missing. Navigation through
                // a missing invoice yields null in the SQL result, and the flags are cast to bool?
                // so that case can be carried; a return with no invoice ends with ISBOLETO and
                // ISBONIFICACAO false.
                var lista = (from dev in listaDevolucao
                             join nota in contexto.NOTA on dev.IDMOV equals (int?)nota.IDNOTA into notas
                             from nota in notas.DefaultIfEmpty()
                             join emp in contexto.EMPRESAs on dev.IDEMP equals emp.IDEMP into emps
                             from emp in emps.DefaultIfEmpty()
                             orderby dev.IDDEV
                             select new
                             {
                                 DEV = dev,
                                 NOTA = nota,
                                 NOMEEMPRESA = emp.NOME,
                                 NOMEFANTASIA = nota.CLIENTE.NOMEFANTASIA,
                                 NOMEVENDEDOR = nota.VENDEDOR.NOME,
                                 ISBOLETO = (bool?)nota.TIPOMOVIMENTO.GERABOLETO,
                                 ISBONIFICACAO = (bool?)nota.TIPOMOVIMENTO.ISBONIFICACAO
                             }).ToList();
                // Collects the distinct invoice ids and loads their time rows in one query rather
                // than one per return; invoices without a non-redelivery time row are absent from
                // the dictionary.
                Dictionary<int, TMOVTEMPOS> tempos = getMovTemposNaoReentregaByListaIdNota(lista.Where(row => row.DEV.IDMOV != null).Select(row => row.DEV.IDMOV.Value).Distinct().ToList());
                // Every invoice field checks NOTA for null because of the left join: without an
                // invoice IDTIPOMOV is 0 and the rest are null. IDCONFIRMAENTREGA stays null
                // unless the invoice has a time row in the dictionary.
                return lista
                    .Select(ent => new SC_Devolucao
                    {
                        IDTIPOMOV = ent.NOTA == null ? 0 : ent.NOTA.IDTIPOMOV,
                        IDVEN = ent.NOTA == null ? null : ent.NOTA.IDVEN,
                        IDCLIENTE = ent.NOTA == null ? null : ent.NOTA.IDCLIENTE,
                        IDTRA = ent.NOTA == null ? null : ent.NOTA.IDTRA,
                        IDCARRO = ent.NOTA == null ? null : ent.NOTA.IDCARRO,
                        IDCONDPAG = ent.NOTA == null ? null : ent.NOTA.IDCONDPAG,
                        ISFRETEFOB = ent.NOTA == null ? null : ent.NOTA.ISFRETEFOB,
                        INFOENTREGA = ent.NOTA == null ? null : ent.NOTA.INFOENTREGA,
                        NUMERONOTA = ent.NOTA == null ? null : ent.NOTA.NUMERONOTA,
                        ISIPIBALCAOSUSPENSO = ent.NOTA == null ? null : ent.NOTA.ISIPIBALCAOSUSPENSO,
                        VOLUME = ent.NOTA == null ? null : ent.NOTA.VOLUME,
                        IDDEV = ent.DEV.IDDEV,
                        IDEMP = ent.DEV.IDEMP,
                        IDNOTA = ent.DEV.IDMOV,
                        HISTORICO = ent.DEV.HISTORICO,
                        CODUSUARIO = ent.DEV.Usuario,
                        IDSTATUSDEV = ent.DEV.CONFIRMADO,
                        DATA = ent.DEV.Data,
                        ISBOLETO = ent.ISBOLETO.GetValueOrDefault(),
                        IDCONFIRMAENTREGA = ent.DEV.IDMOV != null && tempos.ContainsKey(ent.DEV.IDMOV.Value) ? tempos[ent.DEV.IDMOV.Value].CONFIRMAENTREGA : null,
                        ISBONIFICACAO = ent.ISBONIFICACAO.GetValueOrDefault(),
                        NOMEFANTASIA = ent.NOMEFANTASIA,
                        NOMEVENDEDOR = ent.NOMEVENDEDOR,
                        NOMEEMPRESA = ent.NOMEEMPRESA
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public SC_Devolucao getDevolucaoScriptByIdDev(int idDev)
        {
            try
            {
                // Yields null when no return has that IDDEV.
                return preencherDevolucaoScript(ConexaoEntity.uNIPRODEntities.ZZDevolvidas.Where(row => row.IDDEV == idDev)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Devoluções ainda não confirmadas (CONFIRMADO diferente de 1, nulo incluído).
        /// </summary>
        public List<SC_Devolucao> getDevolucaoScriptByNaoConfirmadas()
        {
            try
            {
                return preencherDevolucaoScript(ConexaoEntity.uNIPRODEntities.ZZDevolvidas.Where(row => row.CONFIRMADO != 1));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void insertDevolucao(int idMov, int idEmp, int? idNota, int confirmado, string historico, string codUsuario, DateTime data)
        {
            try
            {
                // idMov becomes the return's IDDEV and idNota the returned invoice. CODCOLIGADA is
                // 1 only when an invoice is given, otherwise null. The byte cast keeps the low 8
                // bits in the default unchecked context, so 257 would be stored as 1.
                ZZDevolvidas devolucaoEntity = new ZZDevolvidas
                {
                    IDDEV = idMov,
                    IDEMP = idEmp,
                    CODCOLIGADA = idNota == null ? (int?)null : 1,
                    IDMOV = idNota,
                    CONFIRMADO = (byte)confirmado,
                    HISTORICO = historico,
                    Usuario = codUsuario,
                    Data = data
                };
                // Saved at once in the modification context; a failing save is rethrown through
                // lancarExcecaoInnerException.
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZDevolvidas.Add(devolucaoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Grava o status na devolução e nos seus itens da empresa. Devolução de outra empresa ou
        /// inexistente não muda nada.
        /// </summary>
        public void updateDevolucaoConfirmadoByIdDevIdEmp(int idDev, int idEmp, byte confirmado)
        {
            try
            {
                ZZDevolvidas devolucaoEntity = ConexaoEntity.uNIPRODEntities.ZZDevolvidas.FirstOrDefault(row => row.IDDEV == idDev && row.IDEMP == idEmp);
                if (devolucaoEntity != null)
                {
                    devolucaoEntity.CONFIRMADO = confirmado;
                    // Items are matched by their IDMOV, which holds the return id, and by the same
                    // company, so every item of the return gets the header's status.
                    foreach (ZZDevolvidasItem itemEntity in ConexaoEntity.uNIPRODEntitiesModificacao.ZZDevolvidasItem.Where(row => row.IDMOV == idDev && row.IDEMP == idEmp).ToList())
                    {
                        itemEntity.CONFIRMADO = confirmado;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Status da devolução; nulo quando ela não existe ou não tem status.
        /// </summary>
        public byte? scalarDevolucaoConfirmadoByIdDev(int idDev)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.ZZDevolvidas
                    .Where(row => row.IDDEV == idDev)
                    .Select(row => row.CONFIRMADO)
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region DEVOLUCAO ITEM
        // ZZDevolvidasItem: IDMOV é a devolução (IDDEV), IDMOVItem o item da nota devolvida
        // (IDSEQITEM), CLICHE a edição e CONFIRMADO o status do item.

        /// <summary>
        /// Itens da devolução com os preços do item da nota, o produto, a edição e o múltiplo
        /// especial do cliente da nota para o produto e a edição. O modelo não tem a contagem de
        /// bobinas do item: COUNTBOBINAS fica 0 e o volume sai dos múltiplos.
        /// </summary>
        public List<SC_DevolucaoItem> getDevolucaoItemScriptByIdDev(int idDev)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Starts from the return's items and left joins the header, the invoice item, the
                // product and the invoice, so an item is kept even when any of them is missing.
                // The invoice item is found by the header's IDMOV together with the item's
                // IDMOVItem; IDNOTA is cast to int? so both anonymous keys have the same member
                // types.
                var lista = (from item in contexto.ZZDevolvidasItem
                             where item.IDMOV == idDev
                             join dev in contexto.ZZDevolvidas on item.IDMOV equals dev.IDDEV into devs
                             from dev in devs.DefaultIfEmpty()
                             join notaItem in contexto.NOTAITEM on new { IDNOTA = dev.IDMOV, IDSEQITEM = item.IDMOVItem } equals new { IDNOTA = (int?)notaItem.IDNOTA, notaItem.IDSEQITEM } into notaItens
                             from notaItem in notaItens.DefaultIfEmpty()
                             join prod in contexto.PRODUTOes on item.IDPRD equals (int?)prod.IDPROD into prods
                             from prod in prods.DefaultIfEmpty()
                             join nota in contexto.NOTA on dev.IDMOV equals (int?)nota.IDNOTA into notas
                             from nota in notas.DefaultIfEmpty()
                             orderby item.IDMOVItem
                             select new
                             {
                                 ITEM = item,
                                 IDNOTA = dev.IDMOV,
                                 NOTAITEM = notaItem,
                                 PRODUTO = prod,
                                 IDCLIENTE = nota.IDCLIENTE
                             }).ToList();

                // CLICHE holds the edition id as text, as insertDevolucaoItem writes it; text that
                // is not a whole number gives 0, so "15" maps to 15 and "abc" to 0.
                Func<string, int> idEdicaoDoCliche = cliche => { int id; return int.TryParse(cliche, out id) ? id : 0; };
                List<int> listaIdEdicao = lista.Select(row => idEdicaoDoCliche(row.ITEM.CLICHE)).Distinct().ToList();
                // Editions are loaded once for all items and keyed by id; an id with no edition
                // leaves the edition fields null below.
                Dictionary<int, EDICAO> edicoes = contexto.EDICAO.Where(ed => listaIdEdicao.Contains(ed.IDEDICAO)).ToList().ToDictionary(ed => ed.IDEDICAO);
                // Client ids become text because the special multiples store IDCLIENTE as a
                // string; all specials of those clients are loaded in one query and filtered per
                // item in memory.
                List<string> listaIdCliente = lista.Where(row => row.IDCLIENTE != null).Select(row => row.IDCLIENTE.ToString()).Distinct().ToList();
                List<CLIENTEPRODEDICAO> especiais = contexto.CLIENTEPRODEDICAOs.Where(cpe => listaIdCliente.Contains(cpe.IDCLIENTE)).ToList();

                return lista.Select(row =>
                {
                    int idEdicao = idEdicaoDoCliche(row.ITEM.CLICHE);
                    EDICAO edicao = edicoes.ContainsKey(idEdicao) ? edicoes[idEdicao] : null;
                    // Matches client, product and parsed edition; with several matches the first
                    // loaded one is used, and an item whose invoice has no client gets no special
                    // multiple.
                    CLIENTEPRODEDICAO especial = row.IDCLIENTE == null ? null : especiais.FirstOrDefault(cpe => cpe.IDCLIENTE == row.IDCLIENTE.ToString()
                                                    && cpe.IDPRD == row.ITEM.IDPRD && cpe.IDEDICAO == idEdicao);
                    // IDSEQITEM and IDDEVITEM both carry the item's IDMOVItem, and IDNOTA comes
                    // from the header, so it is null when the header is missing.
                    return new SC_DevolucaoItem
                    {
                        COUNTBOBINAS = 0,
                        MULTIPLOPROD = row.PRODUTO == null ? null : row.PRODUTO.MULTIPLO,
                        MULTIPLOESPECIAL = especial == null ? null : especial.MULTIPLOESPECIAL,
                        IDNOTA = row.IDNOTA,
                        IDSEQITEM = row.ITEM.IDMOVItem,
                        PRECOUNITARIO = row.NOTAITEM == null ? null : row.NOTAITEM.PRECOUNITARIO,
                        PRECOUNITARIOINICIAL = row.NOTAITEM == null ? null : row.NOTAITEM.PRECOUNITARIOINICIAL,
                        VALORCLICHE = row.NOTAITEM == null ? null : row.NOTAITEM.VALORCLICHE,
                        VALORFRETE = row.NOTAITEM == null ? null : row.NOTAITEM.VALORFRETE,
                        VALORDESCONTO = row.NOTAITEM == null ? null : row.NOTAITEM.VALORDESCONTO,
                        NOMEEDICAO = edicao == null ? null : edicao.DESCRICAO,
                        CODARQUIVOEDICAO = edicao == null ? null : edicao.CODARQUIVO,
                        NOMEFANTASIAPRODUTO = row.PRODUTO == null ? null : row.PRODUTO.NOMEFANTASIA,
                        CODFORMAFISCAL = row.PRODUTO == null ? null : row.PRODUTO.CODFORMAFISCAL,
                        CODUND = row.PRODUTO == null ? null : row.PRODUTO.CODUND,
                        IDSUBCATEGORIA = row.PRODUTO == null ? null : row.PRODUTO.IDSUBCATEGORIA,
                        PESOLIQUIDO = row.PRODUTO == null ? null : row.PRODUTO.PESOLIQUIDO,
                        IDLOCALESTOQUE = row.PRODUTO == null ? null : row.PRODUTO.IDLOCALESTOQUE,
                        IDEMP = row.ITEM.IDEMP,
                        IDDEV = row.ITEM.IDMOV,
                        IDDEVITEM = row.ITEM.IDMOVItem,
                        IDPROD = row.ITEM.IDPRD,
                        IDEDICAO = idEdicao,
                        QUANTIDADEDEV = row.ITEM.QUANTIDADE,
                        IDSTATUSDEV = row.ITEM.CONFIRMADO
                    };
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void insertDevolucaoItem(int idEmp, int idDev, int idSeqItem, int idProd, int idEdicao, decimal quantidade)
        {
            try
            {
                // Items start with CONFIRMADO 0 and CODCOLIGADA 1; the edition is stored as text
                // in CLICHE, which getDevolucaoItemScriptByIdDev parses back, and idDev goes into
                // IDMOV to tie the item to its return.
                ZZDevolvidasItem itemEntity = new ZZDevolvidasItem
                {
                    IDEMP = idEmp,
                    CODCOLIGADA = 1,
                    IDMOV = idDev,
                    IDMOVItem = idSeqItem,
                    IDPRD = idProd,
                    CLICHE = idEdicao.ToString(),
                    QUANTIDADE = quantidade,
                    CONFIRMADO = 0
                };
                // Each call saves one item at once, so adding many items means one save per item.
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZDevolvidasItem.Add(itemEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteDevolucaoItemByIdDev(int idEmp, int idDev)
        {
            try
            {
                // Loads the return's items of that company; when there are none, nothing is
                // removed and no save runs.
                List<ZZDevolvidasItem> listaItem = ConexaoEntity.uNIPRODEntities.ZZDevolvidasItem.Where(row => row.IDMOV == idDev && row.IDEMP == idEmp).ToList();
                if (listaItem.Count > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ZZDevolvidasItem.RemoveRange(listaItem);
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
