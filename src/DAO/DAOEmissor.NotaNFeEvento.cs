/*
 * Reads and writes NOTANFEEVENTO rows. getNotaNFeEventoByIdNota loads every row for an IDNOTA
 * through uNIPRODEntities and maps each with getNotaNFeEventoByPK. insertNotaNFeEvento builds a
 * new entity from its arguments and saves it through the separate uNIPRODEntitiesModificacao
 * context.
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
  /// Maps every column unchanged, including TEXTO and XEVENTO. A null row returns null.
  /// </summary>
  private Modelos.BD_NotaNFeEvento getNotaNFeEventoByPK(NOTANFEEVENTO notaNFeEventoEntity)
  {
    try
    {
      Modelos.BD_NotaNFeEvento notaNFeEventoModel = null;

      if (notaNFeEventoEntity != null)
      {
        notaNFeEventoModel = new Modelos.BD_NotaNFeEvento()
        {
          IDNOTA = notaNFeEventoEntity.IDNOTA,
          NSEQEVENTO = notaNFeEventoEntity.NSEQEVENTO,
          CHAVEACESSO = notaNFeEventoEntity.CHAVEACESSO,
          DATACRIACAO = notaNFeEventoEntity.DATACRIACAO,
          TEXTO = notaNFeEventoEntity.TEXTO,
          CNPJDEST = notaNFeEventoEntity.CNPJDEST,
          CORGAO = notaNFeEventoEntity.CORGAO,
          TPEVENTO = notaNFeEventoEntity.TPEVENTO,
          TPAMB = notaNFeEventoEntity.TPAMB,
          VERAPLIC = notaNFeEventoEntity.VERAPLIC,
          CSTAT = notaNFeEventoEntity.CSTAT,
          NPROT = notaNFeEventoEntity.NPROT,
          VERSAO = notaNFeEventoEntity.VERSAO,
          XEVENTO = notaNFeEventoEntity.XEVENTO
        };
      }

      return notaNFeEventoModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  public List<Modelos.BD_NotaNFeEvento> getNotaNFeEventoByIdNota(int idNota)
  {
    try
    {
      // ToList runs the query and reads every row before mapping starts. No ordering by NSEQEVENTO
      // is applied, and a note without events gives an empty list.
      var listaNotaNFeEvento =
        ConexaoEntity.uNIPRODEntities.NOTANFEEVENTO
        .Where(row => row.IDNOTA == idNota)
        .ToList();

      List<Modelos.BD_NotaNFeEvento> listaNotaNFeEventoModel = new List<Modelos.BD_NotaNFeEvento>();

      foreach (var notaNFeEventoEntity in listaNotaNFeEvento)
      {
        listaNotaNFeEventoModel.Add(getNotaNFeEventoByPK(notaNFeEventoEntity));
      }

      return listaNotaNFeEventoModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  /// <summary>
  /// Values are stored exactly as given. Unlike insertNotaNFeResposta, no string is shortened to a
  /// length limit here. Any failure is passed to Excecao.lancarExcecaoInnerException.
  /// </summary>
  public void insertNotaNFeEvento(
    int idNota,
    int nSeqEvento,
    string chaveAcesso,
    DateTime dataCriacao,
    string texto,
    string cnpjDest,
    int cOrgao,
    int tpEvento,
    int tpAmb,
    string verAplic,
    int cStat,
    string nProt,
    string versao,
    string xEvento
  )
  {
    try
    {
      NOTANFEEVENTO
        notaNFeReposta =
          new NOTANFEEVENTO()
          {
            IDNOTA = idNota,
            NSEQEVENTO = nSeqEvento,
            CHAVEACESSO = chaveAcesso,
            DATACRIACAO = dataCriacao,
            TEXTO = texto,
            CNPJDEST = cnpjDest,
            CORGAO = cOrgao,
            TPEVENTO = tpEvento,
            TPAMB = tpAmb,
            VERAPLIC = verAplic,
            CSTAT = cStat,
            NPROT = nProt,
            VERSAO = versao,
            XEVENTO = xEvento
          };

      // Add only marks the entity for insertion; the row reaches the database at SaveChanges on
      // the same modification context. That call also saves anything else pending on that context.
      ConexaoEntity.uNIPRODEntitiesModificacao.NOTANFEEVENTO.Add(notaNFeReposta);

      ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion
}
}
