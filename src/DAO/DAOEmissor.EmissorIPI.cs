/*
 * Reads IPI tax rows from EMISSOR_IPI and converts them to Modelos.BD_EmissorIPI.
 * getEmissorIPIByIdNota returns every row of a note, while getEmissorIPIByIdNotaSeqItem narrows to
 * the one item identified by IDMOV plus NSEQITMMOV. Both send their rows through
 * getEmissorIPIByPK.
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
  /// Shared by both public readers. It returns null when passed null, which is how the single-item
  /// lookup reports a missing row.
  /// </summary>
  private Modelos.BD_EmissorIPI getEmissorIPIByPK(EMISSOR_IPI emissor_IPIEntity)
  {
    try
    {
      Modelos.BD_EmissorIPI emissor_IPIModel = null;

      if (emissor_IPIEntity != null)
      {
        emissor_IPIModel = new Modelos.BD_EmissorIPI()
        {
          NSEQITMMOV = emissor_IPIEntity.NSEQITMMOV,
          CST = emissor_IPIEntity.CST,
          cEnq = emissor_IPIEntity.cEnq,
          vBC = emissor_IPIEntity.vBC,
          pIPI = emissor_IPIEntity.pIPI,
          vIPI = emissor_IPIEntity.vIPI,
          TIPOIPI = emissor_IPIEntity.TIPOIPI,
          IDMOV = emissor_IPIEntity.IDMOV
        };
      }

      return emissor_IPIModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorIPI> getEmissorIPIByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorIPI> listaEmissorIPIModel = new List<Modelos.BD_EmissorIPI>();

      // Each streamed row is non-null, so the list holds no null entries. An unknown note gives an
      // empty list.
      foreach (var emissorIPIRow in ConexaoEntity.uNIPRODEntities.EMISSOR_IPI.Where(
          row => row.IDMOV == idNota))
      {
        listaEmissorIPIModel.Add(getEmissorIPIByPK(emissorIPIRow));
      }

      return listaEmissorIPIModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  internal Modelos.BD_EmissorIPI getEmissorIPIByIdNotaSeqItem(int idNota, int idSeqItem)
  {
    try
    {
      // Both keys must match. When the item has no IPI row, the null from FirstOrDefault passes
      // through getEmissorIPIByPK and is returned.
      var emissorIPIRow = ConexaoEntity.uNIPRODEntities
        .EMISSOR_IPI
        .FirstOrDefault(
          row => row.IDMOV == idNota && row.NSEQITMMOV == idSeqItem);

      return getEmissorIPIByPK(emissorIPIRow);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
