/*
 * Loads the header row of one note from EMISSOR_CABECALHO and copies it into a
 * Modelos.BD_EmissorCabecalho. getEmissorCabecalhoByIdNota queries by IDMOV and passes the row to
 * getEmissorCabecalhoByPK, which does the field copy. When no row matches, it passes null instead.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region private methods
  /// <summary>
  /// Takes a row that is already loaded, not a key. A null row gives a null model, so a note with
  /// no header reaches the caller as null.
  /// </summary>
  private Modelos.BD_EmissorCabecalho getEmissorCabecalhoByPK(EMISSOR_CABECALHO emissor_CabecalhoEntity)
  {
    try
    {
      Modelos.BD_EmissorCabecalho emissor_CabecalhoModel = null;

      if (emissor_CabecalhoEntity != null)
      {
        // Every field is copied under the same name except IDCONDPAG, which is filled from the
        // entity's CODCPG column.
        emissor_CabecalhoModel = new Modelos.BD_EmissorCabecalho()
        {
          versao = emissor_CabecalhoEntity.versao,
          Id = emissor_CabecalhoEntity.Id,
          cUF = emissor_CabecalhoEntity.cUF,
          cNF = emissor_CabecalhoEntity.cNF,
          natOp = emissor_CabecalhoEntity.natOp,
          indPag = emissor_CabecalhoEntity.indPag,
          indPagDesc = emissor_CabecalhoEntity.indPagDesc,
          IDCONDPAG = emissor_CabecalhoEntity.CODCPG,
          mod = emissor_CabecalhoEntity.mod,
          serie = emissor_CabecalhoEntity.serie,
          nNF = emissor_CabecalhoEntity.nNF,
          dhEmi = emissor_CabecalhoEntity.dhEmi,
          dhSaiEnt = emissor_CabecalhoEntity.dhSaiEnt,
          tpNF = emissor_CabecalhoEntity.tpNF,
          idDest = emissor_CabecalhoEntity.idDest,
          cMunFG = emissor_CabecalhoEntity.cMunFG,
          tpImp = emissor_CabecalhoEntity.tpImp,
          cDV = emissor_CabecalhoEntity.cDV,
          tpAmb = emissor_CabecalhoEntity.tpAmb,
          finNFe = emissor_CabecalhoEntity.finNFe,
          indFinal = emissor_CabecalhoEntity.indFinal,
          indPres = emissor_CabecalhoEntity.indPres,
          procEmi = emissor_CabecalhoEntity.procEmi,
          verProc = emissor_CabecalhoEntity.verProc,
          IDMOV = emissor_CabecalhoEntity.IDMOV
        };
      }

      return emissor_CabecalhoModel;
    }
    catch (Exception e)
    {
      // Failures go to Excecao.lancarExcecaoInnerException, and whatever it returns is thrown. The
      // public getter below uses Excecao.lancarExcecao instead.
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal Modelos.BD_EmissorCabecalho getEmissorCabecalhoByIdNota(int idNota)
  {
    try
    {
      // FirstOrDefault applies no ordering, so if several header rows share the IDMOV, the
      // database decides which one is returned.
      return getEmissorCabecalhoByPK(
      ConexaoEntity.uNIPRODEntities.EMISSOR_CABECALHO.FirstOrDefault(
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
