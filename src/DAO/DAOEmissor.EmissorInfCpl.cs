/*
 * Reads the infCpl text of a note from EMISSOR_INFCPL by IDMOV and returns it as a
 * Modelos.BD_EmissorInfCpl, or null when the note has no such row. getEmissorInfCplByPK does the
 * copying.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
  {
    #region private methods
    /// <summary>
    /// Copies infCpl and IDMOV; a null row gives a null result.
    /// </summary>
    private Modelos.BD_EmissorInfCpl getEmissorInfCplByPK(EMISSOR_INFCPL emissor_InfCplEntity)
    {
      try
      {
        Modelos.BD_EmissorInfCpl emissor_InfCplModel = null;

        if (emissor_InfCplEntity != null)
        {
          emissor_InfCplModel = new Modelos.BD_EmissorInfCpl()
          {
            infCpl = emissor_InfCplEntity.infCpl,
            IDMOV = emissor_InfCplEntity.IDMOV
          };
        }

        return emissor_InfCplModel;
      }
      catch (Exception e)
      {
        throw Excecao.lancarExcecaoInnerException(e);
      }
    }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorInfCpl getEmissorInfCplByIdNota(int idNota)
  {
    try
    {

      // FirstOrDefault with no order returns the first matching row, or null.
      var result =
        ConexaoEntity.uNIPRODEntities.EMISSOR_INFCPL.FirstOrDefault(
            row => row.IDMOV == idNota
          );

      return getEmissorInfCplByPK(result);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
