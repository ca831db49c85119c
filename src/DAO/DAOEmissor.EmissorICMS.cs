/*
 * Turns the ICMS tax rows stored for a note into BD_EmissorICMS models. Both public lookups query
 * EMISSOR_ICMS on the reading context uNIPRODEntities. They filter on IDMOV for the note and, in
 * the single-item lookup, also on NSEQITMMOV for the item. Each row found is handed to the private
 * mapper, nothing is written, and every error is rethrown through Excecao.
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
  /// Maps one ICMS row with all its fields, including the ones for the destination state and for
  /// the retained tax; null in, null out.
  /// </summary>
  private Modelos.BD_EmissorICMS getEmissorICMSByPK(EMISSOR_ICMS emissor_ICMSEntity)
  {
    try
    {
      Modelos.BD_EmissorICMS emissor_ICMSModel = null;

      if (emissor_ICMSEntity != null)
      {
        // Every column is copied one to one with no conversion. A field added to both EMISSOR_ICMS
        // and BD_EmissorICMS must also be added here, or it keeps its default value in the model.
        emissor_ICMSModel = new Modelos.BD_EmissorICMS()
        {
          orig=emissor_ICMSEntity.orig,
          CST=emissor_ICMSEntity.CST,
          modBC=emissor_ICMSEntity.modBC,
          vBC=emissor_ICMSEntity.vBC,
          pICMS=emissor_ICMSEntity.pICMS,
          vICMS=emissor_ICMSEntity.vICMS,
          pRedBC=emissor_ICMSEntity.pRedBC,
          vBCFCP=emissor_ICMSEntity.vBCFCP,
          pFCP=emissor_ICMSEntity.pFCP,
          vFCP=emissor_ICMSEntity.vFCP,
          pMVAST=emissor_ICMSEntity.pMVAST,
          pRedBCST=emissor_ICMSEntity.pRedBCST,
          vBCST=emissor_ICMSEntity.vBCST,
          pICMSST=emissor_ICMSEntity.pICMSST,
          vICMSST=emissor_ICMSEntity.vICMSST,
          vBCFCPST=emissor_ICMSEntity.vBCFCPST,
          pFCPST=emissor_ICMSEntity.pFCPST,
          vFCPST=emissor_ICMSEntity.vFCPST,
          modBCST=emissor_ICMSEntity.modBCST,
          motDesICMS=emissor_ICMSEntity.motDesICMS,
          vICMSDeson=emissor_ICMSEntity.vICMSDeson,
          vICMSOp=emissor_ICMSEntity.vICMSOp,
          pDif =emissor_ICMSEntity.pDif,
          vICMSDif=emissor_ICMSEntity.vICMSDif,
          pST =emissor_ICMSEntity.pST,
          vBCSTRet=emissor_ICMSEntity.vBCSTRet,
          vICMSSTRet=emissor_ICMSEntity.vICMSSTRet,
          vICMSSubstituto=emissor_ICMSEntity.vICMSSubstituto,
          vBCFCPSTRet=emissor_ICMSEntity.vBCFCPSTRet,
          pFCPSTRet=emissor_ICMSEntity.pFCPSTRet,
          vFCPSTRet=emissor_ICMSEntity.vFCPSTRet,
          pRedBCEfet=emissor_ICMSEntity.pRedBCEfet,
          vBCEfet=emissor_ICMSEntity.vBCEfet,
          pICMSEfet=emissor_ICMSEntity.pICMSEfet,
          vICMSEfet=emissor_ICMSEntity.vICMSEfet,
          pBCOp=emissor_ICMSEntity.pBCOp,
          UFST=emissor_ICMSEntity.UFST,
          tagUFDest = emissor_ICMSEntity.tagUFDest,
          vBCUFDest=emissor_ICMSEntity.vBCUFDest,
          vBCFCPUFDest=emissor_ICMSEntity.vBCFCPUFDest,
          pFCPUFDest=emissor_ICMSEntity.pFCPUFDest,
          pICMSUFDest=emissor_ICMSEntity.pICMSUFDest,
          pICMSInter=emissor_ICMSEntity.pICMSInter,
          pICMSInterPart=emissor_ICMSEntity.pICMSInterPart,
          vFCPUFDest=emissor_ICMSEntity.vFCPUFDest,
          vICMSUFDest=emissor_ICMSEntity.vICMSUFDest,
          vICMSUFRemet=emissor_ICMSEntity.vICMSUFRemet,
          vBCSTDest=emissor_ICMSEntity.vBCSTDest,
          vICMSSTDest=emissor_ICMSEntity.vICMSSTDest,
          TIPOICMS=emissor_ICMSEntity.TIPOICMS,
          pCredSN=emissor_ICMSEntity.pCredSN,
          vCredICMSSN=emissor_ICMSEntity.vCredICMSSN,
          IDMOV=emissor_ICMSEntity.IDMOV,
          NSEQITMMOV=emissor_ICMSEntity.NSEQITMMOV
        };
      }

      return emissor_ICMSModel;
    }
    catch (Exception e)
    {
      // The mapper rethrows through lancarExcecaoInnerException, while both public lookups use
      // lancarExcecao. An error raised while mapping is therefore passed through both helpers in
      // turn.
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  /// <summary>
  /// All ICMS rows of the note, or an empty list when there is none.
  /// </summary>
  internal List<Modelos.BD_EmissorICMS> getEmissorICMSByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorICMS> listaItemModel = new List<Modelos.BD_EmissorICMS>();

      // Rows are mapped while the query is read, so the reading context stays busy until the loop
      // ends.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_ICMS.Where(
          row => row.IDMOV == idNota
        ))
      {
        // One entry is added per matching row. The query has no ordering, so the items come in
        // whatever order the database returns them.
        listaItemModel.Add(getEmissorICMSByPK(row));
      }
      return listaItemModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  /// <summary>
  /// The ICMS row of a single item, matched on the note and NSEQITMMOV; returns null when the item
  /// has none.
  /// </summary>
  internal Modelos.BD_EmissorICMS getEmissorICMSByIdNotaSeqItem(int idNota, int idSeqItem)
  {
    try
    {
      // When the note holds more than one row for the same item, FirstOrDefault keeps one of them
      // and ignores the rest. Which one is kept depends on the database's order.
      return getEmissorICMSByPK(
        ConexaoEntity.uNIPRODEntities.EMISSOR_ICMS
        .FirstOrDefault(row =>
        row.IDMOV == idNota && row.NSEQITMMOV == idSeqItem)
        
      );
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
