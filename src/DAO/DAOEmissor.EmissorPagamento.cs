/*
 * Builds the payment list of a note. getEmissorPagamentoByIdNota selects EMISSOR_PAGAMENTOS rows
 * by IDMOV. getEmissorPagamentoByPK copies tPag, vPag, tpIntegra, CNPJ, tBand, cAut, vTroco and
 * TEMFATURA of each row into a Modelos.BD_EmissorPagamento.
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
  /// Takes an already loaded row; a null row yields null.
  /// </summary>
  private Modelos.BD_EmissorPagamento getEmissorPagamentoByPK(EMISSOR_PAGAMENTOS emissor_PagamentoEntity)
  {
    try
    {
      Modelos.BD_EmissorPagamento emissor_PagamentoModel = null;

      if (emissor_PagamentoEntity != null)
      {
        emissor_PagamentoModel = new Modelos.BD_EmissorPagamento()
        {
          IDMOV = emissor_PagamentoEntity.IDMOV,
          tPag = emissor_PagamentoEntity.tPag,
          vPag = emissor_PagamentoEntity.vPag,
          tpIntegra = emissor_PagamentoEntity.tpIntegra,
          CNPJ = emissor_PagamentoEntity.CNPJ,
          tBand = emissor_PagamentoEntity.tBand,
          cAut = emissor_PagamentoEntity.cAut,
          vTroco = emissor_PagamentoEntity.vTroco,
          TEMFATURA = emissor_PagamentoEntity.TEMFATURA
        };
      }

      return emissor_PagamentoModel;
    }
    catch (Exception e)
    {
      throw Excecao.lancarExcecaoInnerException(e);
    }
  }
  #endregion

  #region public methods
  internal List<Modelos.BD_EmissorPagamento> getEmissorPagamentoByIdNota(int idNota)
  {
    try
    {
      List<Modelos.BD_EmissorPagamento> listaItemModel = new List<Modelos.BD_EmissorPagamento>();

      // All matching rows are returned in the order the database gives them. A note without
      // payments returns an empty list.
      foreach (var row in
      ConexaoEntity.uNIPRODEntities.EMISSOR_PAGAMENTOS.Where(
          row => row.IDMOV == idNota
      ))
      {
        listaItemModel.Add(getEmissorPagamentoByPK(row));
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
