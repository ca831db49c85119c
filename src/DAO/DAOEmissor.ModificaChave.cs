/*
 * Calls PROC_MODIFICARCHAVE with the note id and tipo as a one-character string, and returns the
 * first value it yields as text, or null when there is none.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region public methods
  public string scalarModificaChaveChaveAcessoByIdNotaTipo(
    int idNota,
    char tipo)
  {
    try
    {
      return
        ConexaoEntity.uNIPRODEntities.PROC_MODIFICARCHAVE(
          idNota,
          tipo.ToString()
        )?.FirstOrDefault()?.ToString();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion
}
}
