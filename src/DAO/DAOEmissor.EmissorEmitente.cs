/*
 * Loads the issuer data tied to a note from EMISSOR_EMITENTE and maps it to a
 * Modelos.BD_EmissorEmitente. Unlike most lookups in this class, getEmissorEmitenteByIdNota
 * matches on IDNOTA rather than IDMOV. It then hands the single row, or null, to
 * getEmissorEmitenteByPK for copying.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// Copies the row as it is, including IDCLIENTE, IDEMP and IDNOTA. A null row returns null, so
  /// callers can detect a missing issuer.
  /// </summary>
  private Modelos.BD_EmissorEmitente getEmissorEmitenteByPK(EMISSOR_EMITENTE emissor_EmitenteEntity)
  {
    try
    {
      Modelos.BD_EmissorEmitente emissor_EmitenteModel = null;

      if (emissor_EmitenteEntity != null)
      {
        emissor_EmitenteModel = new Modelos.BD_EmissorEmitente()
        {
          CNPJ=emissor_EmitenteEntity.CNPJ,
          CPF=emissor_EmitenteEntity.CPF,
          xNome=emissor_EmitenteEntity.xNome,
          xFant=emissor_EmitenteEntity.xFant,
          xLgr=emissor_EmitenteEntity.xLgr,
          nro = emissor_EmitenteEntity.nro,
          xCpl=emissor_EmitenteEntity.xCpl,
          xBairro=emissor_EmitenteEntity.xBairro,
          cMun=emissor_EmitenteEntity.cMun,
          xMun=emissor_EmitenteEntity.xMun,
          UF=emissor_EmitenteEntity.UF,
          CEP=emissor_EmitenteEntity.CEP,
          cPais =emissor_EmitenteEntity.cPais,
          xPais =emissor_EmitenteEntity.xPais,
          fone =emissor_EmitenteEntity.fone,
          IE =emissor_EmitenteEntity.IE,
          IEST =emissor_EmitenteEntity.IEST,
          IM =emissor_EmitenteEntity.IM,
          CNAE = emissor_EmitenteEntity.CNAE,
          CRT = emissor_EmitenteEntity.CRT,
          IDCLIENTE = emissor_EmitenteEntity.IDCLIENTE,
          IDEMP = emissor_EmitenteEntity.IDEMP,
          IDNOTA = emissor_EmitenteEntity.IDNOTA
        };
      }

      return emissor_EmitenteModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorEmitente getEmissorEmitenteByIdNota(int idNota)
  {
    try
    {
      // The idNota argument is compared with the IDNOTA column. FirstOrDefault returns the first
      // match in no set order, or null when there is none.
      return getEmissorEmitenteByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_EMITENTE.FirstOrDefault(
          row => row.IDNOTA == idNota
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
