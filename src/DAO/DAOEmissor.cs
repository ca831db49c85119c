/*
 * Handles NOTANFERESPOSTA rows for a note. The readers fetch rows by IDNOTA or by CHAVEACESSO and
 * copy them with getNotaNFeRespostaByPK. getNotaNFeRespostaScriptCSATByIdNota instead adds the
 * matching NOTASTATUSTRANSMISSAOCSTAT data in a single query through
 * getNotaNFeRespostaScriptCSTATByPK. insertNotaNFeResposta shortens text fields before adding a
 * row, and deleteNotaNFeRespostaByIdNotaCSTAT removes the rows of a note that carry a given CSTAT.
 * Reads go through uNIPRODEntities and writes through uNIPRODEntitiesModificacao.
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
  /// Copies the row unchanged, IDRESP included. A null row gives a null model.
  /// </summary>
  private Modelos.BD_NotaNFeResposta getNotaNFeRespostaByPK(NOTANFERESPOSTA notaNFeRespostaEntity)
  {
    try
    {
      Modelos.BD_NotaNFeResposta notaNFeRespostaModel = null;

      if (notaNFeRespostaEntity != null)
      {
        notaNFeRespostaModel = new Modelos.BD_NotaNFeResposta()
        {

          IDRESP = notaNFeRespostaEntity.IDRESP,
          IDNOTA = notaNFeRespostaEntity.IDNOTA,
          CHAVEACESSO = notaNFeRespostaEntity.CHAVEACESSO,
          TPAMB = notaNFeRespostaEntity.TPAMB,
          VERAPLIC = notaNFeRespostaEntity.VERAPLIC,
          DHRECBTO = notaNFeRespostaEntity.DHRECBTO,
          NPROT = notaNFeRespostaEntity.NPROT,
          DIGVAL = notaNFeRespostaEntity.DIGVAL,
          CSTAT = notaNFeRespostaEntity.CSTAT,
          XMOTIVO = notaNFeRespostaEntity.XMOTIVO,
          VERSAO = notaNFeRespostaEntity.VERSAO,
          ISCONTINGENCIA = notaNFeRespostaEntity.ISCONTINGENCIA,
          XEVENTO = notaNFeRespostaEntity.XEVENTO
        };
      }

      return notaNFeRespostaModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  /// <summary>
  /// Receives an unexecuted query, so the caller's filter, the status join and this projection are
  /// sent to the database together when ToList runs.
  /// </summary>
  private List<Modelos.SC_NotaNFeRespostaCSTAT> getNotaNFeRespostaScriptCSTATByPK(IQueryable<NOTANFERESPOSTA> listaRespostaEntity)
  {
    try
    {
      // The status is a left join on CSTAT, its key, so each response gives one result (o
      // substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
      return (from row in listaRespostaEntity
              from status in ConexaoEntity.uNIPRODEntities.NOTASTATUSTRANSMISSAOCSTAT
              .Where(status => status.CSTAT == row.CSTAT).DefaultIfEmpty()
              select new
      {
        // Each pair holds the response row and its status row; the status row is null when the
        // response's CSTAT has no entry in NOTASTATUSTRANSMISSAOCSTAT. That is why
        // IDSTATUSTRANSMISSAO is read through an explicit null test and cast to int?.
        // DESCSTATUSTRANSMISSAOCSTAT is read directly and comes back null from the outer join in
        // the translated query.
        NOTANFERESPOSTA = row,
        NOTASTATUSTRANSMISSAOCSTAT = status
      })
        .Select(row => new Modelos.SC_NotaNFeRespostaCSTAT()
        {
          IDSTATUSTRANSMISSAO = row.NOTASTATUSTRANSMISSAOCSTAT == null ? null : (int?)row.NOTASTATUSTRANSMISSAOCSTAT.IDSTATUSTRANSMISSAO,
          DESCSTATUSTRANSMISSAOCSTAT = row.NOTASTATUSTRANSMISSAOCSTAT.DESCRICAO,
          IDRESP = row.NOTANFERESPOSTA.IDRESP,
          IDNOTA = row.NOTANFERESPOSTA.IDNOTA,
          CHAVEACESSO = row.NOTANFERESPOSTA.CHAVEACESSO,
          TPAMB = row.NOTANFERESPOSTA.TPAMB,
          VERAPLIC = row.NOTANFERESPOSTA.VERAPLIC,
          DHRECBTO = row.NOTANFERESPOSTA.DHRECBTO,
          NPROT = row.NOTANFERESPOSTA.NPROT,
          DIGVAL = row.NOTANFERESPOSTA.DIGVAL,
          CSTAT = row.NOTANFERESPOSTA.CSTAT,
          XMOTIVO = row.NOTANFERESPOSTA.XMOTIVO,
          VERSAO = row.NOTANFERESPOSTA.VERSAO,
          ISCONTINGENCIA = row.NOTANFERESPOSTA.ISCONTINGENCIA,
          XEVENTO = row.NOTANFERESPOSTA.XEVENTO
        }).ToList();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  public List<Modelos.BD_NotaNFeResposta> getNotaNFeRespostaByIdNota(int idNota)
  {
    try
    {
      // ToList loads all rows before mapping, and their order follows the database. A note with no
      // responses gives an empty list.
      var listaNotaNFeReposta =
        ConexaoEntity.uNIPRODEntities.NOTANFERESPOSTA
        .Where(row => row.IDNOTA == idNota)
        .ToList();

      List<Modelos.BD_NotaNFeResposta> listaNotaNFeRepostaModel = new List<Modelos.BD_NotaNFeResposta>();

      foreach (var notaNFeRespostaEntiy in listaNotaNFeReposta)
      {
        listaNotaNFeRepostaModel.Add(getNotaNFeRespostaByPK(notaNFeRespostaEntiy));
      }

      return listaNotaNFeRepostaModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  public List<Modelos.BD_NotaNFeResposta> getNotaNFeRespostaByChaveAcesso(string chaveAcesso)
  {
    try
    {
      // Works like the IDNOTA reader but is keyed on CHAVEACESSO, so it returns rows from any note
      // stored with that key.
      var listaNotaNFeReposta =
        ConexaoEntity.uNIPRODEntities.NOTANFERESPOSTA
        .Where(row => row.CHAVEACESSO == chaveAcesso)
        .ToList();

      List<Modelos.BD_NotaNFeResposta> listaNotaNFeRepostaModel = new List<Modelos.BD_NotaNFeResposta>();

      foreach (var notaNFeRespostaEntiy in listaNotaNFeReposta)
      {
        listaNotaNFeRepostaModel.Add(getNotaNFeRespostaByPK(notaNFeRespostaEntiy));
      }

      return listaNotaNFeRepostaModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion

  internal List<Modelos.SC_NotaNFeRespostaCSTAT> getNotaNFeRespostaScriptCSATByIdNota(int idNota)
  {
    try
    {
      // The Where is not run here. It is passed on as a query, so the status join happens in the
      // same database call.
      return getNotaNFeRespostaScriptCSTATByPK(
        ConexaoEntity.uNIPRODEntities.NOTANFERESPOSTA
        .Where(row => row.IDNOTA == idNota));
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  /// <summary>
  /// idNota is nullable, so a response can be stored with no IDNOTA. IDRESP is not set from any
  /// argument.
  /// </summary>
  public void insertNotaNFeResposta(
    int? idNota,
    string chaveAcesso,
    int tpAmb,
    string verAplic,
    DateTime dhRecbto,
    string nProt,
    string digVal,
    int cstat,
    string xMotivo,
    string versao,
    bool isContingencia,
    string xEvento)
  {
    try
    {
      // Each text field is cut to a fixed maximum before saving. For a 30-character verAplic,
      // Length <= 25 is false, so Substring(0, 25) keeps the first 25 characters. For a null value
      // the lifted comparison is false and the ?. in the other branch yields null, so null stays
      // null. chaveAcesso is not shortened.
      verAplic = verAplic?.Length <= 25 ? verAplic : verAplic?.Substring(0, 25);
      nProt = nProt?.Length <= 15 ? nProt : nProt?.Substring(0, 15);
      digVal = digVal?.Length <= 28 ? digVal : digVal?.Substring(0, 28);
      xMotivo = xMotivo?.Length <= 255 ? xMotivo : xMotivo?.Substring(0, 255);
      xEvento = xEvento?.Length <=60 ? xEvento : xEvento?.Substring(0, 60);
      versao = versao?.Length <= 5 ? versao : versao?.Substring(0, 5);

      NOTANFERESPOSTA notaNFeResposta =
        new NOTANFERESPOSTA()
        {
          IDNOTA = idNota,
          CHAVEACESSO = chaveAcesso,
          TPAMB = tpAmb,
          VERAPLIC = verAplic,
          DHRECBTO = dhRecbto,
          NPROT = nProt,
          DIGVAL = digVal,
          CSTAT = cstat,
          XMOTIVO = xMotivo,
          VERSAO = versao,
          ISCONTINGENCIA = isContingencia,
          XEVENTO = xEvento
        };

      // Adding and saving both use the modification context, and SaveChanges also writes anything
      // else pending on it.
      ConexaoEntity.uNIPRODEntitiesModificacao.NOTANFERESPOSTA.Add(notaNFeResposta);

      ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }

  public void deleteNotaNFeRespostaByIdNotaCSTAT(int idNota, int cstat)
  {
    try
    {
      // The matching rows are queried through uNIPRODEntities, while RemoveRange and SaveChanges
      // act on uNIPRODEntitiesModificacao.
      var notaNFeResposta =
        ConexaoEntity.uNIPRODEntities.NOTANFERESPOSTA
        .Where(row => row.IDNOTA == idNota && row.CSTAT == cstat);

      // Count runs a query first, so SaveChanges is reached only when at least one row has both
      // the note id and the CSTAT. Otherwise the method does nothing.
      if (notaNFeResposta != null && notaNFeResposta.Count() > 0)
      {
        ConexaoEntity.uNIPRODEntitiesModificacao.NOTANFERESPOSTA.RemoveRange(notaNFeResposta);
        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
      }
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
}
}
