/*
 * Turns a not-yet-run query of ORCAMENTO rows into a materialized list of flat SC_Orcamento
 * records. Each record joins the order's own fields with the client's name and flags, the contact
 * data of the client's main address, and the descriptions or names of its status, delivery term,
 * salesperson, carrier and company. It also adds the status and expected payoff date of one open
 * DUPLICATA. The private helper belongs to the partial DAOComercial: a caller passes its filtered
 * IQueryable, this method composes the joins onto it and runs it once.
 */
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data.Entity;
using System;


namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region Métodos Auxiliares
        /// <summary>
        /// The caller's filters stay in the same SQL. For the main address it takes the lowest
        /// IDENDERECO among the client's addresses of type Principal. For the receivable it takes
        /// the lowest IDDUP whose IDSTATUSDUP is Pendente, Negociado or
        /// PedidoBloqueadoCreditoAnalise. Example: an order with DUPLICATA ids 5 (another status)
        /// and 7 (Pendente) gets 7; with none of those statuses, the DUPLICATA columns come back
        /// empty.
        /// </summary>
        private List<SC_Orcamento> preencheOrcamentoScriptByCliente(IQueryable<ORCAMENTO> listaOrcamentoEntity)
        {
            // The whole composed query, including whatever the caller put into
            // listaOrcamentoEntity, only runs at ToList. That means database and translation
            // errors surface inside this try and not at the caller's composition.
            try
            {
                // Both projections stay inside one IQueryable, so Entity Framework turns them into
                // a single SQL query and ToList runs it once; inside this query a missing address,
                // salesperson, carrier or receivable gives null or default columns instead of a
                // NullReferenceException.
                // The address and the receivable (each the lowest id) are left joins (o substituto
                // SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                return (from row in listaOrcamentoEntity
                        let idEnderecoPri = row.CLIENTE.ENDERECOes.Where(e => e.IDENDTIPO == (int)ETipoEndereco.Principal).Min(e => (int?)e.IDENDERECO)
                        from end in row.CLIENTE.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                        let idDup = ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(dup => dup.IDORC == row.IDORC && (dup.IDSTATUSDUP == (int)ETipoStatusDuplicata.Pendente || dup.IDSTATUSDUP == (int)ETipoStatusDuplicata.Negociado || dup.IDSTATUSDUP == (int)ETipoStatusDuplicata.PedidoBloqueadoCreditoAnalise)).Min(dup => (int?)dup.IDDUP)
                        join dupl in ConexaoEntity.uNIPRODEntities.DUPLICATA on idDup equals (int?)dupl.IDDUP into duplicatas
                        from dupl in duplicatas.DefaultIfEmpty()
                        select new
                {
                    // Whole entities are carried here so the second Select can reach their columns
                    // and navigation properties. Because the final projection lists columns into
                    // SC_Orcamento, the SQL reads only those columns instead of loading the
                    // entities. DESCSTATUSDUP falls back to "Não definido" both when no receivable
                    // matched and when the matched one has no DUPSTATUS.
                    ORCAMENTO = row,
                    CLIENTE = row.CLIENTE,
                    ENDERECOPRI = end,
                    STATUSMOV = row.STATUSMOV,
                    TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA,
                    VENDEDOR = row.VENDEDOR,                    
                    TRANSPORTADORA = row.TRANSPORTADORA,
                    EMPRESA = row.EMPRESA,
                    DUPLICATA = dupl
                    
                }).Select(cli => new SC_Orcamento
                {
                    NOMEFANTASIACLIENTE = cli.CLIENTE.NOMEFANTASIA,
                    EMAILXML = cli.CLIENTE.EMAILXML,
                    ISDESCISS = cli.CLIENTE.ISDESCISS,
                    TELEFONE = cli.ENDERECOPRI.TELEFONE1,
                    NOMEBAIRRO = cli.ENDERECOPRI.BAIRRO.NOME,
                    NOMECIDADE = cli.ENDERECOPRI.CIDADE.NOME,
                    UF = cli.ENDERECOPRI.UF,
                    EMAIL = cli.ENDERECOPRI.EMAIL,
                    IDEMP = cli.ORCAMENTO.IDEMP,
                    IDORC = cli.ORCAMENTO.IDORC,
                    IDCLIENTE = cli.ORCAMENTO.IDCLIENTE,
                    IDCLIENTEALVO = cli.ORCAMENTO.IDCLIENTEALVO,                    
                    NUMEROORC = cli.ORCAMENTO.NUMEROORC,
                    SERIE = cli.ORCAMENTO.SERIE,
                    CODFORMAFISCAL = cli.ORCAMENTO.CODFORMAFISCAL,
                    CODSTATUSMOV = cli.ORCAMENTO.CODSTATUSMOV,
                    DATACRIACAO = cli.ORCAMENTO.DATACRIACAO,
                    DATAEMISSAO = cli.ORCAMENTO.DATAEMISSAO,
                    DATASAIDA = cli.ORCAMENTO.DATASAIDA,
                    VALORBRUTO = cli.ORCAMENTO.VALORBRUTO,
                    VALORLIQUIDO = cli.ORCAMENTO.VALORLIQUIDO,
                    VALORFINANCEIRO = cli.ORCAMENTO.VALORFINANCEIRO,
                    VALORAFATURAR = cli.ORCAMENTO.VALORAFATURAR,
                    PESOBRUTO = cli.ORCAMENTO.PESOBRUTO,
                    PESOLIQUIDO = cli.ORCAMENTO.PESOLIQUIDO,
                    ORDEMCOMPRA = cli.ORCAMENTO.ORDEMCOMPRA,
                    PEDIDOFEITOPOR = cli.ORCAMENTO.PEDIDOFEITOPOR,
                    INFOPRODUCAO = cli.ORCAMENTO.INFOPRODUCAO,
                    INFOFATURAMENTO = cli.ORCAMENTO.INFOFATURAMENTO,
                    INFOENTREGA = cli.ORCAMENTO.INFOENTREGA,
                    CODUSUARIO = cli.ORCAMENTO.CODUSUARIO,
                    VOLUME = cli.ORCAMENTO.VOLUME,
                    IDNAT = cli.ORCAMENTO.IDNAT,                    
                    IDTIPOMOV = cli.ORCAMENTO.IDTIPOMOV,
                    IDTRA = cli.ORCAMENTO.IDTRA,                    
                    IDCARRO = cli.ORCAMENTO.IDCARRO,
                    IDVEN = cli.ORCAMENTO.IDVEN,
                    IDCONDPAG = cli.ORCAMENTO.IDCONDPAG,
                    IDTIPOPRAZO = cli.ORCAMENTO.IDTIPOPRAZO,
                    IDSTATUSSUFRAMA = cli.ORCAMENTO.IDSTATUSSUFRAMA,
                    TEXTOSUFRAMA = cli.ORCAMENTO.TEXTOSUFRAMA,
                    TEMINCENTIVOPIS = cli.ORCAMENTO.TEMINCENTIVOPIS,
                    TEMINCENTIVOCOFINS = cli.ORCAMENTO.TEMINCENTIVOCOFINS,
                    TEMINCENTIVOIPI = cli.ORCAMENTO.TEMINCENTIVOIPI,
                    TEMINCENTIVOICMS = cli.ORCAMENTO.TEMINCENTIVOICMS,
                    ISBALCAO = cli.ORCAMENTO.ISBALCAO,
                    ISFRETEFOB = cli.ORCAMENTO.ISFRETEFOB,
                    ISADIANTAMENTO = cli.ORCAMENTO.ISADIANTAMENTO,
                    ISIPIBALCAOSUSPENSO = cli.ORCAMENTO.ISIPIBALCAOSUSPENSO,
                    DESCSTATUSMOV = cli.STATUSMOV.DESCRICAO,
                    DESCTIPOPRAZOENTREGA = cli.TIPOPRAZOENTREGA.DESCRICAO,
                    NOMEVENDEDOR = cli.VENDEDOR.NOME,
                    NOMETRANSPORTADORA = cli.TRANSPORTADORA.NOME,                    
                    NOMEEMPRESA = cli.EMPRESA.NOME,                    
                    IDSTATUSDUP = cli.DUPLICATA.IDSTATUSDUP,
                    DESCSTATUSDUP = cli.DUPLICATA.DUPSTATUS == null ? "Não definido" : cli.DUPLICATA.DUPSTATUS.DESCRICAO,
                    DATAPREVBAIXA = cli.DUPLICATA.DATAPREVBAIXA

                }).ToList();
            }
            catch (Exception ex) {
                // The caller receives the exception that Excecao.lancarExcecao builds from ex, or
                // whatever that call itself throws, rather than ex rethrown as is.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

    }
}
