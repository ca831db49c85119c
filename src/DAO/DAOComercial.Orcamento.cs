/*
 * Looks up ORCAMENTO rows through the shared ConexaoEntity.uNIPRODEntities context and turns them
 * into other model objects. getOrcamentoByIdOrc finds a row by IDORC and passes it to
 * getOrcamentoByPK, which copies its columns into a new BD_Orcamento. getEntityOrcamento instead
 * returns the entity row itself. preencheOrcamentoScriptBySeparador splits a query of rows by
 * whether IDCLIENTE or IDCLIENTEALVO is set and hands each part to its own SC_Orcamento builder.
 * Errors are rethrown, and on the public path the message gets a prefix naming the step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CamadaDados.Modelos;
using System.Data.Common;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region "FAT Comercial - Orçamento"

        /// <summary>
        /// Copies each mapped column one to one from the entity into a new BD_Orcamento. A null
        /// entity gives null rather than an exception.
        /// </summary>
        private BD_Orcamento getOrcamentoByPK(ORCAMENTO orcamentoEntity) // entra com obj de banco, sai com obj BD
        {
            try
            {
                BD_Orcamento orcamento = null;
                if (orcamentoEntity != null)
                {
                    // A column added to both ORCAMENTO and BD_Orcamento needs a line here too, or
                    // it keeps its default value in the copy.
                    orcamento = new BD_Orcamento()
                    {
                        IDEMP = orcamentoEntity.IDEMP,
                        IDORC = orcamentoEntity.IDORC,
                        IDCLIENTE = orcamentoEntity.IDCLIENTE,
                        IDCLIENTEALVO = orcamentoEntity.IDCLIENTEALVO,
                        NUMEROORC = orcamentoEntity.NUMEROORC,
                        SERIE = orcamentoEntity.SERIE,
                        CODFORMAFISCAL = orcamentoEntity.CODFORMAFISCAL,
                        CODSTATUSMOV = orcamentoEntity.CODSTATUSMOV,
                        DATACRIACAO = orcamentoEntity.DATACRIACAO,
                        DATAEMISSAO = orcamentoEntity.DATAEMISSAO,
                        DATASAIDA = orcamentoEntity.DATASAIDA,
                        VALORBRUTO = orcamentoEntity.VALORBRUTO,
                        VALORLIQUIDO = orcamentoEntity.VALORLIQUIDO,
                        VALORFINANCEIRO = orcamentoEntity.VALORFINANCEIRO,
                        VALORAFATURAR = orcamentoEntity.VALORAFATURAR,
                        PESOBRUTO = orcamentoEntity.PESOBRUTO,
                        PESOLIQUIDO = orcamentoEntity.PESOLIQUIDO,
                        ORDEMCOMPRA = orcamentoEntity.ORDEMCOMPRA,
                        PEDIDOFEITOPOR = orcamentoEntity.PEDIDOFEITOPOR,
                        INFOPRODUCAO = orcamentoEntity.INFOPRODUCAO,
                        INFOFATURAMENTO = orcamentoEntity.INFOFATURAMENTO,
                        INFOENTREGA = orcamentoEntity.INFOENTREGA,
                        DISPOSITIVOLEGAL = orcamentoEntity.DISPOSITIVOLEGAL,
                        CODUSUARIO = orcamentoEntity.CODUSUARIO,
                        VOLUME = orcamentoEntity.VOLUME,
                        IDNAT = orcamentoEntity.IDNAT,
                        IDTIPOMOV = orcamentoEntity.IDTIPOMOV,
                        IDTRA = orcamentoEntity.IDTRA,
                        IDCARRO = orcamentoEntity.IDCARRO,
                        IDVEN = orcamentoEntity.IDVEN,
                        IDCONDPAG = orcamentoEntity.IDCONDPAG,
                        IDTIPOPRAZO = orcamentoEntity.IDTIPOPRAZO,
                        IDSTATUSSUFRAMA = orcamentoEntity.IDSTATUSSUFRAMA,
                        TEXTOSUFRAMA = orcamentoEntity.TEXTOSUFRAMA,
                        TEMINCENTIVOPIS = orcamentoEntity.TEMINCENTIVOPIS,
                        TEMINCENTIVOCOFINS = orcamentoEntity.TEMINCENTIVOCOFINS,
                        TEMINCENTIVOIPI = orcamentoEntity.TEMINCENTIVOIPI,
                        TEMINCENTIVOICMS = orcamentoEntity.TEMINCENTIVOICMS,
                        ISBALCAO = orcamentoEntity.ISBALCAO,
                        ISFRETEFOB = orcamentoEntity.ISFRETEFOB,
                        ISADIANTAMENTO = orcamentoEntity.ISADIANTAMENTO
                    };
                }
                return orcamento;
            }
            catch (Exception ex)
            {
                // The prefix is joined to the inner message, and ex is passed as the inner
                // exception so the original stack trace is kept.
                throw new Exception("- erro ao preencher orcamento (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// If no row has this IDORC, FirstOrDefault yields null and getOrcamentoByPK passes that
        /// null back, so callers must check for it.
        /// </summary>
        public BD_Orcamento getOrcamentoByIdOrc(int idOrc)
        {
            try
            {
                ORCAMENTO result = ConexaoEntity.uNIPRODEntities.ORCAMENTO
                    .FirstOrDefault(row => row.IDORC == idOrc);
                return (getOrcamentoByPK(result));
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter orcamento por idorc (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike getOrcamentoByIdOrc, this returns the context's own entity object rather than a
        /// copy. It returns null when no row matches.
        /// </summary>
        private ORCAMENTO getEntityOrcamento(int idOrc)
        {
            try
            {
                ORCAMENTO result = ConexaoEntity.uNIPRODEntities.ORCAMENTO
                    .FirstOrDefault(row => row.IDORC == idOrc);
                return result;
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace unchanged.
                throw;
            }
        }

        /// <summary>
        /// Builds the list in two passes over the same input query, one for rows with a client and
        /// one for rows with a target client.
        /// </summary>
        private List<SC_Orcamento> preencheOrcamentoScriptBySeparador(IQueryable<ORCAMENTO> listaOrcamentoEntity)
        {
            List<SC_Orcamento> lista = new List<SC_Orcamento>();
            //primeiro obtém os que têm cliente
            IQueryable<ORCAMENTO> listaClientes = listaOrcamentoEntity.Where(row => row.IDCLIENTE != null);
            if (listaClientes != null)
            {
                lista.AddRange(preencheOrcamentoScriptByCliente(listaClientes));
            }

            //segundo obtém os outros que tem cliente alvo
            IQueryable<ORCAMENTO> listaClientesAlvo = listaOrcamentoEntity.Where(row => !string.IsNullOrEmpty(row.IDCLIENTEALVO));
            if (listaClientesAlvo != null)
            {
                lista.AddRange(preencheOrcamentoScriptByClienteAlvo(listaClientesAlvo));
            }

            // Entries built from client rows come first, followed by those from target-client
            // rows.
            return lista;
        }
        #endregion
    }
}
