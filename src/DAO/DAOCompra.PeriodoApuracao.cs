/*
 * Reads and updates settlement periods (PERIODOAPURACAO), inventory rows and links between
 * purchase notes and notes through the Entity Framework contexts in ConexaoEntity. Queries run on
 * uNIPRODEntities, while inserts and the note links are loaded and saved through
 * uNIPRODEntitiesModificacao. A period is open while its DATAFIM is null and finished once DATAFIM
 * holds a date. Every method catches any exception and rethrows what Excecao returns.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO {
	internal partial class DAOCompra {
		#region SC_Inventario
		/// <summary>
		/// Counts the product's inventory rows for the company that have no settlement id, no
		/// loaded settlement, or a settlement whose CONFIRMADO is 0 or 1. Rows tied to a settlement
		/// with any other CONFIRMADO value are left out.
		/// </summary>
		public int scalarInventarioApuracaoCountByExisteSaldoInicial(int idProd, int idEmp) {try {return (from row in ConexaoEntity.uNIPRODEntities.INVENTARIO where row.IDPRD == idProd && row.IDEMP == idEmp select new { INVENTARIO = row, INVENTARIOAPURACAO = row.INVENTARIOAPURACAO }).Select(row => row).Where(row => row.INVENTARIO.IDAPURACAO == null || row.INVENTARIOAPURACAO == null || row.INVENTARIOAPURACAO.CONFIRMADO == 0 || row.INVENTARIOAPURACAO.CONFIRMADO == 1).Count();} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		#endregion
		#region BD_PeriodoApuracao
		/// <summary>
		/// ToList runs the query here, so database errors surface inside this try. Each entity's
		/// USUARIO is copied into CODUSUARIO.
		/// </summary>
		private List<BD_PeriodoApuracao> preencherPeriodoApuracao(IQueryable<PERIODOAPURACAO> listaPeriodoApuracao) {try {return (from row in listaPeriodoApuracao select new BD_PeriodoApuracao { IDEMP = row.IDEMP, IDPERIODO = row.IDPERIODO, DATAINICIO = row.DATAINICIO, DATAFIM = row.DATAFIM, CODUSUARIO = row.USUARIO }).ToList();} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		public List<BD_PeriodoApuracao> getPeriodoApuracaoByIdEmp(int idEmp) {try {var periodoApuracao = from row in ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO where row.IDEMP == idEmp select row;return this.preencherPeriodoApuracao(periodoApuracao);} catch (Exception ex) {throw Excecao.lancarExcecao(ex);}}
		public List<BD_PeriodoApuracao> getPeriodoApuracaoByTodos() {try {var periodoApuracao = from row in ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO select row;return this.preencherPeriodoApuracao(periodoApuracao);} catch (Exception ex) {throw Excecao.lancarExcecao(ex);}}
		/// <summary>
		/// Only finished periods are returned, meaning those whose DATAFIM is set.
		/// </summary>
		public List<BD_PeriodoApuracao> getPeriodoApuracaoByFinalizados(int idEmp) {try {var periodoApuracao = from row in ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO where row.DATAFIM != null && row.IDEMP == idEmp select row;return this.preencherPeriodoApuracao(periodoApuracao);} catch (Exception ex) {throw Excecao.lancarExcecao(ex);}}
		/// <summary>
		/// Max skips null end dates. The result is null when the company has no periods or none of
		/// them is finished yet.
		/// </summary>
		public DateTime? scalarPeriodoApuracaoMaxFim(int idEmp) {try {return ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO?.Where(row => row.IDEMP == idEmp)?.Max(row => row.DATAFIM);} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Counts open periods, meaning those with a null DATAFIM. A result above zero means a
		/// settlement is in progress.
		/// </summary>
		public int scalarPeriodoApuracaoCountByIniciada(int idEmp) {try {return ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(row => row.DATAFIM == null && row.IDEMP == idEmp).Count();} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Picks the company's period with the highest IDPERIODO and clears its DATAFIM so it
		/// counts as open again. With periods 3, 7 and 5, period 7 is chosen. If the company has no
		/// periods, Max over the non-nullable IDPERIODO fails and the error is wrapped.
		/// </summary>
		public void updatePeriodoApuracaoCancelarApuracao(int idEmp) {try {var idPeriodoMax = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(max => max.IDEMP == idEmp).Max(max => max.IDPERIODO);var periodoApuracao = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(row => row.IDPERIODO == idPeriodoMax && row.IDEMP == idEmp).FirstOrDefault();if (periodoApuracao != null) {periodoApuracao.DATAFIM = null;ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();}} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Finds the latest period the same way and writes the given date into its DATAFIM. If no
		/// row matches, nothing is saved.
		/// </summary>
		public void updatePeriodoApuracaoIniciarApuracao(DateTime dataFimApuracao, int idEmp) {try {var idPeriodoMax = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(max => max.IDEMP == idEmp).Max(max => max.IDPERIODO);var periodoApuracao = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(row => row.IDPERIODO == idPeriodoMax && row.IDEMP == idEmp).FirstOrDefault();if (periodoApuracao != null) {periodoApuracao.DATAFIM = dataFimApuracao;ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();}} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Every open period of the company gets the same end date and user. For example, two rows
		/// with a null DATAFIM both receive dataFimApuracao. Count() sends a separate query before
		/// the loop runs.
		/// </summary>
		public void updatePeriodoApuracaoFinalizarApuracao(DateTime dataFimApuracao, string codUsuarioAtivo, int idEmp) {try {var periodoApuracao = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(row => row.DATAFIM == null && row.IDEMP == idEmp);if (periodoApuracao != null && periodoApuracao.Count() > 0) {foreach (var row in periodoApuracao) {row.DATAFIM = dataFimApuracao;row.USUARIO = codUsuarioAtivo;}ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();}} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// IDPERIODO is not assigned here. Passing a null dataFim creates an open period, which
		/// scalarPeriodoApuracaoCountByIniciada then counts.
		/// </summary>
		public void insertPeriodoApuracao(int idEmp, DateTime? dataInicio, DateTime? dataFim, string codUsuario) {try {var periodoApuracaoEntity = new PERIODOAPURACAO { IDEMP = idEmp, DATAINICIO = dataInicio, DATAFIM = dataFim, USUARIO = codUsuario };ConexaoEntity.uNIPRODEntitiesModificacao.PERIODOAPURACAO.Add(periodoApuracaoEntity);ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		#endregion
		#region BD_NotaCompraRelacNota
		/// <summary>
		/// Returns an empty list when the purchase note does not exist. Otherwise it builds one
		/// pair for each note in its LISTANOTARELAC collection.
		/// </summary>
		public List<BD_NotaCompraRelacNota> getNotaCompraRelacNotaByIdNotaCompra(int idNotaCompra) {try {var lista = new List<BD_NotaCompraRelacNota>();var notaCompraEntity = (from row in ConexaoEntity.uNIPRODEntities.NOTACOMPRA where row.IDNOTACOMPRA == idNotaCompra select row).FirstOrDefault();if (notaCompraEntity != null) {lista = (from row in notaCompraEntity.LISTANOTARELAC select new BD_NotaCompraRelacNota { IDNOTACOMPRA = notaCompraEntity.IDNOTACOMPRA, IDNOTA = row.IDNOTA }).ToList();}return lista;} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Works the reverse way from the note side through LISTANOTACOMPRARELAC. It returns an
		/// empty list when the note is missing.
		/// </summary>
		public List<BD_NotaCompraRelacNota> getNotaCompraRelacNotaByIdNota(int idNota) {try {var lista = new List<BD_NotaCompraRelacNota>();var notaEntity = (from row in ConexaoEntity.uNIPRODEntities.NOTA where row.IDNOTA == idNota select row).FirstOrDefault();if (notaEntity != null) {lista = (from row in notaEntity.LISTANOTACOMPRARELAC select new BD_NotaCompraRelacNota { IDNOTACOMPRA = row.IDNOTACOMPRA, IDNOTA = notaEntity.IDNOTA }).ToList();}return lista;} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Both entities are loaded from the modification context so that the collection change is
		/// saved there. If either id is not found, the method does nothing.
		/// </summary>
		public void insertNotaCompraRelacNota(int idNotaCompra, int idNota) {try {var notaCompraEntity = (from row in ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRA where row.IDNOTACOMPRA == idNotaCompra select row).FirstOrDefault();if (notaCompraEntity != null) {var notaEntity = (from row in ConexaoEntity.uNIPRODEntitiesModificacao.NOTA where row.IDNOTA == idNota select row).FirstOrDefault();if (notaEntity != null) {notaCompraEntity.LISTANOTARELAC.Add(notaEntity);ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();}}} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		/// <summary>
		/// Neither lookup is checked. If the purchase item is missing, the Add call throws and the
		/// error is rethrown through lancarExcecaoInnerException.
		/// </summary>
		public void insertNotaCompraItemRelacNotaItem(int idNotaCompra, int idSeqItemCompra, int idNota, int idSeqItemNota) {try {var notaCompraItemEntity = (from row in ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAITEM where row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItemCompra select row).FirstOrDefault();var notaItemEntity = (from row in ConexaoEntity.uNIPRODEntitiesModificacao.NOTAITEM where row.IDNOTA == idNota && row.IDSEQITEM == idSeqItemNota select row).FirstOrDefault();notaCompraItemEntity.NOTAITEM.Add(notaItemEntity);ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();} catch (Exception ex) {throw Excecao.lancarExcecaoInnerException(ex);}}
		#endregion
	}
}
