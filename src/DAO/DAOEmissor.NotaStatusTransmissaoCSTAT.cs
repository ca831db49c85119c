/*
 * Looks up the NOTASTATUSTRANSMISSAOCSTAT row for a CSTAT code and returns its
 * IDSTATUSTRANSMISSAO, DESCRICAO and ISCONTINGENCIA as a Modelos.BD_NotaStatusTransmissaoCSTAT.
 * One reader matches on CSTAT alone, the other on CSTAT plus ISCONTINGENCIA. Both map through
 * getNotaStatusTransmissaoCSTATByPK.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// A null row gives a null model, which is how an unknown CSTAT reaches the caller.
  /// </summary>
  private Modelos.BD_NotaStatusTransmissaoCSTAT getNotaStatusTransmissaoCSTATByPK(NOTASTATUSTRANSMISSAOCSTAT statusCSTATEntity)
  {
    try
    {
      Modelos.BD_NotaStatusTransmissaoCSTAT
        statusCSTATModel =
          null;

      if (statusCSTATEntity != null)
      {
        statusCSTATModel =
          new Modelos.BD_NotaStatusTransmissaoCSTAT()
          {
            CSTAT = statusCSTATEntity.CSTAT,
            IDSTATUSTRANSMISSAO = statusCSTATEntity.IDSTATUSTRANSMISSAO,
            DESCRICAO = statusCSTATEntity.DESCRICAO,
            ISCONTINGENCIA = statusCSTATEntity.ISCONTINGENCIA
          };
      }
      return statusCSTATModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  /// <summary>
  /// Obtém o status da nota de acordo com o retorno da adm
  /// </summary>
  /// <param name="CSTAT">Código do status que é retornado da prefeitura</param>
  public Modelos.BD_NotaStatusTransmissaoCSTAT getNotaStatusTransmissaoCSTATByCSTAT(int CSTAT)
  {
    try
    {
      // If the table holds the same CSTAT for both contingency values, this takes whichever row
      // comes first, with no defined order. Use the contingency overload to pick a specific one.
      var notaStatusTransmisao =
        ConexaoEntity.uNIPRODEntities.NOTASTATUSTRANSMISSAOCSTAT.FirstOrDefault(
          row => row.CSTAT == CSTAT
        );

      return getNotaStatusTransmissaoCSTATByPK(notaStatusTransmisao);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  public Modelos.BD_NotaStatusTransmissaoCSTAT getNotaStatusTransmissaoCSTATByCSTATContingencia(int CSTAT, bool isContigencia)
  {
    try
    {
      // Both conditions must hold, so a code stored only with the other flag value returns null
      // here.
      var notaStatusTransmisao =
        ConexaoEntity.uNIPRODEntities.NOTASTATUSTRANSMISSAOCSTAT.FirstOrDefault(
          row => row.CSTAT == CSTAT && row.ISCONTINGENCIA == isContigencia
        );

      return getNotaStatusTransmissaoCSTATByPK(notaStatusTransmisao);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
