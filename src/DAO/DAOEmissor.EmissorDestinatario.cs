/*
 * Fetches the recipient record of a note from EMISSOR_DESTINATARIO and returns it as a
 * Modelos.BD_EmissorDestinatario. getEmissorDestinatarioByIdNota matches IDMOV with FirstOrDefault
 * and passes the result, which may be null, to getEmissorDestinatarioByPK. That method copies the
 * identity, address, contact and registration fields without changing them.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// Null in gives null out, so a note with no recipient row reaches the caller as null rather than
  /// as an exception. CNPJ, CPF and idEstrangeiro are all copied as stored; nothing here checks
  /// them or chooses between them.
  /// </summary>
  private Modelos.BD_EmissorDestinatario getEmissorDestinatarioByPK(EMISSOR_DESTINATARIO emissor_DestinatarioEntity)
  {
    try
    {
      Modelos.BD_EmissorDestinatario emissor_DestinatarioModel = null;

      if (emissor_DestinatarioEntity != null)
      {
        emissor_DestinatarioModel = new Modelos.BD_EmissorDestinatario()
        {
          CNPJ=emissor_DestinatarioEntity.CNPJ,
          CPF=emissor_DestinatarioEntity.CPF,
          idEstrangeiro=emissor_DestinatarioEntity.idEstrangeiro,
          xNome=emissor_DestinatarioEntity.xNome,
          xLgr=emissor_DestinatarioEntity.xLgr,
          nro=emissor_DestinatarioEntity.nro,
          xCpl=emissor_DestinatarioEntity.xCpl,
          xBairro=emissor_DestinatarioEntity.xBairro,
          cMun=emissor_DestinatarioEntity.cMun,
          xMun=emissor_DestinatarioEntity.xMun,
          UF=emissor_DestinatarioEntity.UF,
          CEP=emissor_DestinatarioEntity.CEP,
          cPais=emissor_DestinatarioEntity.cPais,
          xPais=emissor_DestinatarioEntity.xPais,
          fone=emissor_DestinatarioEntity.fone,
          indIEDest=emissor_DestinatarioEntity.indIEDest,
          CODTCF=emissor_DestinatarioEntity.CODTCF,
          IE=emissor_DestinatarioEntity.IE,
          ISUF=emissor_DestinatarioEntity.ISUF,
          IM=emissor_DestinatarioEntity.IM,
          email=emissor_DestinatarioEntity.email,
          IDMOV = emissor_DestinatarioEntity.IDMOV
        };
      }

      return emissor_DestinatarioModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorDestinatario getEmissorDestinatarioByIdNota(int idNota)
  {
    try
    {
      // Only the first matching row is used. If more than one recipient row has the same IDMOV,
      // which one comes back is not fixed, because no order is given.
      return getEmissorDestinatarioByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_DESTINATARIO.FirstOrDefault(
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
