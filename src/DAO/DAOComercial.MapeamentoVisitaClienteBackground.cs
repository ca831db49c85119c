using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Builds display rows for the given visits in one query; listaVisitas must be a query from
        /// alteRoEntitiesLocal, since the summary lookup joins against that context's VISITARESUMO
        /// set.
        /// </summary>
        private List<SC_Visita> preecheVisitaScriptByClienteBackground(
            IQueryable<VISITA> listaVisitas, UNIPRODEntities alteRoEntitiesLocal)
        {
            try
            {

                // Both projections run in the database when ToList executes. Null navigations,
                // such as a customer with no address of type 1 or a date with no summary, come
                // back as nulls instead of exceptions, so KMINICIO, KMFIM, TELEFONE and the
                // address fields can be empty.
                // Endereço e resumo são left joins (o substituto SQLite não traduz um FirstOrDefault
                // na projeção, que vira APPLY; o primeiro é o de menor id).
                return (from row in listaVisitas
                    let idEnderecoPri = alteRoEntitiesLocal.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                    join end in alteRoEntitiesLocal.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                    from end in enderecos.DefaultIfEmpty()
                    let idVenResumo = alteRoEntitiesLocal.VISITARESUMO.Where(resumo => resumo.DATA == row.DATA).Min(resumo => (int?)resumo.IDVEN)
                    join res in alteRoEntitiesLocal.VISITARESUMO on new { DATA = row.DATA, IDVEN = idVenResumo } equals new { DATA = (DateTime?)res.DATA, IDVEN = (int?)res.IDVEN } into resumos
                    from res in resumos.DefaultIfEmpty()
                    select new
                    {
                        VISITA = row,
                        DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                        ENDERECOPRI = end,
                        // retorna sempre 0 ou 1 resumo com a mesma data da visita
                        VISITARESUMO = res
                    })
                    .Select(row => new SC_Visita
                    {
                        IDVISITA = row.VISITA.IDVISITA,
                        DATA = row.VISITA.DATA,
                        IDCLIENTE = row.VISITA.IDCLIENTE,
                        IDCLIENTEALVO = row.VISITA.IDCLIENTEALVO,
                        NOMECONTATO = row.VISITA.NOMECONTATO,
                        DESCRICAO = row.VISITA.DESCRICAO,
                        VALOR = row.VISITA.VALOR,
                        HORARIO = row.VISITA.HORARIO,
                        IDAGENDAVISITA = row.VISITA.IDAGENDAVISITA,
                        IDTIPOVISITA = row.VISITA.IDTIPOVISITA,
                        IDTIPORESUMO = row.VISITA.IDTIPORESUMO,
                        IDVEN = row.VISITA.IDVEN,
                        CODUSUARIO = row.VISITA.CODUSUARIO,

                        NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                        TELEFONE = row.ENDERECOPRI.TELEFONE1,
                        NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                        NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                        UF = row.ENDERECOPRI.UF,
                        DESCTIPOVISITA = row.DESCTIPOVISITA,

                        KMINICIO = row.VISITARESUMO.KMINICIO,
                        KMFIM = row.VISITARESUMO.KMFIM
                    })
                    .ToList();
            }
            catch (Exception ex)
            {
                // Any failure, including one from query translation, is passed to
                // Excecao.lancarExcecaoInnerException and the exception that call returns is
                // thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
