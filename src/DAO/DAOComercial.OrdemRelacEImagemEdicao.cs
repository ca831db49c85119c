/*
 * Covers three tables: each seller's daily visit summary with start and end mileage
 * (VISITARESUMO), the links between order items and production orders (ORDEMRELAC), and the images
 * of an edition (IMGEDICOES). Reads use ConexaoEntity.uNIPRODEntities and writes use
 * ConexaoEntity.uNIPRODEntitiesModificacao, and each write commits with its own SaveChanges. The
 * ORDEMRELAC read builds a single query that left-joins the item and the order, so a link whose
 * item or order is not found still appears. The ORDEMRELAC update moves links to a new item
 * sequence by removing and adding rows. Updates and deletes that find no row return without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region VisitaResumo

        /// <summary>
        /// Grava o resumo do dia do vendedor (data e vendedor são a chave); um resumo que já existe
        /// falha no SaveChanges.
        /// </summary>
        public void insertVisitaResumo(DateTime data, int idVen, decimal? kmInicio, decimal? kmFim)
        {
            try
            {
                // KMINICIO and KMFIM are nullable, so a summary can be stored before the end
                // mileage is known.
                VISITARESUMO visitaResumoEntity = new VISITARESUMO()
                {
                    DATA = data,
                    IDVEN = idVen,
                    KMINICIO = kmInicio,
                    KMFIM = kmFim
                };

                // Add and SaveChanges on the modification context commit the row at once.
                ConexaoEntity.uNIPRODEntitiesModificacao.VISITARESUMO.Add(visitaResumoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Regrava as duas quilometragens do resumo do dia do vendedor, nulos inclusive; um resumo
        /// que não existe é ignorado sem erro.
        /// </summary>
        public void setVisitaResumoUpdateKmInicioKmFim(DateTime data, int idVen, decimal? kmInicio, decimal? kmFim)
        {
            try
            {
                // DATA and IDVEN are both compared exactly, and DATA includes its time part, so
                // the date must equal the one given to insertVisitaResumo.
                VISITARESUMO visitaResumo = ConexaoEntity.uNIPRODEntitiesModificacao.VISITARESUMO.FirstOrDefault(row => row.DATA == data && row.IDVEN == idVen);
                if (visitaResumo != null)
                {
                    // Both mileages are overwritten with whatever was passed. For example, passing
                    // 120 and null stores 120 and clears any end mileage already stored.
                    visitaResumo.KMINICIO = kmInicio;
                    visitaResumo.KMFIM = kmFim;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region OrdemRelac

        /// <summary>
        /// Uma linha por vínculo entre item do pedido e ordem de produção, com o item (pelo pedido e
        /// pela sequência) e o pedido ligados por left join na mesma consulta (o substituto SQLite
        /// não traduz um FirstOrDefault na projeção, que vira APPLY).
        /// </summary>
        private List<SC_OrdemRelac> preencherOrdemRelacScriptByPedido(IQueryable<ORDEMRELAC> listaOrdemRelacEntity)
        {
            try
            {
                // The composite join compares two anonymous types, and C# needs the same member
                // names and types on both sides, hence NSEQITEM renamed to IDSEQITEM. The into
                // plus DefaultIfEmpty makes this a left join, so a link with no matching item
                // still yields a row, with pedItem null. The second left join, on IDPED alone,
                // does the same for a missing order.
                return (from row in listaOrdemRelacEntity
                        join pedItem in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs on new { row.IDPED, IDSEQITEM = row.NSEQITEM } equals new { pedItem.IDPED, pedItem.IDSEQITEM } into itens
                        from pedItem in itens.DefaultIfEmpty()
                        join ped in ConexaoEntity.uNIPRODEntities.PEDIDOes on row.IDPED equals ped.IDPED into pedidos
                        from ped in pedidos.DefaultIfEmpty()
                        select new
                        {
                            // The Select that follows reads the link, item and order through these
                            // three members, all in the same translated query. The casts to int?
                            // on IDPROD and IDEDICAO let a missing item give null there instead of
                            // failing when null is read into an int.
                            ORDEMRELAC = row,
                            PEDIDOITEM = pedItem,
                            PEDIDO = ped
                        })
                        .Select(row => new SC_OrdemRelac
                        {
                            IDPED = row.ORDEMRELAC.IDPED,
                            IDSEQITEM = row.ORDEMRELAC.NSEQITEM,
                            IDORDEM = row.ORDEMRELAC.IDORDEM,

                            IDPROD = (int?)row.PEDIDOITEM.IDPROD,
                            IDEDICAO = (int?)row.PEDIDOITEM.IDEDICAO,
                            IDCLIENTE = row.PEDIDO.IDCLIENTE,
                            NOMEFANTASIACLIENTE = row.PEDIDO.CLIENTE.NOMEFANTASIA,
                            NUMEROPED = row.PEDIDO.NUMEROPED,
                            SERIE = row.PEDIDO.SERIE,
                            INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                            TIPOPRAZOENTREGADESC = row.PEDIDO.TIPOPRAZOENTREGA.DESCRICAO,
                            DATASAIDA = row.PEDIDO.DATASAIDA,
                            NOMETRANSPORTADORA = row.PEDIDO.TRANSPORTADORA.NOMEFANTASIA,
                            NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,

                            QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                            QUANTPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                            QUANTFATURARESTOQUE = row.PEDIDOITEM.QUANTFATURARESTOQUE,
                            QUANTIDADEAFATURAR = row.PEDIDOITEM.QUANTIDADEAFATURAR,
                            VOLUME = row.PEDIDOITEM.VOLUME
                        })
                        .ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Vínculos dos itens do pedido com ordens de produção; lista vazia quando não há.
        /// </summary>
        public List<SC_OrdemRelac> getOrdemRelacByIdPed(int idPed)
        {
            try
            {
                // Only builds the query. It runs once, inside the ToList of
                // preencherOrdemRelacScriptByPedido.
                IQueryable<ORDEMRELAC> listaOrdemRelacEntity = ConexaoEntity.uNIPRODEntities.ORDEMRELAC.Where(row => row.IDPED == idPed);

                return preencherOrdemRelacScriptByPedido(listaOrdemRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Passa para a sequência idItemNovo os vínculos do pedido com a ordem de produção que faz o
        /// produto e a edição dados. A sequência é parte da chave: o vínculo antigo sai e o novo
        /// entra no mesmo SaveChanges. Nenhum vínculo encontrado não é erro.
        /// </summary>
        public void updateOrdemRelacByIdSeqItem(int idPed, int idOrdem, int idProd, int idEdicao, int idItemNovo)
        {
            try
            {
                // IDPROD and IDEDICAO are checked through ORDEMPRODUCAO, which is a join inside
                // the same query. ToList loads the matching links so that the steps below work in
                // memory.
                List<ORDEMRELAC> listaOrdemRelac = ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.Where(row => row.IDPED == idPed &&
                                                                                                          row.IDORDEM == idOrdem &&
                                                                                                          row.ORDEMPRODUCAO.IDPROD == idProd &&
                                                                                                          row.ORDEMPRODUCAO.IDEDICAO == idEdicao).ToList();
                if (listaOrdemRelac.Count > 0)
                {
                    // This Where runs on the loaded list, not on the database. For example, links
                    // on sequences 2 and 3 with idItemNovo 3 remove the link on 2 and keep the one
                    // on 3.
                    foreach (ORDEMRELAC row in listaOrdemRelac.Where(row => row.NSEQITEM != idItemNovo))
                    {
                        ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.Remove(row);
                    }
                    // Remove does not take rows out of listaOrdemRelac, but the rows this check
                    // looks for, those with NSEQITEM equal to idItemNovo, were never removed. For
                    // example, with a single link on 2 and idItemNovo 5, the link on 2 goes and a
                    // new link (idPed, 5, idOrdem) is added.
                    if (!listaOrdemRelac.Any(row => row.NSEQITEM == idItemNovo))
                    {
                        ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.Add(new ORDEMRELAC()
                        {
                            IDPED = idPed,
                            NSEQITEM = idItemNovo,
                            IDORDEM = idOrdem
                        });
                    }
                    // The removals and the addition commit in one SaveChanges. When no links were
                    // found, nothing is saved.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Apaga o vínculo pela chave inteira; um vínculo que não existe é ignorado sem erro.
        /// </summary>
        public void deleteOrdemRelacByPedSeqItemOrdem(int idPed, int idSeqItem, int idOrdem)
        {
            try
            {
                // All three values must match, so a link from the same item to another production
                // order is left alone.
                ORDEMRELAC ordemRelac = ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.FirstOrDefault(row => row.IDPED == idPed && row.NSEQITEM == idSeqItem && row.IDORDEM == idOrdem);
                if (ordemRelac != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.Remove(ordemRelac);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region ImagemEdicao

        /// <summary>
        /// Copies the key, edition, image bytes and description into a new BD_ImagemEdicao. A null
        /// entity gives a null result.
        /// </summary>
        private BD_ImagemEdicao getImagemEdicaoByPK(IMGEDICOES imagemEdicaoEntity)
        {
            try
            {
                BD_ImagemEdicao imagemEdicaoModelo = null;
                if (imagemEdicaoEntity != null)
                {
                    imagemEdicaoModelo = new BD_ImagemEdicao()
                    {
                        IDIMAGEM = imagemEdicaoEntity.IDIMAGEM,
                        IDEDICAO = imagemEdicaoEntity.IDEDICAO,
                        IMAGEM = imagemEdicaoEntity.IMAGEM,
                        DESCRICAO = imagemEdicaoEntity.DESCRICAO
                    };
                }
                return imagemEdicaoModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Imagens da edição, com os bytes; lista vazia quando não há.
        /// </summary>
        public List<BD_ImagemEdicao> getImagemEdicaoByIdEdicao(int idEdicao)
        {
            try
            {
                List<BD_ImagemEdicao> listaImagemEdicao = new List<BD_ImagemEdicao>();

                // ToList loads every image of the edition, including its IMAGEM bytes, in
                // ascending IDIMAGEM order before the mapping loop.
                foreach (IMGEDICOES row in ConexaoEntity.uNIPRODEntities.IMGEDICOES.Where(row => row.IDEDICAO == idEdicao).OrderBy(row => row.IDIMAGEM).ToList())
                {
                    listaImagemEdicao.Add(getImagemEdicaoByPK(row));
                }

                return listaImagemEdicao;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds one image to an edition and commits it at once. IDIMAGEM is not set here; only the
        /// edition, the description and the bytes are given.
        /// </summary>
        public void insertImagemEdicao(int idEdicao, string descricao, byte[] imagem)
        {
            try
            {
                IMGEDICOES imagemEdicaoEntity = new IMGEDICOES()
                {
                    IDEDICAO = idEdicao,
                    DESCRICAO = descricao,
                    IMAGEM = imagem
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.IMGEDICOES.Add(imagemEdicaoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Apaga a imagem pela chave; uma imagem que não existe é ignorada sem erro.
        /// </summary>
        public void deleteImagemEdicaoByIdImagem(int idImagem)
        {
            try
            {
                IMGEDICOES imagemEdicao = ConexaoEntity.uNIPRODEntitiesModificacao.IMGEDICOES.FirstOrDefault(row => row.IDIMAGEM == idImagem);
                if (imagemEdicao != null)
                {
                    // Remove and SaveChanges run only when the image was found.
                    ConexaoEntity.uNIPRODEntitiesModificacao.IMGEDICOES.Remove(imagemEdicao);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion
    }
}
