/*
 * Reads web service configuration. getWebServiceNFeByUFTipoVersaoAmbiente finds the WEBSERVICENFE
 * row for an issuer UF, service type, version and environment, and returns it with its ENDERECOURL
 * as a Modelos.BD_WebServiceNFe. getWebServiceNFeTipoByTodos lists every WEBSERVICENFETIPO row.
 * Each one copies columns through its own private mapper.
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
  /// Copies the five columns; null in gives null out.
  /// </summary>
  private Modelos.BD_WebServiceNFe getWebServiceNFeByPK(WEBSERVICENFE webServiceNFeEntity)
  {
    try
    {
      Modelos.BD_WebServiceNFe webServiceNFeModel = null;

      if (webServiceNFeEntity != null)
      {
        webServiceNFeModel = new Modelos.BD_WebServiceNFe()
        {
          UFEMITENTE = webServiceNFeEntity.UFEMITENTE,
          IDTIPOWEBSERVICE = webServiceNFeEntity.IDTIPOWEBSERVICE,
          VERSAO = webServiceNFeEntity.VERSAO,
          ISAMBIENTEPRODUCAO = webServiceNFeEntity.ISAMBIENTEPRODUCAO,
          ENDERECOURL = webServiceNFeEntity.ENDERECOURL
        };
      }
      return webServiceNFeModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }

  /// <summary>
  /// Copies DESCRICAO and IDTIPOWEBSERVICE; null in gives null out.
  /// </summary>
  private Modelos.BD_WebServiceNFeTipo getWebServiceNFeTipoByPK(WEBSERVICENFETIPO webServiceNFeTipoEntity)
  {
    try
    {
      Modelos.BD_WebServiceNFeTipo webServiceNFeTipoModel = null;

      if (webServiceNFeTipoEntity != null)
      {
        webServiceNFeTipoModel = new Modelos.BD_WebServiceNFeTipo()
        {
          DESCRICAO = webServiceNFeTipoEntity.DESCRICAO,
          IDTIPOWEBSERVICE = webServiceNFeTipoEntity.IDTIPOWEBSERVICE
        };
      }
      return webServiceNFeTipoModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  public Modelos.BD_WebServiceNFe getWebServiceNFeByUFTipoVersaoAmbiente(string ufEmitente, int idTipoWebService, string versao, bool isAmbienteProducao)
  {
    try
    {
      // All four values must match exactly, including the versao string and the environment flag.
      // For example, a call with isAmbienteProducao false finds only a row whose
      // ISAMBIENTEPRODUCAO is false. With no match the method returns null rather than throwing,
      // so callers must check the result before reading ENDERECOURL.
      var webServiceNFeEntity =
        ConexaoEntity.uNIPRODEntities.WEBSERVICENFE.FirstOrDefault(row =>
        row.UFEMITENTE == ufEmitente &&
        row.IDTIPOWEBSERVICE == idTipoWebService &&
        row.VERSAO == versao &&
        row.ISAMBIENTEPRODUCAO == isAmbienteProducao);

      return getWebServiceNFeByPK(webServiceNFeEntity);
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }

  public List<Modelos.BD_WebServiceNFeTipo> getWebServiceNFeTipoByTodos()
  {
    try
    {
      List<Modelos.BD_WebServiceNFeTipo> listaWebServiceNFeTipoModel = new List<Modelos.BD_WebServiceNFeTipo>();

      // AsQueryable adds no filter, so the whole table is read in database order. An empty table
      // gives an empty list.
      foreach (var webServiceNFeTipoEntity in
        ConexaoEntity.uNIPRODEntities.WEBSERVICENFETIPO.AsQueryable())
      {
        listaWebServiceNFeTipoModel.Add(getWebServiceNFeTipoByPK(webServiceNFeTipoEntity));
      }

      return listaWebServiceNFeTipoModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecao(e);
    }
  }
  #endregion
}
}
