/*
 * Loads the product lines of a note from EMISSOR_ITENS and returns them as Modelos.BD_EmissorItem
 * objects. getEmissorItemByIdNota filters on IDMOV and maps each row through getEmissorItemByPK.
 * That method copies product codes, commercial and taxable quantities and prices, freight,
 * insurance, discounts and totals exactly as stored. No totals are recalculated here, so vProd and
 * the discount columns reach the caller as the database holds them.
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
  /// vDesc and VALORDESCONTO are carried over separately, as are vOutro and VALOROUTRASDESPESAS;
  /// nothing here merges them. A null row returns null.
  /// </summary>
  private Modelos.BD_EmissorItem getEmissorItemByPK(EMISSOR_ITENS emissor_ItemEntity)
  {
    try
    {
      Modelos.BD_EmissorItem emissor_ItemModel = null;

      if (emissor_ItemEntity != null)
      {
        emissor_ItemModel = new Modelos.BD_EmissorItem()
        {
          nItem=emissor_ItemEntity.nItem,
          cProd=emissor_ItemEntity.cProd,
          CLICHE=emissor_ItemEntity.CLICHE,
          cEAN=emissor_ItemEntity.cEAN,
          xProd=emissor_ItemEntity.xProd,
          NCM=emissor_ItemEntity.NCM,
          CEST=emissor_ItemEntity.CEST,
          NVE=emissor_ItemEntity.NVE,
          EXTIPI=emissor_ItemEntity.EXTIPI,
          CFOP=emissor_ItemEntity.CFOP,
          uCom=emissor_ItemEntity.uCom,
          qCom=emissor_ItemEntity.qCom,
          vUnCom=emissor_ItemEntity.vUnCom,
          vProd=emissor_ItemEntity.vProd,
          cEANTrib=emissor_ItemEntity.cEANTrib,
          uTrib=emissor_ItemEntity.uTrib,
          qTrib=emissor_ItemEntity.qTrib,
          vUnTrib=emissor_ItemEntity.vUnTrib,
          vFrete=emissor_ItemEntity.vFrete,
          vSeg=emissor_ItemEntity.vSeg,
          vDesc=emissor_ItemEntity.vDesc,
          VALORDESCONTO=emissor_ItemEntity.VALORDESCONTO,
          InsentivosSuframa=emissor_ItemEntity.InsentivosSuframa,
          VALOROUTROSDESCONTOS=emissor_ItemEntity.VALOROUTROSDESCONTOS,
          vOutro = emissor_ItemEntity.vOutro,
          VALOROUTRASDESPESAS =emissor_ItemEntity.VALOROUTRASDESPESAS,
          indTot =emissor_ItemEntity.indTot,
          vTotTrib = emissor_ItemEntity.vTotTrib,
          IDMOV = emissor_ItemEntity.IDMOV
        };
      }

      return emissor_ItemModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorItem> getEmissorItemByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorItem> listaItemModel = new List<Modelos.BD_EmissorItem>();

      // No OrderBy is applied, so the list is not guaranteed to follow nItem, and callers that
      // need item order must sort it themselves. A note with no rows gives an empty list.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_ITENS.Where(
          row => row.IDMOV == idNota
        ))
      {
        listaItemModel.Add(getEmissorItemByPK(row));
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
