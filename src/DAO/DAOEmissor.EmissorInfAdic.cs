/*
 * Gets the infAdFisco text of a note. getEmissorInfAdicByIdNota finds the EMISSOR_INFADIC row by
 * IDMOV, and getEmissorInfAdicByPK copies infAdFisco and IDMOV into a Modelos.BD_EmissorInfAdic.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// A null row gives a null model.
  /// </summary>
  private Modelos.BD_EmissorInfAdic getEmissorInfAdicByPK(EMISSOR_INFADIC emissor_InfadicEntity)
  {
    try
    {
      Modelos.BD_EmissorInfAdic emissor_InfAdicModel = null;

      if (emissor_InfadicEntity != null)
      {
        emissor_InfAdicModel = new Modelos.BD_EmissorInfAdic()
        {
          infAdFisco = emissor_InfadicEntity.infAdFisco,
          IDMOV = emissor_InfadicEntity.IDMOV
        };
      }

      return emissor_InfAdicModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorInfAdic getEmissorInfAdicByIdNota(int idNota)
  {
    try
    {
      var result =
        ConexaoEntity.uNIPRODEntities.EMISSOR_INFADIC.FirstOrDefault(
            row => row.IDMOV == idNota
          );

      // A note without this row yields null, not an empty model. With several matching rows, the
      // one picked has no defined order.
      return getEmissorInfAdicByPK(result);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
