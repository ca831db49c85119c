/*
 * Loads the scheduled visits of an agenda query as SC_VisitaAgendaFocoCliente rows, each with its
 * visit type description, a has-visit flag, the client's trade name, its payment condition
 * description and its primary address. Both projections compose into a single database query that
 * runs only at ToList, and any error there is rethrown through
 * Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Entity Framework can only combine queries from the same context, so listaAgendaEntity
        /// must be built on uNIPRODEntities.
        /// </summary>
        private List<SC_VisitaAgendaFocoCliente> preecheVisitaAgendaScriptByClienteBackground(IQueryable<VISITAAGENDA> listaAgendaEntity, UNIPRODEntities uNIPRODEntities)
        {
            // The query executes inside this try, so database and translation errors are caught
            // here.
            try
            {
                // Nothing runs until the ToList below; both projections form one LINQ to Entities
                // query, so only members Entity Framework can translate to SQL may be used here. The
                // address (lowest id of type 1) is a left join (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY).
                var visitaAgendaPreenchida = from row in listaAgendaEntity
                                             let idEnderecoPri = uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                                             join end in uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                                             from end in enderecos.DefaultIfEmpty()
                                             select new {
                    AGENDA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    QUANTIDADEVISITAS = row.VISITA.Any() ? 1 : 0,
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                    DESCCONDPAGAMENTO = row.CLIENTE.CONDPAGAMENTO.DESCRICAO,
                    ENDERECOPRI = end
                };

                // The second projection copies the flattened columns into the result type, still
                // inside the same query.
                return
                    (from row in visitaAgendaPreenchida
                     select new SC_VisitaAgendaFocoCliente
                     {
                         QUANTIDADEVISITAS = row.QUANTIDADEVISITAS,
                         IDAGENDAVISITA = row.AGENDA.IDAGENDAVISITA,
                         IDTIPOVISITA = row.AGENDA.IDTIPOVISITA,
                         IDCLIENTE = row.AGENDA.IDCLIENTE,
                         IDCLIENTEALVO = row.AGENDA.IDCLIENTEALVO,
                         NOMECONTATO = row.AGENDA.NOMECONTATO,
                         DESCRICAO = row.AGENDA.DESCRICAO,
                         DATA = row.AGENDA.DATA,
                         HORARIO = row.AGENDA.HORARIO,
                         VALOR = row.AGENDA.VALOR,
                         ISPERIODICO = row.AGENDA.ISPERIODICO,
                         NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                         TELEFONE = row.ENDERECOPRI.TELEFONE1,
                         NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                         NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                         RUA = row.ENDERECOPRI.RUA,
                         UF = row.ENDERECOPRI.UF,
                         NUMEROENDERECO = row.ENDERECOPRI.NUMERO,
                         COMPLEMENTO = row.ENDERECOPRI.COMPLEMENTO,
                         DESCCONDPAGAMENTO = row.DESCCONDPAGAMENTO,
                         DESCTIPOVISITA = row.DESCTIPOVISITA }).ToList();
            }
            catch (Exception excecao)
            {
                // The exception that the helper returns is thrown here, so callers never see
                // excecao directly.
                throw Excecao.lancarExcecaoInnerException(excecao, null);
            }
        }
    }
}
