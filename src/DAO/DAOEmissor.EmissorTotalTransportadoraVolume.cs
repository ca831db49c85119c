/*
 * Reads three related parts of a note, all keyed by IDMOV: the totals row in EMISSOR_TOTAL, the
 * carrier row in EMISSOR_TRANSPORTADORA and the volume rows in EMISSOR_VOLUMES. Totals and carrier
 * are single rows found with FirstOrDefault and may come back null. Volumes are returned as a
 * list, which is empty when there are none. Each public reader queries its table and hands the
 * rows to the matching private mapper, which copies the columns one to one into the Modelos type.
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
  /// Copies the stored totals without adding anything up. vNF and vTotTrib are whatever the row
  /// holds and are not checked against vProd, vFrete, vDesc or the tax columns. A null row returns
  /// null.
  /// </summary>
  private Modelos.BD_EmissorTotal getEmissorTotalByPK(EMISSOR_TOTAL emissor_TotalEntity)
  {
    try
    {
      Modelos.BD_EmissorTotal emissor_TotalModel = null;

      if (emissor_TotalEntity != null)
      {
        emissor_TotalModel = new Modelos.BD_EmissorTotal()
        {
          CSTICMS = emissor_TotalEntity.CSTICMS,
          vBC = emissor_TotalEntity.vBC,
          vICMS = emissor_TotalEntity.vICMS,
          vICMSDeson = emissor_TotalEntity.vICMSDeson,
          vFCPUFDest = emissor_TotalEntity.vFCPUFDest,
          vICMSUFDest = emissor_TotalEntity.vICMSUFDest,
          vICMSUFRemet = emissor_TotalEntity.vICMSUFRemet,
          vBCST = emissor_TotalEntity.vBCST,
          vST = emissor_TotalEntity.vST,
          vFCPST = emissor_TotalEntity.vFCPST,
          vFCPSTRet = emissor_TotalEntity.vFCPSTRet,
          vFCP = emissor_TotalEntity.vFCP,
          vProd = emissor_TotalEntity.vProd,
          vFrete = emissor_TotalEntity.vFrete,
          vDesc = emissor_TotalEntity.vDesc,
          vSeg = emissor_TotalEntity.vSeg,
          vII = emissor_TotalEntity.vII,
          vIPI = emissor_TotalEntity.vIPI,
          vIPIDevol = emissor_TotalEntity.vIPIDevol,
          vPIS = emissor_TotalEntity.vPIS,
          vCOFINS = emissor_TotalEntity.vCOFINS,
          vOutro = emissor_TotalEntity.vOutro,
          vNF = emissor_TotalEntity.vNF,
          vTotTrib = emissor_TotalEntity.vTotTrib,
          IDMOV = emissor_TotalEntity.IDMOV
        };
      }

      return emissor_TotalModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  /// <summary>
  /// CNPJ and CPF are both copied, so which of them is filled is decided by the stored row. A null
  /// row returns null.
  /// </summary>
  private Modelos.BD_EmissorTransportadora getEmissorTransportadoraByPK(EMISSOR_TRANSPORTADORA emissor_TransportadoraEntity)
  {
    try
    {
      Modelos.BD_EmissorTransportadora emissor_TransportadoraModel = null;

      if (emissor_TransportadoraEntity != null)
      {
        emissor_TransportadoraModel = new Modelos.BD_EmissorTransportadora()
        {
          modFrete = emissor_TransportadoraEntity.modFrete,
          CNPJ = emissor_TransportadoraEntity.CNPJ,
          CPF = emissor_TransportadoraEntity.CPF,
          xNome = emissor_TransportadoraEntity.xNome,
          IE = emissor_TransportadoraEntity.IE,
          xEnder = emissor_TransportadoraEntity.xEnder,
          xMun = emissor_TransportadoraEntity.xMun,
          UF = emissor_TransportadoraEntity.UF,
          IDMOV = emissor_TransportadoraEntity.IDMOV
        };
      }

      return emissor_TransportadoraModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  /// <summary>
  /// Copies qVol, pesoL and pesoB together with IDMOV; null in gives null out.
  /// </summary>
  private Modelos.BD_EmissorVolume getEmissorVolumeByPK(EMISSOR_VOLUMES emissor_VolumeEntity)
  {
    try
    {
      Modelos.BD_EmissorVolume emissor_VolumeModel = null;

      if (emissor_VolumeEntity != null)
      {
        emissor_VolumeModel = new Modelos.BD_EmissorVolume()
        {
          qVol = emissor_VolumeEntity.qVol,
          pesoL = emissor_VolumeEntity.pesoL,
          pesoB = emissor_VolumeEntity.pesoB,
          IDMOV = emissor_VolumeEntity.IDMOV
        };
      }

      return emissor_VolumeModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorTotal getEmissorTotalByIdNota(int idNota)
  {
    try
    {
      // A note missing its totals row yields null, so callers that read totals must handle that
      // case. If several rows match, the one taken has no defined order.
      return getEmissorTotalByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_TOTAL.FirstOrDefault(
          row => row.IDMOV == idNota
        ));
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  internal Modelos.BD_EmissorTransportadora getEmissorTransportadoraByIdNota(int idNota)
  {
    try
    {
      // Takes only the first matching carrier row, with no ordering applied. Returns null when the
      // note has no carrier row.
      return getEmissorTransportadoraByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_TRANSPORTADORA.FirstOrDefault(
          row => row.IDMOV == idNota
        ));
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  internal List<Modelos.BD_EmissorVolume> getEmissorVolumeByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorVolume> listaItemModel = new List<Modelos.BD_EmissorVolume>();

      // Every volume row of the note is returned in database order. When there are none, the
      // result is an empty list, never null.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_VOLUMES.Where(
          row => row.IDMOV == idNota
        ))
      {
        listaItemModel.Add(getEmissorVolumeByPK(row));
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
