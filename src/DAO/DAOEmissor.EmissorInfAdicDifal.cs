/*
 * Returns one EMISSOR_INFADICDIFAL row of a note as a Modelos.BD_EmissorInfAdicDifal.
 * getEmissorInfAdicDifalByIdNota finds the row by IDMOV, and getEmissorInfAdicDifalByPK copies it
 * field by field.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// Passes null through; otherwise it copies TIPO, DESCRICAO, VALOR and IDMOV unchanged.
  /// </summary>
  private Modelos.BD_EmissorInfAdicDifal getEmissorInfAdicDifalByPK(EMISSOR_INFADICDIFAL emissor_InfAdicDifalEntity)
  {
    try
    {
      Modelos.BD_EmissorInfAdicDifal emissor_InfAdicDifalModel = null;

      if (emissor_InfAdicDifalEntity != null)
      {
        emissor_InfAdicDifalModel = new Modelos.BD_EmissorInfAdicDifal()
        {
          TIPO = emissor_InfAdicDifalEntity.TIPO,
          DESCRICAO = emissor_InfAdicDifalEntity.DESCRICAO,
          IDMOV = emissor_InfAdicDifalEntity.IDMOV,
          VALOR = emissor_InfAdicDifalEntity.VALOR
        };
      }

      return emissor_InfAdicDifalModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorInfAdicDifal getEmissorInfAdicDifalByIdNota(int idNota)
  {
    try
    {
      // Only one row is read, even if the note has several. FirstOrDefault picks it without a
      // defined order and gives null when none exist.
      return getEmissorInfAdicDifalByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_INFADICDIFAL.FirstOrDefault(
          row => row.IDMOV == idNota
        ));
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
