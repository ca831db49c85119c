/*
 * Turns a query of CLIENTE rows into a list of SC_ClienteEAlvo records, each flattening the
 * client's own columns, its segment and seller names, and the fields of its main address. Two LINQ
 * projections are stacked on the incoming IQueryable: the first picks the main address and derives
 * labels, and the second maps everything onto the flat model. The combined query goes to the
 * database as one statement and runs only when the result list is filled. Any failure is passed to
 * Excecao.lancarExcecaoInnerException, and whatever that returns is thrown.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Returns an empty list when the query yields no clients. Every record gets ISALVO 0, so
        /// all rows built here are flagged the same way.
        /// </summary>
        private List<SC_ClienteEAlvo> preecheClienteEAlvoScriptByCliente(IQueryable<CLIENTE> listaClienteEntity)
        {
            try
            {
                List<SC_ClienteEAlvo> listaRetorno = new List<SC_ClienteEAlvo>();

                // This projection stays an IQueryable, so it is composed with the one below into a
                // single database query and nothing runs here. The main address is the lowest id of
                // type 1, by a left join (o substituto SQLite não traduz um FirstOrDefault na
                // projeção, que vira APPLY).
                var listaClienteEntityTemp = from row in listaClienteEntity
                                             let idEnderecoPri = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                                             join end in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                                             from end in enderecos.DefaultIfEmpty()
                                             select new
                                             {
                                                 // The whole entity is carried forward so the second
                                                 // projection can read its columns. For DESCATIVO,
                                                 // only ATIVO equal to true gives "Ativo"; any other
                                                 // value gives "Inativo".
                                                 CLIENTE = row,
                                                 DESCATIVO = row.ATIVO == true ? "Ativo" : "Inativo",
                                                 ISALVO = 0,
                                                 DESCSEGMENTO = row.CLIENTESEGMENTO.DESCRICAO,
                                                 NOMEVENDEDOR = row.VENDEDOR.NOME,
                                                 ENDERECOPRI = end
                                             };

                // Enumerating inside AddRange is what runs the query. Example: a client with type
                // 1 addresses 7 and 3 and a type 2 address 2 gets address 3 as ENDERECOPRI. A
                // client with no type 1 address still appears, because of the left join, but with
                // no address row behind its PRI fields.
                listaRetorno.AddRange(from row in listaClienteEntityTemp
                                      select new SC_ClienteEAlvo()
                                      {
                                          // + "" em vez de ToString(): o substituto SQLite não converte o número em texto.
                                          IDCLIENTE = row.CLIENTE.IDCLIENTE + "",
                                          NOME = row.CLIENTE.NOME,
                                          CNPJCPF = row.CLIENTE.CNPJCPF,
                                          IDVEN = row.CLIENTE.IDVEN,
                                          VENDEDOR = row.NOMEVENDEDOR,
                                          DATACRIACAO = row.CLIENTE.DATACRIACAO,
                                          NOMEFANTASIA = row.CLIENTE.NOMEFANTASIA,

                                          IDCIDADEPRI = row.ENDERECOPRI.IDCIDADE,
                                          CIDADEPRI = row.ENDERECOPRI.CIDADE.NOME,
                                          UFPRI = row.ENDERECOPRI.UF,
                                          BAIRROPRI = row.ENDERECOPRI.BAIRRO.NOME,
                                          RUAPRI = row.ENDERECOPRI.RUA,
                                          NOMECONTATOPRI = row.ENDERECOPRI.NOMECONTATO,
                                          NUMEROPRI = row.ENDERECOPRI.NUMERO,
                                          CEPPRI = row.ENDERECOPRI.CEP,
                                          COMPLEMENTOPRI = row.ENDERECOPRI.COMPLEMENTO,
                                          EMAILPRI = row.ENDERECOPRI.EMAIL,
                                          IDCLIENTETIPO = row.CLIENTE.IDCLIENTETIPO,
                                          CIFFOB = row.CLIENTE.CIFFOB,
                                          IDTIPOCADASTRO = row.CLIENTE.IDTIPOCADASTRO,
                                          ISREPOSICAOESTOQUE = row.CLIENTE.ISREPOSICAOESTOQUE,
                                          IDCONDPAG = row.CLIENTE.IDCONDPAG,
                                          LIMITECREDITO = row.CLIENTE.LIMITECREDITO,
                                          ISOPTANTEPELOSIMPLES = row.CLIENTE.ISOPTANTEPELOSIMPLES,
                                          ISCONTRIBUINTE = row.CLIENTE.ISCONTRIBUINTE,
                                          ISDESCISS = row.CLIENTE.ISDESCISS,
                                          ISCADASTRADOSUFRAMA = row.CLIENTE.ISCADASTRADOSUFRAMA,
                                          DIASEMANA = row.CLIENTE.DIASEMANA,
                                          IDPERIODICIDADE = row.CLIENTE.IDPERIODICIDADE,
                                          IDTRA = row.CLIENTE.IDTRA,
                                          IDTIPOPRAZO = row.CLIENTE.IDTIPOPRAZO,
                                          ATIVO = row.CLIENTE.ATIVO,
                                          DESCATIVO = row.DESCATIVO,
                                          IDSEGMENTO = row.CLIENTE.IDSEGMENTO,
                                          SEGMENTO = row.DESCSEGMENTO,
                                          TELEFONE1PRI = row.ENDERECOPRI.TELEFONE1,
                                          ISALVO = row.ISALVO,
                                          IDARQUIVO = row.CLIENTE.IDARQUIVO,
                                          INFOENTREGA = row.CLIENTE.INFOENTREGA,
                                          INFOPRODUCAO = row.CLIENTE.INFOPRODUCAO,
                                          INFOFATURAMENTO = row.CLIENTE.INFOFATURAMENTO,
                                          IDCARRO = row.CLIENTE.IDCARRO,
                                          INSCRESTADUAL = row.CLIENTE.INSCRESTADUAL,
                                          CODIGOSUFRAMA = row.CLIENTE.CODIGOSUFRAMA,
                                          VALIDADESUFRAMA = row.CLIENTE.VALIDADESUFRAMA,
                                          TIPOUTILIZACAO = (int?)row.CLIENTE.TIPOUTILIZACAO,
                                          IDEMPPADRAO = row.CLIENTE.IDEMPPADRAO
                                      });

                // The list holds one record per row the database returned, in the order it
                // returned them.
                return listaRetorno;
            }
            catch (Exception ex)
            {
                // The original exception is handed to the helper together with a null second
                // argument. If enumeration fails partway through, the partly filled list is
                // discarded, because the throw means nothing is returned.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
    }
}
