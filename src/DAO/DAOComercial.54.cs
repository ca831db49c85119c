using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        private List<SC_VisitaAgendaFocoCliente> preecheVisitaAgendaScriptByClienteBackground(IQueryable<VISITAAGENDA> listaAgendaEntity, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // Nothing runs until the ToList below; both projections form one LINQ to Entities
                // query, so only members Entity Framework can translate to SQL may be used here.
                var visitaAgendaPreenchida = listaAgendaEntity.Select(row => new {
                    AGENDA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    QUANTIDADEVISITAS = row.VISITA.FirstOrDefault() == null ? 0 : 1,
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                    DESCCONDPAGAMENTO = row.CLIENTE.CONDPAGAMENTO.DESCRICAO,
                    ENDERECOPRI = row.CLIENTE.ENDERECOes.FirstOrDefault(end => end.IDENDTIPO == 1)
                });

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
                // Every failure, including query translation errors raised by ToList, goes through
                // the shared error handler.
                throw Excecao.lancarExcecaoInnerException(excecao, null);
            }
        }
    }
}
