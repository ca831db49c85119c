/*
 * Returns the stored send-response records of a note from EMISSOR_RESPOSTAENVIONFE as
 * Modelos.BD_EmissorRespostaEnvioNFe objects. getEmissorRespostaEnvioNFeByIdNota selects by IDMOV
 * and passes each row to getEmissorRespostaEnvioNFeByPK. That method copies CSTAT, CHNFE,
 * VERAPLIC, the contingency and transmission flags, and CSTATGRUPO.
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
  /// Copies the values exactly. STATUSTRANSMISSAO is read from this row, not looked up from CSTAT.
  /// A null row returns null.
  /// </summary>
  private Modelos.BD_EmissorRespostaEnvioNFe getEmissorRespostaEnvioNFeByPK(EMISSOR_RESPOSTAENVIONFE emissor_RespostaEnvioNFeEntity)
  {
    try
    {
      Modelos.BD_EmissorRespostaEnvioNFe emissor_RespostaEnvioNFeModel = null;

      if (emissor_RespostaEnvioNFeEntity != null)
      {
        emissor_RespostaEnvioNFeModel = new Modelos.BD_EmissorRespostaEnvioNFe()
        {
          CSTAT = emissor_RespostaEnvioNFeEntity.CSTAT,
          CHNFE = emissor_RespostaEnvioNFeEntity.CHNFE,
          VERAPLIC = emissor_RespostaEnvioNFeEntity.VERAPLIC,
          ISCONTINGENCIA = emissor_RespostaEnvioNFeEntity.ISCONTINGENCIA,
          TRANSMITIDA = emissor_RespostaEnvioNFeEntity.TRANSMITIDA,
          CSTATGRUPO = emissor_RespostaEnvioNFeEntity.CSTATGRUPO,
          STATUSTRANSMISSAO = emissor_RespostaEnvioNFeEntity.STATUSTRANSMISSAO,
          IDMOV = emissor_RespostaEnvioNFeEntity.IDMOV
        };
      }

      return emissor_RespostaEnvioNFeModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }

  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorRespostaEnvioNFe> getEmissorRespostaEnvioNFeByIdNota(
    int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorRespostaEnvioNFe> listaItemModel = new List<Modelos.BD_EmissorRespostaEnvioNFe>();

      // A note may have several response rows. All are returned with no ordering, and an unknown
      // note gives an empty list.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_RESPOSTAENVIONFE.Where(
          row => row.IDMOV == idNota
      ))
      {
        listaItemModel.Add(getEmissorRespostaEnvioNFeByPK(row));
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
