/*
 * Lists the installments of a note. getEmissorDuplicataByIdNota selects EMISSOR_DUPLICATAS rows by
 * IDMOV, and getEmissorDuplicataByPK copies nDup, dVenc, vDup and the IDDUP key of each into a
 * Modelos.BD_EmissorDuplicata.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// Expects a loaded row and returns null only when given null.
  /// </summary>
  private Modelos.BD_EmissorDuplicata getEmissorDuplicataByPK(EMISSOR_DUPLICATAS emissor_DuplicataEntity)
  {
    try
    {
      Modelos.BD_EmissorDuplicata emissor_DuplicataModel = null;

      if (emissor_DuplicataEntity != null)
      {
        emissor_DuplicataModel = new Modelos.BD_EmissorDuplicata()
        {
          nDup = emissor_DuplicataEntity.nDup,
          dVenc = emissor_DuplicataEntity.dVenc,
          vDup = emissor_DuplicataEntity.vDup,
          IDMOV = emissor_DuplicataEntity.IDMOV,
          IDDUP = emissor_DuplicataEntity.IDDUP,
        };
      }

      return emissor_DuplicataModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorDuplicata> getEmissorDuplicataByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorDuplicata> listaItemModel = new List<Modelos.BD_EmissorDuplicata>();

      // The returned list keeps whatever order the database yields, since no OrderBy is applied. A
      // note with no rows gives an empty list.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_DUPLICATAS.Where(
          row => row.IDMOV == idNota
      ))
      {
        listaItemModel.Add(getEmissorDuplicataByPK(row));
      }
      return listaItemModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
