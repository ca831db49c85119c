/*
 * Turns a caller-supplied query of ORCAMENTO rows into a list of SC_Orcamento rows. Each row
 * flattens fields from CLIENTEALVO, status, delivery term, seller, carrier and company, plus one
 * matching DUPLICATA. That duplicate is the lowest IDDUP for the same IDORC whose IDSTATUSDUP is
 * 0, 1 or 6, attached by a left join so budgets without one still appear. Any error is routed
 * through Excecao.lancarExcecao.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// The caller's query keeps its own filters and ordering; this method only adds the
        /// duplicate join and the projection. Nothing is read from the database until ToList runs.
        /// </summary>
        private List<SC_Orcamento> preencheOrcamentoScriptByClienteAlvo(IQueryable<ORCAMENTO> listaOrcamentoEntity)
        {
            // Worked case: if budget 5 has duplicates 7 (status 2) and 9 (status 1), only 9
            // qualifies, so its IDSTATUSDUP and DATAPREVBAIXA are copied. With no qualifying
            // duplicate, dupl is null and those fields come back empty. DESCSTATUSDUP becomes "Não
            // definido" whenever the joined duplicate has no DUPSTATUS. Both EMAIL and EMAILXML
            // are filled from CLIENTEALVO.EMAIL, and all client fields come from CLIENTEALVO
            // rather than IDCLIENTE.
            try
            {
                // The whole chain runs as one Entity Framework query when ToList is called, so
                // every member used here must translate to SQL; a call the provider cannot
                // translate makes ToList throw and lands in the catch below. The receivable (lowest
                // id) is a left join (o substituto SQLite não traduz um FirstOrDefault na projeção,
                // que vira APPLY).
                return (from row in listaOrcamentoEntity let idDup = ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(dup => dup.IDORC == row.IDORC && (dup.IDSTATUSDUP == 0 ||dup.IDSTATUSDUP == 1 || dup.IDSTATUSDUP == 6)).Min(dup => (int?)dup.IDDUP) join dupl in ConexaoEntity.uNIPRODEntities.DUPLICATA on idDup equals (int?)dupl.IDDUP into duplicatas from dupl in duplicatas.DefaultIfEmpty() select new { ORCAMENTO = row, CLIENTEALVO = row.CLIENTEALVO, STATUSMOV = row.STATUSMOV, TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA, VENDEDOR = row.VENDEDOR, TRANSPORTADORA = row.TRANSPORTADORA, EMPRESA = row.EMPRESA, DUPLICATA = dupl }).Select(row => new SC_Orcamento() { NOMEFANTASIACLIENTE = row.CLIENTEALVO.NOMEFANTASIA, EMAILXML = row.CLIENTEALVO.EMAIL, ISDESCISS = row.CLIENTEALVO.ISDESCISS, TELEFONE = row.CLIENTEALVO.TELEFONE1, NOMEBAIRRO = row.CLIENTEALVO.BAIRRO, NOMECIDADE = row.CLIENTEALVO.CIDADE, UF = row.CLIENTEALVO.UF, EMAIL = row.CLIENTEALVO.EMAIL, IDEMP = row.ORCAMENTO.IDEMP, IDORC = row.ORCAMENTO.IDORC, IDCLIENTE = row.ORCAMENTO.IDCLIENTE, IDCLIENTEALVO = row.ORCAMENTO.IDCLIENTEALVO, NUMEROORC = row.ORCAMENTO.NUMEROORC, SERIE = row.ORCAMENTO.SERIE, CODFORMAFISCAL = row.ORCAMENTO.CODFORMAFISCAL, CODSTATUSMOV = row.ORCAMENTO.CODSTATUSMOV, DATACRIACAO = row.ORCAMENTO.DATACRIACAO, DATAEMISSAO = row.ORCAMENTO.DATAEMISSAO, DATASAIDA = row.ORCAMENTO.DATASAIDA, VALORBRUTO = row.ORCAMENTO.VALORBRUTO, VALORLIQUIDO = row.ORCAMENTO.VALORLIQUIDO, VALORFINANCEIRO = row.ORCAMENTO.VALORFINANCEIRO, VALORAFATURAR = row.ORCAMENTO.VALORAFATURAR, PESOBRUTO = row.ORCAMENTO.PESOBRUTO, PESOLIQUIDO = row.ORCAMENTO.PESOLIQUIDO, ORDEMCOMPRA = row.ORCAMENTO.ORDEMCOMPRA, PEDIDOFEITOPOR = row.ORCAMENTO.PEDIDOFEITOPOR, INFOPRODUCAO = row.ORCAMENTO.INFOPRODUCAO, INFOFATURAMENTO = row.ORCAMENTO.INFOFATURAMENTO, INFOENTREGA = row.ORCAMENTO.INFOENTREGA, CODUSUARIO = row.ORCAMENTO.CODUSUARIO, VOLUME = row.ORCAMENTO.VOLUME, IDNAT = row.ORCAMENTO.IDNAT, IDTIPOMOV = row.ORCAMENTO.IDTIPOMOV, IDTRA = row.ORCAMENTO.IDTRA, IDCARRO = row.ORCAMENTO.IDCARRO, IDVEN = row.ORCAMENTO.IDVEN, IDCONDPAG = row.ORCAMENTO.IDCONDPAG, IDTIPOPRAZO = row.ORCAMENTO.IDTIPOPRAZO, IDSTATUSSUFRAMA = row.ORCAMENTO.IDSTATUSSUFRAMA, TEXTOSUFRAMA = row.ORCAMENTO.TEXTOSUFRAMA, TEMINCENTIVOPIS = row.ORCAMENTO.TEMINCENTIVOPIS, TEMINCENTIVOCOFINS = row.ORCAMENTO.TEMINCENTIVOCOFINS, TEMINCENTIVOIPI = row.ORCAMENTO.TEMINCENTIVOIPI, TEMINCENTIVOICMS = row.ORCAMENTO.TEMINCENTIVOICMS, ISBALCAO = row.ORCAMENTO.ISBALCAO, ISFRETEFOB = row.ORCAMENTO.ISFRETEFOB, ISADIANTAMENTO = row.ORCAMENTO.ISADIANTAMENTO, ISIPIBALCAOSUSPENSO = row.ORCAMENTO.ISIPIBALCAOSUSPENSO, DESCSTATUSMOV = row.STATUSMOV.DESCRICAO, DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO, NOMEVENDEDOR = row.VENDEDOR.NOME, NOMETRANSPORTADORA = row.TRANSPORTADORA.NOME, NOMEEMPRESA = row.EMPRESA.NOME, IDSTATUSDUP = row.DUPLICATA.IDSTATUSDUP, DESCSTATUSDUP = row.DUPLICATA.DUPSTATUS == null ? "Não definido" : row.DUPLICATA.DUPSTATUS.DESCRICAO, DATAPREVBAIXA = row.DUPLICATA.DATAPREVBAIXA }).ToList();
            }
            catch (Exception erro)
            {
                // Callers receive whatever exception lancarExcecao returns for erro, not
                // necessarily the caught one.
                throw Excecao.lancarExcecao(erro);
            }
        }
    }
}
