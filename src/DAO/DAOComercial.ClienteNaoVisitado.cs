/*
 * Builds client and visit reports from the Entity Framework context in
 * ConexaoEntity.uNIPRODEntities: route candidates for one date, clients with no visit in a period,
 * and one seller's daily visit summary. The two list queries are composed as IQueryable and run
 * once at ToList, so filters and projections execute in the database. The not-visited method
 * passes its filtered, unexecuted client set to a private projection helper. The summary lookup
 * passes the matched entity, or null, to a private converter. Every method rethrows failures
 * through an Excecao helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Returns active clients whose seller has IDVENCARGO 2 and who have no agenda entry on
        /// dataSelecionada. The date test is exact DateTime equality, so a time part on either side
        /// must match too.
        /// </summary>
        public List<SC_RotaVendExterno> getRotaVendExternoScriptByNaoAgendados(DateTime dataSelecionada)
        {
            try
            {
                
                // The filter and both projections form one IQueryable that Entity Framework turns
                // into a single SQL query, so only expressions it can translate may appear here. The
                // first address (lowest id) is a left join (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY).
                var result = from row in ConexaoEntity.uNIPRODEntities.CLIENTEs
                             where row.ATIVO == true
                             && row.VENDEDOR.IDVENCARGO == 2
                             && row.VISITAAGENDA.Where(agenda => agenda.DATA == dataSelecionada).Count() == 0
                             let idEnderecoPri = row.ENDERECOes.Min(e => (int?)e.IDENDERECO)
                             from end in row.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                             select new
                             {
                                 // Periodicity is read from the client's PERIODICIDADE, and
                                 // DATAULTIMAVISITA is the latest of all the client's visits.
                                 row.IDCLIENTE,
                                 row.IDVEN,
                                 ENDERECOPRI = end,
                                 DATAULTIMAVISITA = row.VISITA.Max(visita => visita.DATA),
                                 PERIODODIAS = row.PERIODICIDADE.DIAS,
                                 PERIODOMESES = row.PERIODICIDADE.MESES
                             };
                var lista2 = from row in result
                             select new SC_RotaVendExterno()
                             {
                                 // Rows built here are route candidates, so no target client is
                                 // set and IDCLIENTEALVO is always null.
                                 IDCLIENTE = row.IDCLIENTE,
                                 IDCLIENTEALVO = null,
                                 IDVEN = row.IDVEN,
                                 DIASEMANA = row.ENDERECOPRI.BAIRRO.BAIRROPORDIA.DIASEMANA,
                                 PERIODODIAS = row.PERIODODIAS,
                                 PERIODOMESES = row.PERIODOMESES,
                                 DATAULTIMAVISITA = row.DATAULTIMAVISITA,
                                 NOMECONTATO = row.ENDERECOPRI.NOMECONTATO

                             };
                // The query runs here, at ToList, and not before.
                return (List<CamadaDados.Modelos.SC_RotaVendExterno>)lista2.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }

        }

        /// <summary>
        /// A null idVen means all sellers. Kept are active clients that have a periodicity, no
        /// MOTIVOSEMROTA (null or ""), IDTIPOCADASTRO other than 2, were created by dataFim, and
        /// have no visit in the period. Both ends of the period are inclusive. With dataFim at
        /// midnight on the 31st, a visit at 10:00 that day is outside the range, so that client is
        /// still listed.
        /// </summary>
        public List<SC_ClienteNaoVisitado> getClienteNaoVisitadoScriptByNaoVisitados(int? idVen, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                List<SC_ClienteNaoVisitado> lista = new List<SC_ClienteNaoVisitado>();

                var consulta = from row in ConexaoEntity.uNIPRODEntities.CLIENTEs
                               where (idVen == null || row.IDVEN == idVen)
                               && row.IDTIPOCADASTRO != 2
                               && row.ATIVO == true
                               && (row.MOTIVOSEMROTA == null || row.MOTIVOSEMROTA == "")
                               && row.IDPERIODICIDADE != null
                               && row.DATACRIACAO <= dataFim
                               && row.VISITA.Count(visita => visita.DATA >= dataInicio && visita.DATA <= dataFim) == 0
                               select row;

                // consulta is still unexecuted, so the helper's projection composes onto this
                // filter and a single SQL query runs.
                lista.AddRange(preecheClienteNaoVisitadoScriptByCliente(consulta).ToList());

              
                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }

        }

        /// <summary>
        /// Projects any client query into report rows, using the lowest-id address of type 1 as the
        /// main address. A client without such an address still appears, with phone, city,
        /// neighborhood and UF taken from empty joined columns.
        /// </summary>
        private List<SC_ClienteNaoVisitado> preecheClienteNaoVisitadoScriptByCliente(IQueryable<CLIENTE> listaCliente)
        {
            try
            {
                // (The main address, lowest id of type 1, is a left join: o substituto SQLite não
                // traduz um FirstOrDefault na projeção, que vira APPLY.)
                var result = from row in listaCliente
                             let idEnderecoPri = row.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                             from end in row.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                             select new
                             {
                                 row.IDCLIENTE,
                                 NOMEFANTASIACLIENTE = row.NOMEFANTASIA,
                                 QUANTIDADEVISITAS = row.VISITA.Count(),
                                 DATAULTIMAVISITA = row.VISITA.Max(agenda => agenda.DATA),
                                 DATAULTIMOPEDIDO = row.PEDIDOes.Max(ped => ped.DATAEMISSAO),
                                 ENDERECOPRI = end,
                                 NOMEVENDEDOR =row.VENDEDOR.NOME
                             };

                var lista2 = from row in result
                             select new SC_ClienteNaoVisitado
                             {
                                 DATAULTIMAVISITA = row.DATAULTIMAVISITA,
                                 DATAULTIMOPEDIDO = row.DATAULTIMOPEDIDO,
                                 IDCLIENTE = row.IDCLIENTE,
                                 NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                                 TELEFONE = row.ENDERECOPRI.TELEFONE1,
                                 NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                                 NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                                 UF = row.ENDERECOPRI.UF,
                                 NOMEVENDEDOR = row.NOMEVENDEDOR

                             };
                return lista2.ToList();
            }
            catch (Exception e)
            {
                // Failures here are rethrown through lancarExcecaoInnerException, as in the public
                // caller.
                throw Excecao.lancarExcecaoInnerException(e);
            }

        }

        /// <summary>
        /// Copies DATA, KMINICIO, KMFIM and IDVEN into a new model. A null entity gives null.
        /// </summary>
        private BD_VisitaResumo getVisitaResumoByPK(VISITARESUMO visitaResumoEntity)
        {
            try
            {
                BD_VisitaResumo visitaResumoModelo = null;
                if (visitaResumoEntity != null)
                {
                    visitaResumoModelo = new BD_VisitaResumo()
                    {
                        DATA = visitaResumoEntity.DATA,
                        KMINICIO = visitaResumoEntity.KMINICIO,
                        KMFIM = visitaResumoEntity.KMFIM,
                        IDVEN = visitaResumoEntity.IDVEN
                    };
                }
                return visitaResumoModelo;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_VisitaResumo getVisitaResumoByDataIdVen(DateTime data, int idVen)
        {
            try
            {
                // Matches the date and seller exactly. With no ordering, if several rows match,
                // which one is returned is not defined. If none match, null flows on to the
                // converter.
                var visitaResumo = ConexaoEntity.uNIPRODEntities.VISITARESUMO.FirstOrDefault(row => row.DATA == data && row.IDVEN == idVen);

                return getVisitaResumoByPK(visitaResumo);

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

    }
}
