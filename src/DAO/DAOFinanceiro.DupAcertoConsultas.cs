/*
 * Reads the settlements of duplicatas. Key lookups and filtered lists map entities through
 * getDupAcertoByPK, and getDupAcertoByQuery applies the IDDUP-then-NSEQACERTO order to every list.
 * The script methods instead build an IQueryable filter and pass it, together with the context it
 * came from, to preencheDupAcertoScript. That method joins the related duplicata, customer,
 * company, extract and receipt type in one projected query. Scalar helpers return the highest
 * sequence number of a duplicata and the count of settlements tied to an extract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region DupAcerto

        /// <summary>
        /// Copia o acerto da duplicata do banco, campo a campo, para BD_DupAcerto. Null entra, null sai.
        /// </summary>
        private BD_DupAcerto getDupAcertoByPK(DUPACERTO dupAcertoEntity)
        {
            try
            {
                BD_DupAcerto dupAcerto = null;
                if (dupAcertoEntity != null)
                {
                    dupAcerto = new BD_DupAcerto()
                    {
                        IDDUP = dupAcertoEntity.IDDUP,
                        NSEQACERTO = dupAcertoEntity.NSEQACERTO,
                        IDACERTOTIPO = dupAcertoEntity.IDACERTOTIPO,
                        VALOR = dupAcertoEntity.VALOR,
                        CHEQUENUMERO = dupAcertoEntity.CHEQUENUMERO,
                        CHEQUEBANCO = dupAcertoEntity.CHEQUEBANCO,
                        CHEQUEAGENCIA = dupAcertoEntity.CHEQUEAGENCIA,
                        CHEQUEVENCIMENTO = dupAcertoEntity.CHEQUEVENCIMENTO,
                        IDEXTRATO = dupAcertoEntity.IDEXTRATO,
                        ISPENDENCIA = dupAcertoEntity.ISPENDENCIA,
                        IDCAIXA = dupAcertoEntity.IDCAIXA
                    };
                }
                return dupAcerto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Acertos da consulta, na ordem da duplicata e da sequência.
        /// </summary>
        private List<BD_DupAcerto> getDupAcertoByQuery(IQueryable<DUPACERTO> listaDupAcertoEntity)
        {
            // There is no try/catch because callers wrap this call. The ordering is added on top
            // of whatever filter the caller built, so each list comes out grouped by duplicata
            // with its settlements in sequence.
            List<BD_DupAcerto> listaDupAcerto = new List<BD_DupAcerto>();
            foreach (DUPACERTO dupAcertoEntity in listaDupAcertoEntity.OrderBy(row => row.IDDUP).ThenBy(row => row.NSEQACERTO).ToList())
            {
                listaDupAcerto.Add(getDupAcertoByPK(dupAcertoEntity));
            }
            return listaDupAcerto;
        }

        public BD_DupAcerto getDupAcertoByIdDupNseqAcerto(int idDup, int nSeqAcerto)
        {
            try
            {
                // Both key parts must match; if none does, null goes to getDupAcertoByPK and comes
                // back as null.
                return getDupAcertoByPK(ConexaoEntity.uNIPRODEntities.DUPACERTO.FirstOrDefault(row => row.IDDUP == idDup && row.NSEQACERTO == nSeqAcerto));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_DupAcerto> getDupAcertoByIdDupAcertoTipo(int idDup, int idAcertoTipo)
        {
            try
            {
                // A duplicata can hold several settlements of the same type, so this returns a
                // list rather than a single row.
                return getDupAcertoByQuery(ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.IDDUP == idDup && row.IDACERTOTIPO == idAcertoTipo));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_DupAcerto> getDupAcertoByIdExtrato(int idExtrato)
        {
            try
            {
                // This returns every settlement reconciled against one extract, possibly from
                // different duplicatas, ordered by duplicata and then by sequence.
                return getDupAcertoByQuery(ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.IDEXTRATO == idExtrato));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region DupAcerto Relacional

        public List<BD_DupAcerto> getDupAcertoByIdDup(int idDup)
        {
            try
            {
                return getDupAcertoByQuery(ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.IDDUP == idDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Monta SC_DupAcerto de cada acerto da consulta, com empresa, cliente, tipo de recebimento,
        /// número e baixa da duplicata, data do extrato e descrição do tipo de acerto, numa consulta só.
        /// </summary>
        private List<SC_DupAcerto> preencheDupAcertoScript(UNIPRODEntities contexto, IQueryable<DUPACERTO> listaDupAcertoEntity)
        {
            try
            {
                // The query runs as one database statement. Navigations such as DUPLICATA, EXTRATO
                // and DUPACERTOTIPO become joins, and TIPORECEBIMENTO is joined explicitly.
                return (
                    from row in listaDupAcertoEntity
                    join tipoRec in contexto.TIPORECEBIMENTO on row.DUPLICATA.IDTIPOREC equals (int?)tipoRec.IDTIPOREC into tiposRec
                    from tipoRec in tiposRec.DefaultIfEmpty()
                    orderby row.IDDUP, row.NSEQACERTO
                    select new SC_DupAcerto
                    {
                        // Fields reached through tipoRec come back null for a duplicata with no
                        // receipt type, but the row is still returned.
                        NOMEEMPRESA = row.DUPLICATA.EMPRESA.NOME,
                        NOMEFANTASIACLIENTE = row.DUPLICATA.CLIENTE.NOMEFANTASIA,
                        CNPJCPFCLIENTE = row.DUPLICATA.CLIENTE.CNPJCPF,
                        DESCTIPORECEBIMENTO = tipoRec.DESCRICAO,
                        DATAEXTRATO = row.EXTRATO.DATA,
                        NUMERODUP = row.DUPLICATA.NUMERO,
                        IDEMP = row.DUPLICATA.IDEMP,
                        IDCLIENTE = row.DUPLICATA.IDCLIENTE,
                        IDTIPOREC = row.DUPLICATA.IDTIPOREC,
                        IDTIPODUP = row.DUPLICATA.IDTIPODUP,
                        DATABAIXA = row.DUPLICATA.DATABAIXA,
                        DESCRICAOTIPO = row.DUPACERTOTIPO.DESCRICAO,
                        IDDUP = row.IDDUP,
                        NSEQACERTO = row.NSEQACERTO,
                        IDACERTOTIPO = row.IDACERTOTIPO,
                        VALOR = row.VALOR,
                        CHEQUENUMERO = row.CHEQUENUMERO,
                        CHEQUEBANCO = row.CHEQUEBANCO,
                        CHEQUEAGENCIA = row.CHEQUEAGENCIA,
                        CHEQUEVENCIMENTO = row.CHEQUEVENCIMENTO,
                        IDEXTRATO = row.IDEXTRATO,
                        ISPENDENCIA = row.ISPENDENCIA,
                        IDCAIXA = row.IDCAIXA
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DupAcerto> getDupAcertoScriptByIdExtrato(int idExtrato)
        {
            try
            {
                // One context instance supplies the DUPACERTO query and is also passed for the
                // TIPORECEBIMENTO join. Because both sources belong to the same context, the join
                // can run as one query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDupAcertoScript(contexto, contexto.DUPACERTO.Where(row => row.IDEXTRATO == idExtrato));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Acertos dos tipos do fechamento de acerto (DUPACERTOTIPO.ISFECHAMENTOACERTO) com
        /// ISPENDENCIA 1 (isPendencia verdadeiro) ou 0 (falso).
        /// </summary>
        public List<SC_DupAcerto> getDupAcertoScriptByFechamentoAcerto(bool isPendencia)
        {
            try
            {
                // ISPENDENCIA is compared as a byte, so the flag is turned into 1 or 0 before the
                // query. Computing it here lets the query take it as a plain value.
                byte pendencia = isPendencia ? (byte)1 : (byte)0;
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDupAcertoScript(contexto, contexto.DUPACERTO
                    .Where(row => row.DUPACERTOTIPO.ISFECHAMENTOACERTO && row.ISPENDENCIA == pendencia));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Scalar

        /// <summary>
        /// Maior NSEQACERTO da duplicata; 0 quando ela não tem acerto.
        /// </summary>
        public int scalarDupAcertoMaxNSeqAcerto(int idDup)
        {
            try
            {
                // The int? cast makes Max return null on an empty set instead of throwing, and ??
                // turns that null into 0. Example: sequences 1, 2 and 5 give 5, and no settlements
                // give 0.
                return ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.IDDUP == idDup).Max(row => (int?)row.NSEQACERTO) ?? 0;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public int scalarDupAcertoCountByIdExtrato(int idExtrato)
        {
            try
            {
                // The count is done in the database, so no rows are loaded.
                return ConexaoEntity.uNIPRODEntities.DUPACERTO.Count(row => row.IDEXTRATO == idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion
    }
}
