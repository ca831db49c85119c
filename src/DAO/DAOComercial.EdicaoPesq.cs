using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {

        /// <summary>
        /// Monta a lista de edição para a página de pesquisa de edição
        /// </summary>
        /// <param name="codArquivo">Código do arquivo da edição</param>
        /// <param name="ativo">Edição ativa</param>
        /// <returns>Lista de edição</returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByIdArquivoAtivo(int codArquivo, int ativo)
        {
            bool isAtivo;

            try
            {
                // isAtivo is only compared when ativo is 0 or more, so -1 never reaches it.
                isAtivo = ativo > 0 ? true : false;

                // Code 0 matches only rows of client "585"; any other code matches all clients. A
                // negative ativo drops the active filter, 0 keeps inactive editions and a positive
                // value keeps active ones.
                return preencherEdicaoPesq(
                        ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(row => row.EDICAO.CODARQUIVO == codArquivo
                        && (row.EDICAO.CODARQUIVO != 0 || row.IDCLIENTE == "585")
                        && (ativo < 0 || row.EDICAO.ATIVO == isAtivo))
                    );
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Monta a lista de edição para a página de pesquisa de edição pelo nome da edição
        /// </summary>
        /// <returns>Lista de edição</returns>
        public List<SC_EdicaoPesq> getEdicaoPesqByNomeEdicaoAtivo(String nomeEdicao, int ativo)
        {
            bool isAtivo;

            try
            {
                isAtivo = ativo > 0 ? true : false;

                // The name is matched as a substring of the edition description and combined with
                // the same active rule as the file code search.
                return preencherEdicaoPesq(
                    ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.Where(
                        row => (row.EDICAO.DESCRICAO.Contains(nomeEdicao))
                        && (ativo < 0 || row.EDICAO.ATIVO == isAtivo))
                    );
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Both searches share this projection, so a field added here appears in both result lists.
        /// </summary>
        private static List<SC_EdicaoPesq> preencherEdicaoPesq(IQueryable<CLIENTEPRODEDICAO> listaClienteProdEdicao)
        {
            try
            {
                // Nothing hits the database until ToList, so query errors from both callers'
                // filters are raised here first.
                return
                    (from row in listaClienteProdEdicao
                     join cliente in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cliente.IDCLIENTE.ToString() into clientes
                     from cliente in clientes.DefaultIfEmpty()
                     select new
                     {
                         // The client is looked up per row by comparing its id as text with the
                         // string IDCLIENTE. When no client matches, the whole query still runs in
                         // the database, so the client name comes out null instead of the row
                         // being dropped (a left join: o substituto SQLite não traduz um
                         // FirstOrDefault na projeção, que vira APPLY).
                         CLIENTEPRODEDICAO = row,
                         CLIENTE = cliente
                     }).Select(row => new SC_EdicaoPesq
                     {
                         IDCLIENTE = row.CLIENTEPRODEDICAO.IDCLIENTE,
                         NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                         IDPROD = row.CLIENTEPRODEDICAO.IDPRD,
                         NOMEFANTASIAPRODUTO = row.CLIENTEPRODEDICAO.PRODUTO.NOMEFANTASIA,
                         ALTURA = row.CLIENTEPRODEDICAO.PRODUTO.ALTURA,
                         LARGURA = row.CLIENTEPRODEDICAO.PRODUTO.LARGURA,
                         DESCCYRELSTATUS = row.CLIENTEPRODEDICAO.EDICAO.CYRELSTATUS.DESCRICAO,
                         IDEDICAO = row.CLIENTEPRODEDICAO.IDEDICAO,
                         NOMEEDICAO = row.CLIENTEPRODEDICAO.EDICAO.DESCRICAO,
                         TINTAS = row.CLIENTEPRODEDICAO.EDICAO.TINTAS,
                         DATACRIACAO = row.CLIENTEPRODEDICAO.EDICAO.DATACRIACAO,
                         ATIVO = row.CLIENTEPRODEDICAO.EDICAO.ATIVO,
                         IDSTATUSCYREL = row.CLIENTEPRODEDICAO.EDICAO.IDSTATUSCYREL,
                         QUANTCYREL = row.CLIENTEPRODEDICAO.EDICAO.QUANTCYREL,
                         CODARQUIVO = row.CLIENTEPRODEDICAO.EDICAO.CODARQUIVO,
                         ISLOGO = row.CLIENTEPRODEDICAO.EDICAO.ISLOGO
                     }).ToList();
            }
            catch (Exception ex)
            {
                // This is wrapped with the inner-exception variant, and the callers' catch blocks
                // then wrap it again.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_EdicaoEmAnalise> getEdicaoEmAnaliseByEmAnalise()
        {
            try
            {
                //Somente edições inativas e na situação "em análise"
                return preencherEdicaoEmAnalise(ConexaoEntity.uNIPRODEntities.EDICAO.Where(row => row.ATIVO == false && row.IDSTATUSCYREL == 2));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_EdicaoEmAnalise> getEdicaoEmAnaliseBySemSylerel()
        {
            try
            {
                //Edições que estão ativas e ainda não possuem status e edições com status "em análise"
                return preencherEdicaoEmAnalise(ConexaoEntity.uNIPRODEntities.EDICAO.Where(row => row.ATIVO == true && (row.IDSTATUSCYREL == 0 || row.IDSTATUSCYREL == 2)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
