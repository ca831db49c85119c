/*
 * Groups stock view rows by client, edition, edition file and product, sums each group's
 * quantities, and keeps only groups whose balance exceeds the pending outputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CamadaDados.Modelos;

namespace CamadaDados.DAO {
	partial class DAOEstoque {
		/// <summary>
		/// Confirmed and pending outputs are split on CONFIRMADO values 1 and 0. The filter
		/// subtracts min(balance, pending) from the balance, where balance is initial plus entries
		/// minus confirmed. For example, 10+5-3=12 with pending 4 gives 8 and is kept, while
		/// pending 12 or 20 gives 0 and is dropped.
		/// </summary>
		private List<SC_EstoquePrensa> preencherEstoquePrensa(IQueryable<vwESTOQUE> listaEntity) {
			try {
				return listaEntity
					.GroupBy(row => new {
						row.NOMEFANTASIACLIENTE,
						row.IDEDICAO,
						row.IDARQUIVOEDICAO,
						row.NOMEEDICAO,
						row.IDPROD,
						row.NOMEFANTASIAPRODUTO,
						row.CODIGOPROD
					})
					.Select(grupo => new SC_EstoquePrensa() {
						NOMEFANTASIACLIENTE = grupo.Key.NOMEFANTASIACLIENTE,
						IDEDICAO = grupo.Key.IDEDICAO,
						IDARQUIVOEDICAO = grupo.Key.IDARQUIVOEDICAO,
						NOMEEDICAO = grupo.Key.NOMEEDICAO,
						IDPROD = grupo.Key.IDPROD,
						NOMEFANTASIAPRODUTO = grupo.Key.NOMEFANTASIAPRODUTO,
						CODIGOPROD = grupo.Key.CODIGOPROD,
						SALDOINICIAL = grupo.Sum(row => row.SALDOINICIAL),
						ENTRADAS = grupo.Sum(row => row.ENTRADAS),
						SAIDASCONFIRMADAS = grupo.Where(row => row.CONFIRMADO == 1).Sum(row => row.SAIDAS),
						SAIDASPENDENTES = grupo.Where(row => row.CONFIRMADO == 0).Sum(row => row.SAIDAS)
					})
					.Where(row => ((
						row.SALDOINICIAL +
						row.ENTRADAS -
						row.SAIDASCONFIRMADAS) - (
						(
							(row.SALDOINICIAL +
							row.ENTRADAS -
							row.SAIDASCONFIRMADAS < row.SAIDASPENDENTES) ?
							row.SALDOINICIAL +
							row.ENTRADAS -
							row.SAIDASCONFIRMADAS :
							row.SAIDASPENDENTES
						)
					)) != 0)
					.ToList();
			} catch (Exception ex) {
				// ToList runs the query inside the try, so query failures also reach this handler.
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}

	}
}
