/*
 * Builds one visit-route row per client from a caller-supplied client query, joining each client
 * to its main address and adding visit-schedule and order aggregates. A first anonymous projection
 * gathers scalar fields, counts, latest dates and the address entity. A second projection maps
 * that row into SC_RotaVisita, reading neighborhood and city names through the address. Nothing
 * runs until ToList, which sends the whole query to the database at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    /// <summary>
    /// DAO das regras comerciais, totalmente independente dessas regras, somente com acesso ao banco de dados
    /// </summary>
    internal partial class DAOComercial
    {
        /// <summary>
        /// Takes an IQueryable so that any filter the caller has already applied becomes part of
        /// the same SQL. Because the address comes from an outer join, clients without a type-1
        /// address still produce a row.
        /// </summary>
        private List<CamadaDados.Modelos.SC_RotaVisita> preecheRotaVisitaByCliente(IQueryable<CLIENTE> listaClienteEntity)
        {
            try
            {
                // Whole query is translated to SQL and runs only at ToList, so exceptions surface
                // inside the try. The main address (lowest id of type 1) is a left join (o
                // substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                return (from client in listaClienteEntity
                        let idEnderecoPri = client.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                        from end in client.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                        select new
                        {
                            // Each aggregate is computed per client inside the query. For example,
                            // a client with three agendas, two marked ISPERIODICO, gets
                            // QUANTIDADEPERIODICOS 2, and DATAULTIMAAGENDA is the latest DATA
                            // among all three.
                            IDCLIENTE = client.IDCLIENTE,
                            NOMEFANTASIA = client.NOMEFANTASIA,
                            NOME = client.NOME,
                            IDPERIODICIDADE = client.IDPERIODICIDADE,
                            IDVEN = client.IDVEN,
                            IDSEGMENTO = client.IDSEGMENTO,
                            DIASEMANA = client.DIASEMANA,
                            MOTIVOSEMROTA = client.MOTIVOSEMROTA,
                            QUANTIDADEPERIODICOS = client.VISITAAGENDA.Count(agenda => agenda.ISPERIODICO == true),
                            DATAULTIMAAGENDA = client.VISITAAGENDA.Max(agenda => agenda.DATA),
                            DATAULTIMOPEDIDO = client.PEDIDOes.Max(ped => ped.DATAEMISSAO),
                            DESCSEGMENTO = client.CLIENTESEGMENTO.DESCRICAO,
                            DESCPERIODICIDADE = client.PERIODICIDADE.DESCRICAO,
                            ENDERECOPRI = end
                        }).Select(row => new CamadaDados.Modelos.SC_RotaVisita()
                        {
                            IDCLIENTE = row.IDCLIENTE,
                            NOMEFANTASIA = row.NOMEFANTASIA,
                            NOME = row.NOME,
                            IDPERIODICIDADE = row.IDPERIODICIDADE,
                            IDVEN = row.IDVEN,
                            IDSEGMENTO = row.IDSEGMENTO,
                            DIASEMANA = row.DIASEMANA,
                            DESCSEGMENTO = row.DESCSEGMENTO,
                            NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                            NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                            UF = row.ENDERECOPRI.UF,
                            MOTIVOSEMROTA = row.MOTIVOSEMROTA,
                            DESCPERIODICIDADE = row.DESCPERIODICIDADE,
                            QUANTIDADEPERIODICOS = row.QUANTIDADEPERIODICOS,
                            DATAULTIMAAGENDA = row.DATAULTIMAAGENDA,
                            DATAULTIMOPEDIDO = row.DATAULTIMOPEDIDO,
                        }).ToList();
            }
            catch (Exception e)
            {
                // The caller receives whatever exception lancarExcecaoInnerException builds from
                // e, rather than e itself.
                throw (CamadaDados.Excecao.lancarExcecaoInnerException(e));
            }
        }
    }
}
