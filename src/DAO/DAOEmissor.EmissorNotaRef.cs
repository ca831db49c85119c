/*
 * Collects the referenced-note rows of a note from EMISSOR_NOTAREF into Modelos.BD_EmissorNotaRef
 * objects. Each object carries refNFe and the two movement ids, IDMOVDEVOLUCAO and IDMOVORIGEM.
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
  /// A null row returns null; otherwise the fields are copied unchanged.
  /// </summary>
  private Modelos.BD_EmissorNotaRef getEmissorNotaRefByPK(EMISSOR_NOTAREF emissor_NotaRefEntity)
  {
    try
    {
      Modelos.BD_EmissorNotaRef emissor_NotaRefModel = null;

      if (emissor_NotaRefEntity != null)
      {
        emissor_NotaRefModel = new Modelos.BD_EmissorNotaRef()
        {
          refNFe = emissor_NotaRefEntity.refNFe,
          IDMOVDEVOLUCAO = emissor_NotaRefEntity.IDMOVDEVOLUCAO,
          IDMOVORIGEM = emissor_NotaRefEntity.IDMOVORIGEM
        };
      }

      return emissor_NotaRefModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorNotaRef> getEmissorNotaRefByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorNotaRef> listaItemModel = new List<Modelos.BD_EmissorNotaRef>();

      // The note id is matched against IDMOVDEVOLUCAO, not IDMOVORIGEM, so a note finds only the
      // rows where it appears in that column. If there are none, the list is empty.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_NOTAREF.Where(
          row => row.IDMOVDEVOLUCAO == idNota
        ))
      {
        listaItemModel.Add(getEmissorNotaRefByPK(row));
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
