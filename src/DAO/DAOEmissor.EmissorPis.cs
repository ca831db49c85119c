/*
 * Reads the PIS rows of a note from EMISSOR_PIS and maps each to a Modelos.BD_EmissorPis, keeping
 * IDMOV and NSEQITMMOV on every entry. getEmissorPisByIdNota runs the query, and getEmissorPisByPK
 * does the copy.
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
  /// vBC, pPIS and vPIS, and also qBCProd and vAliqProd, are copied as stored, with TIPOPIS
  /// alongside; nothing here chooses between them. A null row gives a null result.
  /// </summary>
  private Modelos.BD_EmissorPis getEmissorPisByPK(EMISSOR_PIS emissor_PISEntity)
  {
    try
    {
      Modelos.BD_EmissorPis emissor_PISModel = null;

      if (emissor_PISEntity != null)
      {
        emissor_PISModel = new Modelos.BD_EmissorPis()
        {
          CST = emissor_PISEntity.CST,
          vBC = emissor_PISEntity.vBC,
          pPIS = emissor_PISEntity.pPIS,
          vPIS = emissor_PISEntity.vPIS,
          qBCProd = emissor_PISEntity.qBCProd,
          vAliqProd = emissor_PISEntity.vAliqProd,
          TIPOPIS = emissor_PISEntity.TIPOPIS,
          IDMOV = emissor_PISEntity.IDMOV,
          NSEQITMMOV = emissor_PISEntity.NSEQITMMOV
        };
      }

      return emissor_PISModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorPis> getEmissorPisByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorPis> listaItemModel = new List<Modelos.BD_EmissorPis>();

      // Rows are mapped as they stream from the query. A note with no rows gives an empty list.
      foreach (var row in
        ConexaoEntity.uNIPRODEntities.EMISSOR_PIS.Where(
            row => row.IDMOV == idNota
          ))
      {
        listaItemModel.Add(getEmissorPisByPK(row));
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
