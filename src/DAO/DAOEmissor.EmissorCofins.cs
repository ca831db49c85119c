/*
 * Reads the COFINS rows stored for a note from EMISSOR_COFINS and turns each into a
 * Modelos.BD_EmissorCofins. getEmissorCofinsByIdNota filters on IDMOV and feeds every row to
 * getEmissorCofinsByPK for the field-by-field copy, which keeps NSEQITMMOV alongside IDMOV on each
 * entry.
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
  /// Copies the fields one to one. A null row yields null, though the list builder below never
  /// passes one.
  /// </summary>
  private Modelos.BD_EmissorCofins getEmissorCofinsByPK(EMISSOR_COFINS emissor_CofinsEntity)
  {
    try
    {
      Modelos.BD_EmissorCofins emissor_CofinsModel = null;

      if (emissor_CofinsEntity != null)
      {
        emissor_CofinsModel = new Modelos.BD_EmissorCofins()
        {
          CST = emissor_CofinsEntity.CST,
          vBC = emissor_CofinsEntity.vBC,
          pCOFINS = emissor_CofinsEntity.pCOFINS,
          vCOFINS = emissor_CofinsEntity.vCOFINS,
          qBCProd = emissor_CofinsEntity.qBCProd,
          vAliqProd = emissor_CofinsEntity.vAliqProd,
          TIPOCOFINS = emissor_CofinsEntity.TIPOCOFINS,
          IDMOV = emissor_CofinsEntity.IDMOV,
          NSEQITMMOV = emissor_CofinsEntity.NSEQITMMOV
        };
      }

      return emissor_CofinsModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorCofins> getEmissorCofinsByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorCofins> listaItemModel = new List<Modelos.BD_EmissorCofins>();

      // The query is enumerated directly, so rows stream from the database while they are mapped.
      // A note without COFINS rows gives an empty list, not null.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_COFINS.Where(
          row => row.IDMOV == idNota
        ))
      {
        listaItemModel.Add(getEmissorCofinsByPK(row));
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
