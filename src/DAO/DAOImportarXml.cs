/*
 * Stores and reads SEFAZ response records, their origin types and the last NSU consulted per
 * company and origin type, through Entity Framework sets exposed by ConexaoEntity. Each query
 * copies entity rows into BD_ models through a private mapping helper, so callers never get
 * tracked entities back. Reads and counts go through ConexaoEntity.uNIPRODEntities, while the
 * insert and update methods call SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao. Every
 * method catches any exception and throws whatever the matching Excecao helper returns for it.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Xml;

namespace CamadaDados.DAO
{
    class DAOImportarXml
    {
        /// <summary>
        /// Copies the seven persisted columns of one response row into a new model. A null row
        /// gives null, which is how the single-row lookup reports that nothing matched.
        /// </summary>
        private BD_ImportRespostaSefaz getImportRespostaSefazPK(IMPORTRESPOSTASEFAZ importRespostaSefaz)
        {
            try
            {
                BD_ImportRespostaSefaz importRespostaSefazModelo = null;
                if (importRespostaSefaz != null)
                {
                    importRespostaSefazModelo = new BD_ImportRespostaSefaz
                    {
                        IDEMP = importRespostaSefaz.IDEMP,
                        IDTIPOORIGEM = importRespostaSefaz.IDTIPOORIGEM,
                        NSU = importRespostaSefaz.NSU,
                        DESCSCHEMA = importRespostaSefaz.DESCSCHEMA,
                        XML = importRespostaSefaz.XML,
                        DATASEFAZ = importRespostaSefaz.DATASEFAZ,
                        DATACRIACAO = importRespostaSefaz.DATACRIACAO,
                    };
                }
                return importRespostaSefazModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        public BD_ImportRespostaSefaz getImportRespostaSefazByEmpTipoNSU(int idEmp, int idTipoOrigem, string NSU)
        {
            try
            {
                IMPORTRESPOSTASEFAZ importRespostaSefaz;
                // The key is company, origin type and NSU. No ordering is applied, so if several
                // rows share that key the database decides which one comes first.
                importRespostaSefaz = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ.Where(row => row.IDEMP == idEmp && row.IDTIPOORIGEM == idTipoOrigem && row.NSU == NSU).FirstOrDefault();
                return getImportRespostaSefazPK(importRespostaSefaz);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }

        }
        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoSefaz(DateTime dataInicioSefaz, DateTime dataFimSefaz)
        {
            try
            {
                List<BD_ImportRespostaSefaz> importRespostaSefazModeloList = new List<BD_ImportRespostaSefaz>();
                // Both bounds are inclusive, so a row whose DATASEFAZ equals dataFimSefaz exactly
                // is returned. The query runs while the loop enumerates it, and rows from the
                // query are never null, so every list entry is a model.
                foreach (IMPORTRESPOSTASEFAZ row in ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ.Where(row => (row.DATASEFAZ >= dataInicioSefaz && row.DATASEFAZ <= dataFimSefaz)))
                {
                    importRespostaSefazModeloList.Add(getImportRespostaSefazPK(row));
                }
                return importRespostaSefazModeloList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoSefazTipo(DateTime dataInicioSefaz, DateTime dataFimSefaz, int idTipoOrigem)
        {
            try
            {
                List<BD_ImportRespostaSefaz> importRespostaSefazModeloList = new List<BD_ImportRespostaSefaz>();
                // An idTipoOrigem of -1 turns the type filter off. For example, -1 returns every
                // type in the period, while 2 returns only rows whose IDTIPOORIGEM is 2.
                foreach (IMPORTRESPOSTASEFAZ row in ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ
                    .Where(row => (row.DATASEFAZ >= dataInicioSefaz &&
                    row.DATASEFAZ <= dataFimSefaz
                    && (idTipoOrigem == -1 || row.IDTIPOORIGEM == idTipoOrigem))))
                {
                    importRespostaSefazModeloList.Add(getImportRespostaSefazPK(row));
                }
                return importRespostaSefazModeloList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoCriacaoTipo(DateTime dataInicioCriacao, DateTime dataFimCriacao, int idTipoOrigem)
        {
            try
            {
                List<BD_ImportRespostaSefaz> importRespostaSefazModeloList = new List<BD_ImportRespostaSefaz>();
                // Same filter as the SEFAZ-date query, but on DATACRIACAO. Both bounds are
                // inclusive, and an idTipoOrigem of -1 matches all origin types.
                foreach (IMPORTRESPOSTASEFAZ row in ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ
                    .Where(row => (row.DATACRIACAO >= dataInicioCriacao &&
                    row.DATACRIACAO <= dataFimCriacao
                    && (idTipoOrigem == -1 || row.IDTIPOORIGEM == idTipoOrigem))))
                {
                    importRespostaSefazModeloList.Add(getImportRespostaSefazPK(row));
                }
                return importRespostaSefazModeloList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }
        public void insertImportRespostaSefaz(int idEmp, int idTipoOrigem, string NSU, string descSchema, string xml, DateTime? dataSefaz, DateTime? dataCriacao)
        {
            try
            {
                // The text is read through an XmlReader into SqlXml, so malformed XML throws
                // before any row is built. A null xml fails in the StringReader constructor, and
                // the exception goes to the catch below.
                XmlReader xmlReader = XmlReader.Create(new StringReader(xml));
                SqlXml sqlXml = new SqlXml(xmlReader);
                // Value gives the XML held by SqlXml back as a string, and that string is what
                // goes into the XML column.
                String x = sqlXml.Value;
                IMPORTRESPOSTASEFAZ row = new IMPORTRESPOSTASEFAZ
                {
                    IDEMP = idEmp,
                    IDTIPOORIGEM = idTipoOrigem,
                    NSU = NSU,
                    DESCSCHEMA = descSchema,
                    XML = x,
                    DATASEFAZ = dataSefaz,
                    DATACRIACAO = dataCriacao,
                };
                // The row is added and saved in one step, so each call writes at most one record.
                ConexaoEntity.uNIPRODEntitiesModificacao.IMPORTRESPOSTASEFAZ.Add(row);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        public int scalarImportRespostaSefazCountByNSU(int idTipoOrigem, string NSU)
        {
            try
            {
                // Counts stored responses with this NSU and origin type across all companies. A
                // result of 0 means the pair has not been stored yet.
                int countReg = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ
                              .Where(row => row.NSU == NSU && row.IDTIPOORIGEM == idTipoOrigem).Count();
                return countReg;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        public int scalarImportRespostaSefazCountByNSUTipoEmp(int idTipoOrigem, string NSU, int idEmp)
        {
            try
            {
                // Same count as above, narrowed to one company, so it can only be less than or
                // equal to the count across all companies.
                int countReg = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ
                              .Where(row => row.NSU == NSU && row.IDTIPOORIGEM == idTipoOrigem && row.IDEMP == idEmp).Count();
                return countReg;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        public string scalarImportRespostaSefazMaxNSUByTipoEmp(int idTipoOrigem, int idEmp)
        {
            try
            {
                // NSU is a string, so Max compares text under the database collation rather than
                // numbers. Zero-padded values of equal length, such as "000000000000123" and
                // "000000000000124", order the same way as numbers, but "9" ranks above "10". With
                // no matching rows the result is null.
                string retorno = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZ
                              .Where(row => row.IDTIPOORIGEM == idTipoOrigem && row.IDEMP == idEmp).Max(row => row.NSU);
                return retorno;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        //IMPORTRESPOSTASEFAZTIPOORIGEM
        private BD_ImportRespostaSefazTipoOrigem getImportRespostaSefazTipoOrigemPK(IMPORTRESPOSTASEFAZTIPOORIGEM importRespostaSefazTipo)
        {
            try
            {
                BD_ImportRespostaSefazTipoOrigem importXmlTipoModelo = null;
                if (importRespostaSefazTipo != null)
                {
                    importXmlTipoModelo = new BD_ImportRespostaSefazTipoOrigem
                    {
                        IDTIPOORIGEM = importRespostaSefazTipo.IDTIPOORIGEM,
                        DESCRICAO = importRespostaSefazTipo.DESCRICAO,
                    };
                }
                return importXmlTipoModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        public List<BD_ImportRespostaSefazTipoOrigem> getImportRespostaSefazTipoOrigemByTodos()
        {
            try
            {
                List<BD_ImportRespostaSefazTipoOrigem> importXmlTipoModeloList = new List<BD_ImportRespostaSefazTipoOrigem>();
                // AsQueryable adds no filter, so every origin type in the table is mapped and
                // returned in the order the database yields them.
                foreach (IMPORTRESPOSTASEFAZTIPOORIGEM row in ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZTIPOORIGEM.AsQueryable())
                {
                    importXmlTipoModeloList.Add(getImportRespostaSefazTipoOrigemPK(row));
                }
                return importXmlTipoModeloList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// Maps a consultation entity to its model, copying company, origin type, NSU and
        /// consultation date. A null entity gives null.
        /// </summary>
        private BD_ImportRespostaSefazConsulta getImportRespostaSefazConsultaPK(IMPORTRESPOSTASEFAZCONSULTA importRespostaConsultaEntity)
        {
            try
            {
                BD_ImportRespostaSefazConsulta importRespostaConsultaPk = null;
                if (importRespostaConsultaEntity != null)
                {
                    importRespostaConsultaPk = new BD_ImportRespostaSefazConsulta
                    {
                        IDEMP = importRespostaConsultaEntity.IDEMP,
                        IDTIPOORIGEM = importRespostaConsultaEntity.IDTIPOORIGEM,
                        NSU = importRespostaConsultaEntity.NSU,
                        DATACONSULTA = importRespostaConsultaEntity.DATACONSULTA,
                    };
                }
                return importRespostaConsultaPk;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        public BD_ImportRespostaSefazConsulta getImportRespostaSefazConsultaByIdEmpIdTipoOrigem(int idEmp, int idTipoOrigem)
        {
            try
            {
                IMPORTRESPOSTASEFAZCONSULTA importRespostaConsulta;
                // Looks up the consultation record for one company and origin type. Null means no
                // consultation has been recorded for that pair yet.
                importRespostaConsulta = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZCONSULTA.Where(row => row.IDEMP == idEmp && row.IDTIPOORIGEM == idTipoOrigem).FirstOrDefault();
                return getImportRespostaSefazConsultaPK(importRespostaConsulta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// Creates the consultation record for a company and origin type that has none yet. The
        /// null result from the lookup above marks that case.
        /// </summary>
        public void insertImportRespostaSefazConsulta(int idEmp, int idTipoOrigem, string nsu, DateTime dataConsulta)
        {
            try
            {
                IMPORTRESPOSTASEFAZCONSULTA importResposta = new IMPORTRESPOSTASEFAZCONSULTA
                {
                    IDEMP = idEmp,
                    IDTIPOORIGEM = idTipoOrigem,
                    NSU = nsu,
                    DATACONSULTA = dataConsulta,
                };
                // The new entity is added to uNIPRODEntities, and then SaveChanges is called on
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZCONSULTA.Add(importResposta);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }
        /// <summary>
        /// Overwrites the stored NSU and consultation date of an existing record.
        /// </summary>
        public void updateImportRespostaSefazConsulta(int idEmp, int idTipoOrigem, string nsu, DateTime dataConsulta)
        {
            try
            {
                // The record is fetched through uNIPRODEntities, and the changes are then saved
                // through uNIPRODEntitiesModificacao.
                IMPORTRESPOSTASEFAZCONSULTA importResposta = ConexaoEntity.uNIPRODEntities.IMPORTRESPOSTASEFAZCONSULTA.Where(row => row.IDEMP == idEmp && row.IDTIPOORIGEM == idTipoOrigem).FirstOrDefault();
                // When no record exists for the pair, nothing is written and no error is raised. A
                // first consultation therefore has to go through
                // insertImportRespostaSefazConsulta.
                if (importResposta != null)
                {
                    importResposta.NSU = nsu;
                    importResposta.DATACONSULTA = dataConsulta;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e, null);
            }
        }
    }

}
