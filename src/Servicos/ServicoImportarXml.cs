/*
 * Passes Sefaz response import calls through to a DAOImportarXml object created with the service,
 * adding no logic of its own. Each method hands its arguments unchanged to the DAO method of the
 * same name and returns what it returns. Any exception from the DAO is caught and replaced by the
 * exception that Excecao.lancarExcecao returns, so callers see that exception rather than the raw
 * one. The consulta methods offer a separate get, insert and update keyed by company and origin
 * type, and the class has no combined insert-or-update.
 */
using CamadaDados.DAO;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;

namespace CamadaDados.Servicos
{
    public class ServicoImportarXml
    {
        /// <summary>
        /// Built once in the constructor and used by every method; nothing reassigns it, so all
        /// calls on one service instance share this DAO instance.
        /// </summary>
        DAOImportarXml dAOImportarXml;

        public ServicoImportarXml()
        {
            // Building the DAO here means creating the service fails if the DAO cannot be
            // constructed, before any query runs.
            this.dAOImportarXml = new DAOImportarXml();
        }

        public BD_ImportRespostaSefaz getImportRespostaSefazByEmpTipoNSU(int idEmp, int idTipoOrigem, string NSU)
        {
            try
            {
                // The NSU string goes through untouched, with no trimming or padding, so it
                // reaches the DAO exactly as the caller formatted it.
                return this.dAOImportarXml.getImportRespostaSefazByEmpTipoNSU(idEmp, idTipoOrigem, NSU);
            }
            catch (Exception e)
            {
                // Whatever the DAO throws, of any type, is swapped for the exception lancarExcecao
                // builds, and that is what propagates.
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoSefaz(DateTime dataInicioSefaz, DateTime dataFimSefaz)
        {
            try
            {
                // Whether the bounds are inclusive, and how a null result is handled, is left
                // entirely to the DAO.
                return this.dAOImportarXml.getImportRespostaSefazByPeriodoSefaz(dataInicioSefaz, dataFimSefaz);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoSefazTipo(DateTime dataInicioSefaz, DateTime dataFimSefaz, int idTipoOrigem)
        {
            try
            {
                // Same date filter as the previous method, narrowed further by origin type.
                return this.dAOImportarXml.getImportRespostaSefazByPeriodoSefazTipo(dataInicioSefaz, dataFimSefaz, idTipoOrigem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_ImportRespostaSefaz> getImportRespostaSefazByPeriodoCriacaoTipo(DateTime dataInicioCriacao, DateTime dataFimCriacao, int idTipoOrigem)
        {
            try
            {
                // Filters on the creation date instead of the Sefaz date, so the same range can
                // return different rows than the method above.
                return this.dAOImportarXml.getImportRespostaSefazByPeriodoCriacaoTipo(dataInicioCriacao, dataFimCriacao, idTipoOrigem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertImportRespostaSefaz(int idEmp, int idTipoOrigem, string NSU, string descSchema, string xml, DateTime? dataSefaz, DateTime? dataCriacao)
        {
            try
            {
                // Null dates are forwarded as null; no default such as the current time is filled
                // in at this layer.
                this.dAOImportarXml.insertImportRespostaSefaz(idEmp, idTipoOrigem, NSU, descSchema, xml, dataSefaz, dataCriacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarImportRespostaSefazCountByNSU(int idTipoOrigem, String NSU)
        {
            try
            {
                // Returns a count, not a flag; this layer does not interpret zero or any other
                // value.
                return this.dAOImportarXml.scalarImportRespostaSefazCountByNSU(idTipoOrigem, NSU);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarImportRespostaSefazCountByNSUTipoEmp(int idTipoOrigem, String NSU, int idEmp)
        {
            try
            {
                return this.dAOImportarXml.scalarImportRespostaSefazCountByNSUTipoEmp(idTipoOrigem, NSU, idEmp);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public String scalarImportRespostaSefazMaxNSUByTipoEmp(int idTipoOrigem, int idEmp)
        {
            try
            {
                // The maximum NSU comes back as a String with no conversion here, so how it is
                // ordered and what empty means depend on the DAO.
                return this.dAOImportarXml.scalarImportRespostaSefazMaxNSUByTipoEmp(idTipoOrigem, idEmp);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_ImportRespostaSefazTipoOrigem> getImportRespostaSefazTipoOrigemByTodos()
        {
            try
            {
                // Takes no filter and returns whatever list the DAO yields.
                return this.dAOImportarXml.getImportRespostaSefazTipoOrigemByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_ImportRespostaSefazConsulta getImportRespostaSefazConsultaByIdEmpIdTipoOrigem(int idEmp, int idTipoOrigem)
        {
            try
            {
                return this.dAOImportarXml.getImportRespostaSefazConsultaByIdEmpIdTipoOrigem(idEmp, idTipoOrigem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertImportRespostaSefazConsulta(int idEmp, int idTipoOrigem, String nsu, DateTime dataConsulta)
        {
            try
            {
                // Calling this where an entry may already exist is left to the DAO; the service
                // does not check first.
                this.dAOImportarXml.insertImportRespostaSefazConsulta(idEmp, idTipoOrigem, nsu, dataConsulta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updateImportRespostaSefazConsulta(int idEmp, int idTipoOrigem, String nsu, DateTime dataConsulta)
        {
            try
            {
                // Forwards to the DAO update; this layer does not check whether any row matched.
                this.dAOImportarXml.updateImportRespostaSefazConsulta(idEmp, idTipoOrigem, nsu, dataConsulta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

    }
}
