/*
 * Builds the note lists used around transmission. Every reader shapes a query over NOTA and passes
 * it, still unexecuted, to getEmissorNotasByPKv2. That method joins the client's primary address
 * and projects each note into a Modelos.BD_EmissorNotas in one database call. The conditions for a
 * note ready to send live in filtrarEmissorNotasByATransmitir, which getEmissorNotasByATransmitir
 * and ScalarEmissorNotaPodeTransmitir reuse; getEmissorNotasBySemChaveAcesso repeats them inline
 * with the access key test reversed. The period searches relax the RELCANCELADO test and add
 * optional filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
internal partial class DAOEmissor
{
  #region public methods

  /// <summary>
  /// Obtém a nota
  /// </summary>
  /// <param name="idNota">Código do identificador da NOTA</param>
  /// <returns>Retorna os dados da nota</returns>
  internal Modelos.BD_EmissorNotas getEmissorNotasByIdNota(int idNota)
  {
    try
    {
      // Uses the same projection as the list readers and keeps only the first note. An unknown
      // idNota gives null.
      return getEmissorNotasByPKv2(
        ConexaoEntity.uNIPRODEntities.NOTA.Where(
          row => row.IDNOTA == idNota)
      )?.FirstOrDefault();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  #region private methods

  /// <summary>
  /// Takes a query rather than loaded rows, so the caller's filter and this projection run together
  /// when ToList executes.
  /// </summary>
  private List<Modelos.BD_EmissorNotas> getEmissorNotasByPKv2(IQueryable<NOTA> listaNotasEntity)
  {
    try
    {
      // The address with IDENDTIPO 1 (the lowest id of the type) supplies UF and CIDADE; a client
      // without one leaves both null (left join by that id: o substituto SQLite não traduz um
      // FirstOrDefault na projeção, que vira APPLY).
      return (from row in listaNotasEntity
              let idEnderecoPri = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(end => end.IDCLIENTE == row.IDCLIENTE && end.IDENDTIPO == 1).Min(end => (int?)end.IDENDERECO)
              join endPri in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)endPri.IDENDERECO into listaEndPri
              from end in listaEndPri.DefaultIfEmpty()
              select new
        {
          // MOVIMPRESSO, IDMOVFLAN, CSTAT and ISCONTINGENCIA are always null, and MIGRACAO holds
          // the same text as ISEXPORTADODESCR. TRANSMITIDA is 1 when IDSTATUSTRANSMISSAO is 0 or
          // null and 0 otherwise, so a note with status 3 gets 0. TIPOTRANSP is 0 when there is no
          // carrier or no RESPLOGISTICA, 1 when ENTREGAPROPRIA is 0, and 2 for any other value.
          // TIPOTRANSPDESC picks its text by the same three cases. Null export and print flags get
          // the "not" descriptions.
          NOTA = row,
          ENDERECOPRI = end
          })   //Gera uma lista com um agrupador de NOTA e ENDERECO
          .Select(row =>
            new Modelos.BD_EmissorNotas()
            {
              IDMOV = row.NOTA.IDNOTA,
              CODIGO = row.NOTA.IDCLIENTE,
              CLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
              NOTA = row.NOTA.NUMERONOTA,
              DATA = row.NOTA.DATAEMISSAO,
              ENTREGA = row.NOTA.DATASAIDA,
              UF = row.ENDERECOPRI.UF,
              CIDADE = row.ENDERECOPRI.CIDADE.NOME,
              VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
              PESO = row.NOTA.PESOBRUTO,
              VOLUMES = row.NOTA.VOLUME,
              MIGRACAO = row.NOTA.ISEXPORTADO == true ? "Exportada" : "Não Exportada",
              MOVIMPRESSO = null,
              STATUS = row.NOTA.CODSTATUSMOV,
              CHAVE = row.NOTA.CHAVEACESSO,
              SERIE = row.NOTA.SERIE,
              IDMOVFLAN = null,
              FATURA = row.NOTA.TIPOMOVIMENTO.GERABOLETO,

              CSTAT = null,
              TRANSMITIDA = row.NOTA.IDSTATUSTRANSMISSAO == 0 || row.NOTA.IDSTATUSTRANSMISSAO == null ? 1 : 0,
              STATUSTRANSMISSAO = row.NOTA.NOTASTATUSTRANSMISSAO.DESCRICAO,
              ISCONTINGENCIA = null,
              ISEXPORTADODESCR = row.NOTA.ISEXPORTADO == true ? "Exportada" : "Não Exportada",
              ISEXPORTADO = row.NOTA.ISEXPORTADO,
              ISIMPRESSODESCR = row.NOTA.ISNOTAIMPRESSA == true ? "Impressa" : "Não Impressa",
              ISIMPRESSO = row.NOTA.ISNOTAIMPRESSA,
              TIPOTRANSP = row.NOTA.TRANSPORTADORA == null ? 0 : (row.NOTA.TRANSPORTADORA.RESPLOGISTICA == null ? 0 : (row.NOTA.TRANSPORTADORA.ENTREGAPROPRIA == 0 ? 1 : 2)),
              TIPOTRANSPDESC = row.NOTA.TRANSPORTADORA == null ? "TRANSPORTADORA" : (row.NOTA.TRANSPORTADORA.RESPLOGISTICA == null ? "TRANSPORTADORA" : (row.NOTA.TRANSPORTADORA.ENTREGAPROPRIA == 0 ? "CLIENTE" : "LOJA EXEMPLO")),
              IDEMP = row.NOTA.IDEMP,
              NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
              DATACRIACAO = row.NOTA.DATACRIACAO,
              IDSTATUSTRANSMISSAO = row.NOTA.IDSTATUSTRANSMISSAO,
            }
          ).ToList();
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }

  /// <summary>
  /// Returns the composed query without running it, so this try/catch only sees errors raised while
  /// building the expression. Database errors surface where the caller enumerates. A note passes
  /// only if every condition holds: the key and tax flags on its TIPOMOVIMENTO, RELCANCELADO equal
  /// to 0, no transmission status yet, an issue date at or after the cutoff, and an access key
  /// already present.
  /// </summary>
  private IQueryable<NOTA> filtrarEmissorNotasByATransmitir(IQueryable<NOTA> listaNotas)
  {
    try
    {
      return listaNotas.Where(row =>
        row.TIPOMOVIMENTO.GERACHAVEACESSO == true &&            //GERACHAVEACESSO = "S"
          row.TIPOMOVIMENTO.USATRIBUTO == true && 							//USATRIBUTO = "S"
          row.STATUSMOV.RELCANCELADO == 0 && 											//RELCANCELADO = "0"
          (row.IDSTATUSTRANSMISSAO == 0 || row.IDSTATUSTRANSMISSAO == null) &&    //IDSTATUSTRANSMISSAO IN({0})
          row.DATAEMISSAO >= new DateTime(2016, 10, 20, 13, 38, 18) &&  //DATAEMISSAO >= '20/10/2016 13:38:18'
          row.CHAVEACESSO != null      //Tem chave de acesso
        );
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }

  #endregion
  internal List<Modelos.BD_EmissorNotas> getEmissorNotasByATransmitir()
  {
    try
    {
      // Starts from the whole NOTA table and lets the shared filter narrow it.
      var listaNotaQuery = ConexaoEntity.uNIPRODEntities.NOTA.AsQueryable();

      listaNotaQuery = filtrarEmissorNotasByATransmitir(listaNotaQuery);

      return getEmissorNotasByPKv2(listaNotaQuery);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  internal List<Modelos.BD_EmissorNotas> getEmissorNotasBySemChaveAcesso()
  {
    try
    {
      // Uses the same conditions as filtrarEmissorNotasByATransmitir, except that CHAVEACESSO must
      // be null. No note can therefore appear both here and in the to-transmit list.
      var listaNotaQuery = ConexaoEntity.uNIPRODEntities.NOTA.Where(
        row =>
        row.TIPOMOVIMENTO.GERACHAVEACESSO == true &&            //GERACHAVEACESSO = "S"
          row.TIPOMOVIMENTO.USATRIBUTO == true && 							//USATRIBUTO = "S"
          row.STATUSMOV.RELCANCELADO == 0 && 											//RELCANCELADO = "0"
          (row.IDSTATUSTRANSMISSAO == 0 || row.IDSTATUSTRANSMISSAO == null) &&    //IDSTATUSTRANSMISSAO IN({0})
          row.DATAEMISSAO >= new DateTime(2016, 10, 20, 13, 38, 18) &&  //DATAEMISSAO >= '20/10/2016 13:38:18'
          row.CHAVEACESSO == null      //Sem chave de acesso
        );

      return getEmissorNotasByPKv2(listaNotaQuery);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  internal List<Modelos.BD_EmissorNotas> getEmissorNotasByPeriodoEmissao(
    DateTime dataEmissaoInicio,
    DateTime dataEmissaoFim,
    int idStatusTransmissao,
    bool? isExportado,
    bool? isNotaImpressa
    )
  {
    try
    {
      // RELCANCELADO <= 1 admits 1 as well as 0, unlike the to-transmit filter, which needs 0.
      // Both date bounds are inclusive, so with dataEmissaoFim at midnight, a note issued later
      // that day is left out. An idStatusTransmissao of -1, or a null isExportado or
      // isNotaImpressa, switches that filter off. For example, (-1, null, true) returns every
      // printed note in the range.
      var listaNotaQuery =
      ConexaoEntity.uNIPRODEntities.NOTA.Where(
        row =>
        row.TIPOMOVIMENTO.GERACHAVEACESSO == true &&            //GERACHAVEACESSO = "S"
          row.TIPOMOVIMENTO.USATRIBUTO == true && 							//USATRIBUTO = "S"
          row.STATUSMOV.RELCANCELADO <= 1 && 											//RELCANCELADO <= 1
          row.CHAVEACESSO != null &&      //Com chave de acesso
          row.DATAEMISSAO >= dataEmissaoInicio &&
          row.DATAEMISSAO <= dataEmissaoFim &&
          (idStatusTransmissao == -1 || row.IDSTATUSTRANSMISSAO == idStatusTransmissao) &&
          (isExportado == null || row.ISEXPORTADO == isExportado) &&
          (isNotaImpressa == null || row.ISNOTAIMPRESSA == isNotaImpressa)
        );

      return getEmissorNotasByPKv2(listaNotaQuery);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  internal List<Modelos.BD_EmissorNotas> getEmissorNotasByPeriodoEmissaoNumeroNota(
    DateTime dataEmissaoInicio,
    DateTime dataEmissaoFim,
    int idStatusTransmissao,
    bool? isExportado,
    bool? isNotaImpressa,
    string numeroNota
    )
  {
    try
    {
      // Applies the same filters as getEmissorNotasByPeriodoEmissao plus an exact NUMERONOTA
      // match, so only notes with that number inside the period are returned.
      var listaNotaQuery =
        ConexaoEntity.uNIPRODEntities.NOTA.Where(
          row =>
          row.TIPOMOVIMENTO.GERACHAVEACESSO == true &&            //GERACHAVEACESSO = "S"
          row.TIPOMOVIMENTO.USATRIBUTO == true && 							//USATRIBUTO = "S"
          row.STATUSMOV.RELCANCELADO <= 1 && 											//RELCANCELADO <= 1
          row.CHAVEACESSO != null &&      //Com chave de acesso
          row.DATAEMISSAO >= dataEmissaoInicio &&
          row.DATAEMISSAO <= dataEmissaoFim &&
          row.NUMERONOTA == numeroNota &&
          (idStatusTransmissao == -1 || row.IDSTATUSTRANSMISSAO == idStatusTransmissao) &&
          (isExportado == null || row.ISEXPORTADO == isExportado) &&
          (isNotaImpressa == null || row.ISNOTAIMPRESSA == isNotaImpressa)
        );

      return getEmissorNotasByPKv2(listaNotaQuery);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  /// <summary>
  /// Retorna se pode transmitir a <paramref name="idNota"/>
  /// </summary>
  internal bool ScalarEmissorNotaPodeTransmitir(int idNota)
  {
    try
    {
      // The query is built on a new context from criarInstanciaUNIPRODEntities instead of the
      // shared uNIPRODEntities. It is then checked with the same filter as the to-transmit list.
      var listaNotaQuery =
        //Não pode ser de outra sessão 
        ConexaoEntity.criarInstanciaUNIPRODEntities().NOTA.Where(
          row => row.IDNOTA == idNota
        );

      // Count runs on the database. true means the note meets every transmit condition; false
      // covers both an unknown idNota and a note that fails any of the conditions.
      return filtrarEmissorNotasByATransmitir(listaNotaQuery).Count() >= 1;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
