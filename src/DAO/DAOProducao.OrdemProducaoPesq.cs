/*
 * Turns a query of production entries (ORDEMPRODLANC) into search rows of type
 * SC_OrdemProducaoPesq, one row for each pair of order and production line. Entries are grouped by
 * that pair, and each group is left-joined to its order and line, then to the order's client and
 * product. The entry figures are aggregated and combined with the joined data. The query runs only
 * once, at ToList, so translation and database errors surface inside the try and are rethrown
 * through Excecao.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOProducao
    {
        /// <summary>
        /// Takes an IQueryable so that grouping, joins and aggregates are all composed into one
        /// query before anything runs. Entries with the same IDORDEM and IDLINHAPRODUTIVA collapse
        /// into a single result row.
        /// </summary>
        private List<SC_OrdemProducaoPesq> preencherOrdemProducaoPesq(IQueryable<ORDEMPRODLANC> listaOrdemLanc)
        {
            try
            {
                // Each entry is wrapped in an anonymous object and then grouped on a composite
                // key. IDLINHAPRODUTIVA is nullable, as the int? casts below show, so entries
                // without a line form their own group and get a null LINHAPRODUTIVA.
                var result0 = (from row in listaOrdemLanc
                               select new
                               {
                                   ORDEMPRODLANC = row
                               }).GroupBy(row => new { IDORDEM = row.ORDEMPRODLANC.IDORDEM, IDLINHAPRODUTIVA = row.ORDEMPRODLANC.IDLINHAPRODUTIVA });

                // Each group's order and production line are joined by the group key (left joins:
                // the SQLite stand-in does not translate a FirstOrDefault subquery).
                var result1 = from row in result0
                              join ord in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO on row.Key.IDORDEM equals ord.IDORDEM into ordens
                              from ord in ordens.DefaultIfEmpty()
                              join linha in ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA on row.Key.IDLINHAPRODUTIVA equals (int?)linha.IDLINHAPRODUTIVA into linhas
                              from linha in linhas.DefaultIfEmpty()
                              select new
                {
                    GRUPO = row,
                    ORDEMPRODUCAO = ord,
                    LINHAPRODUTIVA = linha
                };

                // Client and product are matched on the order's IDCLIENTE and IDPROD. When the
                // order join found nothing, these keys are null, so client and product also come
                // back empty. EDICAO is reached through the order's navigation property.
                var result2 = from row in result1
                              join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.ORDEMPRODUCAO.IDCLIENTE equals (int?)cli.IDCLIENTE into clientes
                              from cli in clientes.DefaultIfEmpty()
                              join produto in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.ORDEMPRODUCAO.IDPROD equals (int?)produto.IDPROD into produtos
                              from produto in produtos.DefaultIfEmpty()
                              select new
                {
                    GRUPO = row.GRUPO,
                    ORDEMPRODUCAO = row.ORDEMPRODUCAO,
                    LINHAPRODUTIVA = row.LINHAPRODUTIVA,
                    CLIENTE = cli,
                    EDICAO = row.ORDEMPRODUCAO.EDICAO,
                    PRODUTO = produto
                };

                // DATAFIMPROD and IDORDEMLANC take the group's highest value, and the other
                // figures are summed. PESOPRODUZIDO multiplies each entry's quantity by the
                // product's PESOLIQUIDO. For example, quantities 100 and 50 with PESOLIQUIDO 0.2
                // give 20 + 10 = 30. VALORPRODUZIDO uses the order's PRECOUNIMEDIO in the same
                // way, and a null VALORCUSTO counts as 0.
                var result3 = result2.Select(grupo => new SC_OrdemProducaoPesq
                {
                    NOMEFANTASIACLIENTE = grupo.CLIENTE.NOMEFANTASIA,
                    IDARQUIVOCLIENTE = grupo.CLIENTE.IDARQUIVO,
                    DATAFIMPROD = grupo.GRUPO.Max(lanc => lanc.ORDEMPRODLANC.DATAFIMPROD),
                    IDORDEMLANC = grupo.GRUPO.Max(lanc => lanc.ORDEMPRODLANC.IDORDEMLANC),
                    VOLUMES = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.VOLUMES),
                    PESODESPERDICIO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.PESODESPERDICIO),
                    QUANTIDADEPRODUZIDA = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA),
                    PESOPRODUZIDO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA * grupo.PRODUTO.PESOLIQUIDO),
                    VALORPRODUZIDO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA * grupo.ORDEMPRODUCAO.PRECOUNIMEDIO),
                    VALORCUSTO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.VALORCUSTO == null ? 0 : lanc.ORDEMPRODLANC.VALORCUSTO),
                    NOMEEDICAO = grupo.EDICAO.DESCRICAO,
                    TINTAS = grupo.EDICAO.TINTAS,
                    IDARQUIVOEDICAO = grupo.EDICAO.CODARQUIVO,
                    NOMEFANTASIAINSUMO = grupo.PRODUTO.PRODUTOINSUMO.NOMEFANTASIA,
                    NOMELINHAPRODUTIVA = grupo.LINHAPRODUTIVA.NOME,
                    CODLINHAPRODUTIVA = grupo.LINHAPRODUTIVA.CODLINHAPRODUTIVA,

                    IDCENTROCUSTO = grupo.LINHAPRODUTIVA.IDCENTROCUSTO,
                    HORASDISPONIVEIS = grupo.LINHAPRODUTIVA.HORASDISPONIVEIS,
                    IDORDEM = grupo.ORDEMPRODUCAO.IDORDEM,
                    IDCLIENTE = grupo.ORDEMPRODUCAO.IDCLIENTE,
                    IDPROD = grupo.ORDEMPRODUCAO.IDPROD,
                    IDEDICAO = grupo.ORDEMPRODUCAO.IDEDICAO,
                    IDOPERADOR = grupo.ORDEMPRODUCAO.IDOPERADOR,
                    IDOPERADORCOORD = grupo.ORDEMPRODUCAO.IDOPERADORCOORD,
                    IDLINHAPRODUTIVA = grupo.LINHAPRODUTIVA.IDLINHAPRODUTIVA,
                    NUMEROSPEDIDOS = grupo.ORDEMPRODUCAO.NUMEROSPEDIDOS,
                    TEMPOPREVISTO = grupo.ORDEMPRODUCAO.TEMPOPREVISTO,

                    NOMEFANTASIAPRODUTO = grupo.PRODUTO.NOMEFANTASIA,
                    IDSUBCATEGORIA = grupo.PRODUTO.IDSUBCATEGORIA,
                    IDCLASSE = grupo.PRODUTO.IDCLASSE,
                    IDPAPELGRAMATURA = grupo.PRODUTO.IDPAPELGRAMATURA,
                    IDPRODINSUMO = grupo.PRODUTO.IDPRODINSULMO,
                    PESOPRODUTO = grupo.PRODUTO.PESOLIQUIDO,
                    ALTURA = grupo.PRODUTO.ALTURA,
                    LARGURA = grupo.PRODUTO.LARGURA,
                    ISCALANDRADA = grupo.PRODUTO.ISCALANDRADA,
                    CODUND = grupo.PRODUTO.CODUND,
                    DESCSUBCATEGORIA = grupo.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                    DESCCLASSE = grupo.PRODUTO.PRODCLASSE.DESCRICAO,
                    DESCPAPELGRAMATURA = grupo.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO
                });

                // Running the composed query happens here, which is why this call sits inside the
                // try block.
                return result3.ToList();
            }
            catch (Exception exception)
            {
                // The caught exception is passed to Excecao.lancarExcecaoInnerException with null
                // as its second argument. Callers see the exception that method returns, not the
                // original one.
                throw Excecao.lancarExcecaoInnerException(exception, null);
            }
        }
    }
}
