/*
 * Reads note transmission statuses and the links between notes and duplicates, copies them into
 * BD_ model objects, and adds a new note–duplicate link. Status lookups and the full status list
 * both pass each entity through getNotaStatusTransmissaoByPK for the field copy. The two link
 * reads start from whichever side is given and walk its link collection, giving one IDNOTA/IDDUP
 * pair per linked row. Reads go through ConexaoEntity.uNIPRODEntities, while the insert loads both
 * entities and saves through uNIPRODEntitiesModificacao. Every public method passes any exception
 * to Excecao.lancarExcecao and throws what that call returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA STATUS TRANSMISSAO

        /// <summary>
        /// Copia o status de transmissão para BD_NotaStatusTransmissao; null quando o status é null.
        /// </summary>
        private BD_NotaStatusTransmissao getNotaStatusTransmissaoByPK(NOTASTATUSTRANSMISSAO statusEntity)
        {
            // Starting at null lets a missing entity pass straight through, so the caller of the
            // lookup gets null instead of an object with empty fields.
            BD_NotaStatusTransmissao retorno = null;
            if (statusEntity != null)
            {
                retorno = new BD_NotaStatusTransmissao
                {
                    IDSTATUSTRANSMISSAO = statusEntity.IDSTATUSTRANSMISSAO,
                    DESCRICAO = statusEntity.DESCRICAO,
                    ISTRANSMITIDO = statusEntity.ISTRANSMITIDO,
                    ISCONTINGENCIA = statusEntity.ISCONTINGENCIA,
                    ISCANCELADO = statusEntity.ISCANCELADO
                };
            }
            return retorno;
        }

        public BD_NotaStatusTransmissao getNotaStatusTransmissaoByIdStatusTransmissao(int idStatusTransmissao)
        {
            try
            {
                // FirstOrDefault gives null when no row has this IDSTATUSTRANSMISSAO, and the copy
                // below turns that into a null result rather than an exception.
                NOTASTATUSTRANSMISSAO statusEntity = ConexaoEntity.uNIPRODEntities.NOTASTATUSTRANSMISSAO.FirstOrDefault(row => row.IDSTATUSTRANSMISSAO == idStatusTransmissao);
                return getNotaStatusTransmissaoByPK(statusEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Todos os status de transmissão, em ordem de IDSTATUSTRANSMISSAO.
        /// </summary>
        public List<BD_NotaStatusTransmissao> getNotaStatusTransmissaoByTodos()
        {
            try
            {
                List<BD_NotaStatusTransmissao> lista = new List<BD_NotaStatusTransmissao>();
                // ToList runs the ordered query once and loads every row before the loop copies
                // them, so the list keeps the IDSTATUSTRANSMISSAO order.
                foreach (NOTASTATUSTRANSMISSAO statusEntity in ConexaoEntity.uNIPRODEntities.NOTASTATUSTRANSMISSAO.OrderBy(row => row.IDSTATUSTRANSMISSAO).ToList())
                {
                    lista.Add(getNotaStatusTransmissaoByPK(statusEntity));
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA DUPLICATA

        /// <summary>
        /// Duplicatas ligadas à nota; lista vazia quando a nota não existe ou não tem duplicatas.
        /// </summary>
        public List<BD_NotaDuplicataRelac> getNotaDuplicataRelacByIdNota(int idNota)
        {
            try
            {
                // Starting with an empty list means a missing note gives an empty list, never
                // null.
                List<BD_NotaDuplicataRelac> lista = new List<BD_NotaDuplicataRelac>();
                NOTA notaEntity = ConexaoEntity.uNIPRODEntities.NOTA.FirstOrDefault(row => row.IDNOTA == idNota);
                if (notaEntity != null)
                {
                    // IDNOTA comes from the note and IDDUP from each linked duplicate, so a note
                    // 10 linked to duplicates 3 and 7 gives the pairs (10, 3) and (10, 7).
                    lista = notaEntity.LISTADUPLICATARELAC.Select(row => new BD_NotaDuplicataRelac { IDNOTA = notaEntity.IDNOTA, IDDUP = row.IDDUP }).ToList();
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas ligadas à duplicata; lista vazia quando a duplicata não existe ou não tem notas.
        /// </summary>
        public List<BD_NotaDuplicataRelac> getNotaDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                // Empty by default, so an unknown duplicate yields an empty list, as in the
                // note-side read.
                List<BD_NotaDuplicataRelac> lista = new List<BD_NotaDuplicataRelac>();
                DUPLICATA dupEntity = ConexaoEntity.uNIPRODEntities.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                if (dupEntity != null)
                {
                    // Mirror of the note-side read: IDDUP is fixed from the duplicate and IDNOTA
                    // comes from each linked note, so duplicate 3 linked to notes 10 and 12 gives
                    // (10, 3) and (12, 3).
                    lista = dupEntity.LISTANOTARELAC.Select(row => new BD_NotaDuplicataRelac { IDNOTA = row.IDNOTA, IDDUP = dupEntity.IDDUP }).ToList();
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
        /// Liga a duplicata à nota. Quando a nota ou a duplicata não existe nada é gravado.
        /// </summary>
        public void insertNotaDuplicataRelac(int idNota, int idDup)
        {
            try
            {
                // The note and the duplicate are both loaded from the modification context, so the
                // link added below joins two entities tracked by the same context that is then
                // saved.
                NOTA notaEntity = ConexaoEntity.uNIPRODEntitiesModificacao.NOTA.FirstOrDefault(row => row.IDNOTA == idNota);
                if (notaEntity != null)
                {
                    // The duplicate is only looked up once the note exists.
                    DUPLICATA dupEntity = ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                    if (dupEntity != null)
                    {
                        // SaveChanges runs only when both entities were found; if either id is
                        // unknown, the method returns without writing anything and without an
                        // error.
                        notaEntity.LISTADUPLICATARELAC.Add(dupEntity);
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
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
