/*
 * Reads, renames, deletes and inserts price regions, and reads price-adjustment rows filtered by
 * creation date. Every query goes through ConexaoEntity.uNIPRODEntities, while inserts, removals
 * and saves go through ConexaoEntity.uNIPRODEntitiesModificacao. Rows are copied into BD_ model
 * objects by the getPrecoRegiaoByPK and getPrecoReajusteByPK converters. Read failures are
 * rethrown through Excecao.lancarExcecao, and write failures through
 * Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Validation;
using System.Data.OleDb;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public List<BD_PrecoRegiao> getPrecoRegiaoByTodos()
        {
            try
            {
                List<BD_PrecoRegiao> listaPrecoRegiao = new List<BD_PrecoRegiao>();
                // ToList loads every region row into memory first, so getPrecoRegiaoByPK runs over
                // a finished list rather than an open query; the result keeps the order the query
                // returns.
                foreach (REGIAOPRECO regiaoPrecoEntity in ConexaoEntity.uNIPRODEntities.REGIAOPRECOes.ToList())
                {
                    BD_PrecoRegiao bD_PrecoRegiao = getPrecoRegiaoByPK(regiaoPrecoEntity);

                    listaPrecoRegiao.Add(bD_PrecoRegiao);
                }

                return listaPrecoRegiao;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public void updatePrecoRegiaoNomeByIdRegiaoPreco(int idRegiaoPreco, String nomeRegiao)
        {
            try
            {
                // An unknown id leaves temp null, so the method returns without saving and without
                // an error.
                REGIAOPRECO temp = ConexaoEntity.uNIPRODEntities.REGIAOPRECOes.FirstOrDefault(row => row.IDREGIAOPRECO == idRegiaoPreco);
                if (temp != null)
                {
                    temp.NOMEREGIAO = nomeRegiao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        public void deletePrecoRegiaoByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                // As with the rename, an id with no matching row is ignored silently and nothing
                // is saved.
                REGIAOPRECO temp = ConexaoEntity.uNIPRODEntities.REGIAOPRECOes.FirstOrDefault(row => row.IDREGIAOPRECO == idRegiaoPreco);
                if (temp != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.REGIAOPRECOes.Remove(temp);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        public void insertPrecoRegiao(String nomeRegiao)
        {
            try
            {
                // Only the name is set; IDREGIAOPRECO is left at its default when the row is
                // added.
                REGIAOPRECO temp = new REGIAOPRECO()
                {
                    NOMEREGIAO = nomeRegiao
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.REGIAOPRECOes.Add(temp);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Copies the listed TABELAREAJUSTE columns one to one into a new BD_PrecoReajuste and
        /// returns null when given null, so callers that pass FirstOrDefault results must expect
        /// null back.
        /// </summary>
        private BD_PrecoReajuste getPrecoReajusteByPK(TABELAREAJUSTE precoReajusteEntity)
        {
            try
            {
                BD_PrecoReajuste bD_PrecoReajuste = null;
                if (precoReajusteEntity != null)
                {
                    bD_PrecoReajuste = new BD_PrecoReajuste()
                    {
                        IDREAJUSTE = precoReajusteEntity.IDREAJUSTE,
                        IDSUBCATEGORIA = precoReajusteEntity.IDSUBCATEGORIA,
                        IDPAPELGRAMATURA = precoReajusteEntity.IDPAPELGRAMATURA,
                        IDCLASSE = precoReajusteEntity.IDCLASSE,
                        PERCENTUAL = precoReajusteEntity.PERCENTUAL,
                        DATACRIACAO = precoReajusteEntity.DATACRIACAO,
                    };
                }

                return bD_PrecoReajuste;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_PrecoReajuste> getPrecoReajusteByMaiorDataCriacao(DateTime dataCriacao)
        {
            try
            {
                List<BD_PrecoReajuste> listaPrecoReajuste = new List<BD_PrecoReajuste>();
                // The comparison is strict: with dataCriacao at 10:00, a row created at 10:00 is
                // excluded and one at 10:01 is included. The query runs when the loop starts, and
                // each row is converted as it is read.
                foreach (TABELAREAJUSTE precoReajusteEntity in ConexaoEntity.uNIPRODEntities.TABELAREAJUSTE.Where(row => row.DATACRIACAO > dataCriacao))
                {
                    listaPrecoReajuste.Add(getPrecoReajusteByPK(precoReajusteEntity));
                }
                return listaPrecoReajuste;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_PrecoReajuste> getPrecoReajusteByPapelGramSubCatClasseCriacao(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime dataCriacao)
        {
            try
            {
                List<BD_PrecoReajuste> listaPrecoReajuste = new List<BD_PrecoReajuste>();
                // A row is kept only when all three ids match exactly and it was created strictly
                // after dataCriacao; if any id differs, or the date is equal or earlier, the row
                // is skipped. No match gives an empty list, not null.
                foreach (TABELAREAJUSTE precoReajusteEntity in ConexaoEntity.uNIPRODEntities.TABELAREAJUSTE.Where(row => row.IDPAPELGRAMATURA == idPapelGramatura && row.IDSUBCATEGORIA == idSubCategoria && row.IDCLASSE == idClasse && row.DATACRIACAO > dataCriacao))
                {
                    listaPrecoReajuste.Add(getPrecoReajusteByPK(precoReajusteEntity));
                }
                return listaPrecoReajuste;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }
    }
}
