/*
 * Data access for production orders: saving a production launch, linking reels to orders, reading
 * status descriptions and keeping the production speed table by subcategory and size. Read methods
 * build an IQueryable on ConexaoEntity.uNIPRODEntities and hand it to a private preencher helper,
 * which projects it into SC_ models and runs it with ToList, so filtering and projection go to the
 * database as one query. Update and delete methods first look a row up by key and do nothing when
 * it is absent. The public queries rethrow failures through Excecao.lancarExcecao, while the write
 * methods and some private helpers use lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using CamadaDados.Modelos;
using System.Data;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// Finds one launch by the pair (idOrdem, idOrdemLanc) and overwrites every listed column
        /// with the arguments as given. A null argument clears its column rather than keeping the
        /// stored value, so callers must pass the full current state. pesoPapelConsumido is not
        /// nullable and is always written.
        /// </summary>
        public void updateOrdemProdLancByOrdemLancamento(int idOrdem, int idOrdemLanc, int? idLinhaProdutiva, int? idOperador, int? idOperadorCoord, int? idInsulmoPapel, string observacao, DateTime? dataFimProd, decimal? quantidadeProduzida, decimal? pesoDesperdicio, int? volume, string tempoPrevisto, string tempoGasto, decimal pesoPapelConsumido)
        {
            try
            {
                var ordemProdLanc = ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC.FirstOrDefault(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);
                // When no launch matches, nothing is written and the method returns normally, so
                // the caller gets no sign that the row was missing.
                if (ordemProdLanc != null)
                {
                    ordemProdLanc.IDLINHAPRODUTIVA = idLinhaProdutiva;
                    ordemProdLanc.IDOPERADOR = idOperador;
                    ordemProdLanc.IDOPERADORCOORD = idOperadorCoord;
                    ordemProdLanc.IDINSULMOPAPEL = idInsulmoPapel;
                    ordemProdLanc.OBSERVACAO = observacao;
                    ordemProdLanc.DATAFIMPROD = dataFimProd;
                    ordemProdLanc.QUANTIDADEPRODUZIDA = quantidadeProduzida;
                    ordemProdLanc.PESODESPERDICIO = pesoDesperdicio;
                    ordemProdLanc.VOLUMES = volume;
                    ordemProdLanc.TEMPOPREVISTO = tempoPrevisto;
                    ordemProdLanc.TEMPOGASTO = tempoGasto;
                    ordemProdLanc.PESOPAPELCONSUMIDO = pesoPapelConsumido;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #region [ORDEMBOBINARELAC]
        /// <summary>
        /// Returns the reel links of the order across all of its launches, with no filter on
        /// IDORDEMLANC.
        /// </summary>
        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByIdOrdem(int idOrdem)
        {
            try
            {
                IQueryable<ORDEMBOBINARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC.Where(row => row.IDORDEM == idOrdem);
                return preencherOrdemBobinaRelacScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByIdOrdemSemReserva(int idOrdem)
        {
            try
            {
                // Keeps only the order's reel links that have no row in ReservaDeBobinas1 for the
                // same product, edition and reel; Count() == 0 works as a NOT EXISTS. Example:
                // links (5, 3, 12) and (5, 3, 13) with one reservation for (5, 3, 12) give only
                // the link to reel 13. The product column is IDPRD on the reservation side and
                // IDPROD on the link side.
                var listaEntity = from row in ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC
                            where row.IDORDEM == idOrdem &&
                            ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1.Where(res => res.IDPRD == row.IDPROD &&
                               res.IDEDICAO == row.IDEDICAO &&
                               res.IDBOB == row.IDBOB).Count() == 0
                                  select row;
                return preencherOrdemBobinaRelacScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same projection as the per-order query, narrowed to a single launch of the order.
        /// </summary>
        public List<SC_OrdemBobinaRelac> getOrdemBobinaRelacScriptByLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                IQueryable<ORDEMBOBINARELAC> listaEntity = ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC.Where(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);
                return preencherOrdemBobinaRelacScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        private List<SC_OrdemBobinaRelac> preencherOrdemBobinaRelacScript(IQueryable<ORDEMBOBINARELAC> listaEntity)
        {
            try
            {
                // Each relation row is paired by a left join (the SQLite stand-in does not
                // translate a FirstOrDefault subquery) with its reel stock row, matched on product,
                // edition and reel. The stock table keeps the edition in CLICHE as text, so
                // IDEDICAO is converted to a string before comparing, and the two must agree in
                // format for a reel to be found.
                var lista = from row in listaEntity
                            join bob in ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS on new { IDPRD = row.IDPROD, CLICHE = row.IDEDICAO.ToString(), row.IDBOB } equals new { bob.IDPRD, bob.CLICHE, bob.IDBOB } into bobinas
                            from bob in bobinas.DefaultIfEmpty()
                            select new { ORDEMBOBINARELAC = row, BOBINA = bob };
                // ToList runs the joined query here, once per call. Links with no matching stock
                // row are still returned, because the join keeps the link side; PESO then comes
                // from the empty side of the join.
                return lista.Select(row => new SC_OrdemBobinaRelac
                {
                    IDORDEM = row.ORDEMBOBINARELAC.IDORDEM,
                    IDORDEMLANC = row.ORDEMBOBINARELAC.IDORDEMLANC,
                    IDPROD = row.ORDEMBOBINARELAC.IDPROD,
                    IDEDICAO = row.ORDEMBOBINARELAC.IDEDICAO,
                    IDBOB = row.ORDEMBOBINARELAC.IDBOB,
                    PESO = row.BOBINA.PESO
                }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds one link row as given. No lookup for an existing identical link is made here, so
        /// whether a repeat is refused depends on the table's keys.
        /// </summary>
        public void insertOrdemBobinaRelac(int idOrdem, int idOrdemLanc, int idProd, int idEdicao, int idBob)
        {
            try
            {
                var OrdemBobinaRelac = new ORDEMBOBINARELAC();
                OrdemBobinaRelac.IDORDEM = idOrdem;
                OrdemBobinaRelac.IDORDEMLANC = idOrdemLanc;
                OrdemBobinaRelac.IDPROD = idProd;
                OrdemBobinaRelac.IDEDICAO = idEdicao;
                OrdemBobinaRelac.IDBOB = idBob;

                ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC.Add(OrdemBobinaRelac);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Deletes by product, edition and reel only, so every link to that reel is removed,
        /// whatever order or launch it belongs to. When nothing matches, RemoveRange gets an empty
        /// set and SaveChanges has nothing to write.
        /// </summary>
        public void deleteOrdemBobinaRelac(int idProd, int idEdicao, int idBob)
        {
            try
            {
                var lista = ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC.Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob);
                ConexaoEntity.uNIPRODEntities.ORDEMBOBINARELAC.RemoveRange(lista);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #region [ORDEMPRODSTATUS]

        /// <summary>
        /// When no status has this id, FirstOrDefault yields null and reading DESCRICAO throws.
        /// That exception is caught below and passed to Excecao.lancarExcecao instead of being
        /// returned as an empty description.
        /// </summary>
        public string scalarOrdemProdStatusDescricao(int idStatusOrdem)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.ORDEMPRODSTATUS.FirstOrDefault(row => row.IDSTATUSORDEM == idStatusOrdem).DESCRICAO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Works like the order status lookup, but on SEPARACAOCLICHESTATUS. An unknown id likewise
        /// ends in the exception path rather than in a null result.
        /// </summary>
        public string scalarOrdemProdSeparacaoClicheDescricao(int idStatusSeparacao)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.SEPARACAOCLICHESTATUS.FirstOrDefault(row => row.IDSTATUSSEPCLICHE == idStatusSeparacao).DESCRICAO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region [VELOCIDADEPRODUCAO]

        /// <summary>
        /// Copies an entity that has already been fetched into a BD_VelocidadeProducao. It runs no
        /// query of its own and returns null when given null, so a failed lookup reaches the caller
        /// as null.
        /// </summary>
        private BD_VelocidadeProducao getVelocidadeProducaoByPK(VELOCIDADEPRODUCAO velocidadeProducaoEntity)
        {
            try
            {
                BD_VelocidadeProducao velocidadeProducaoModelo = null;
                if (velocidadeProducaoEntity != null)
                {
                    velocidadeProducaoModelo = new BD_VelocidadeProducao()
                    {
                        IDVELOCIDADE = velocidadeProducaoEntity.IDVELOCIDADE,
                        IDSUBCATEGORIA = velocidadeProducaoEntity.IDSUBCATEGORIA,
                        ALTURA = velocidadeProducaoEntity.ALTURA,
                        LARGURA = velocidadeProducaoEntity.LARGURA,
                        VELOCIDADE = velocidadeProducaoEntity.VELOCIDADE
                    };
                }
                return velocidadeProducaoModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns null when no row has this IDVELOCIDADE, through the null handling of the mapping
        /// helper.
        /// </summary>
        public CamadaDados.Modelos.BD_VelocidadeProducao getVelocidadeProducaoByIdVelocidade(int idVelocidade)
        {
            try
            {
                CamadaDados.VELOCIDADEPRODUCAO velocidadeProducaoEntity = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.FirstOrDefault(row => row.IDVELOCIDADE == idVelocidade);
                return getVelocidadeProducaoByPK(velocidadeProducaoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Takes the whole table with no filter or ordering; the order of the rows is whatever the
        /// database returns.
        /// </summary>
        public List<CamadaDados.Modelos.SC_VelocidadeProducao> getVelocidadeProducaoScriptByTodos()
        {
            try
            {
                IQueryable<CamadaDados.VELOCIDADEPRODUCAO> listaEntity = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.AsQueryable();
                return preencherVelocidadeProducaoScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<CamadaDados.Modelos.SC_VelocidadeProducao> getVelocidadeProducaoScriptByIdSubCategoria(int idSubCategoria)
        {
            try
            {
                IQueryable<CamadaDados.VELOCIDADEPRODUCAO> listaEntity = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.Where(row => row.IDSUBCATEGORIA == idSubCategoria);
                return preencherVelocidadeProducaoScript(listaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// DESCSUBCATEGORIA is read through the PRODSUBCATEGORIA navigation. Inside the Select this
        /// becomes a join in the same SQL query, not a separate load for each row.
        /// </summary>
        private List<SC_VelocidadeProducao> preencherVelocidadeProducaoScript(IQueryable<VELOCIDADEPRODUCAO> listaEntity)
        {
            try
            {
                return listaEntity.Select(row => new SC_VelocidadeProducao()
                {
                    IDVELOCIDADE = row.IDVELOCIDADE,
                    IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                    ALTURA = row.ALTURA,
                    LARGURA = row.LARGURA,
                    VELOCIDADE = row.VELOCIDADE,
                    DESCSUBCATEGORIA = row.PRODSUBCATEGORIA.DESCRICAO
                }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Parameters come as largura, then altura. scalarProdVelocidade takes altura before
        /// largura, so check the order when moving values between the two. A missing idVelocidade
        /// is ignored without error.
        /// </summary>
        public void updateVelocidadeProducaoByIdVelocidade(int idVelocidade, int idSubCategoria, int largura, int altura, decimal velocidade)
        {
            try
            {
                VELOCIDADEPRODUCAO velocidadeEntity = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.FirstOrDefault(row => row.IDVELOCIDADE == idVelocidade);
                if (velocidadeEntity != null)
                {
                    velocidadeEntity.IDSUBCATEGORIA = idSubCategoria;
                    velocidadeEntity.LARGURA = largura;
                    velocidadeEntity.ALTURA = altura;
                    velocidadeEntity.VELOCIDADE = velocidade;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// IDVELOCIDADE is not set here. It is read from the entity after SaveChanges, so the id
        /// the database assigned to the new row is the one returned.
        /// </summary>
        public int insertVelocidadeProducao(int idSubCategoria, int largura, int altura, decimal velocidade)
        {
            try
            {
                VELOCIDADEPRODUCAO velocidadeEntity = new VELOCIDADEPRODUCAO()
                {
                    IDSUBCATEGORIA = idSubCategoria,
                    ALTURA = altura,
                    LARGURA = largura,
                    VELOCIDADE = velocidade
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.VELOCIDADEPRODUCAO.Add(velocidadeEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                return velocidadeEntity.IDVELOCIDADE;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Removes the row only if it exists. Deleting an unknown id does nothing and raises no
        /// error.
        /// </summary>
        public void deleteVelocidadeProducaoByIdVelocidade(int idVelocidade)
        {
            try
            {
                VELOCIDADEPRODUCAO velocidadeEntity = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.FirstOrDefault(row => row.IDVELOCIDADE == idVelocidade);
                if (velocidadeEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.VELOCIDADEPRODUCAO.Remove(velocidadeEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Looks up the speed by exact match on subcategory, height and width; no range or
        /// nearest-size match is tried. If several rows share those three values, the first one the
        /// query yields is used, with no ordering applied.
        /// </summary>
        public decimal scalarProdVelocidade(int idSubCategoria, int altura, int largura)
        {

            try
            {
                decimal? velocidade = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.FirstOrDefault(row => row.IDSUBCATEGORIA == idSubCategoria &&
                                                                                                           row.ALTURA == altura &&
                                                                                                           row.LARGURA == largura)?.VELOCIDADE;
                // A missing row is reported as 0 rather than null. Example: subcategory 4 at 300 ×
                // 210 with no row in the table returns 0, the same result as a row whose speed is
                // stored as 0, so callers cannot tell the two apart.
                return (velocidade == null ? 0 : (decimal)velocidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion
    }
}
