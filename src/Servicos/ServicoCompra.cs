/*
 * Forwards reads and writes for NotaCompra records and their payments, events, items, product
 * links and note links, for CTRC records and their relations, for ProdutoSimples, and for
 * inventory and apuration periods, to one DAOCompra instance. Each public method passes its
 * arguments to a DAO member in the same order and returns the DAO's result, or nothing. List
 * queries that take listaEmpresaValida first receive the DAO rows and then keep only rows whose
 * IDEMP matches one of those companies, using a private filtrar helper for each element type. Any
 * exception is caught and handed to Excecao.lancarExcecao, or to
 * Excecao.lancarExcecaoInnerException in two inventory methods, and whatever that returns is
 * thrown. The class keeps no state between calls besides the DAO reference, and it requires no
 * call order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Transactions;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;

using CamadaDados;
using CamadaDados.Modelos;


namespace CamadaDados.Servicos
{
    /// <summary>
    /// The only instance state is the DAOCompra reference set in the constructor. No method here
    /// caches results, checks permissions or computes business values; each one picks a DAO member
    /// and, for some lists, applies a company filter afterwards.
    /// </summary>
    public class ServicoCompra
    {
        #region Controller

        /// <summary>
        /// Assigned once by the constructor and never reassigned in this class. Every public method
        /// below reaches storage only through this reference, so swapping the DAO means changing
        /// this one line.
        /// </summary>
        private CamadaDados.DAO.DAOCompra dAOCompra;

        public ServicoCompra()
        {
            // Built eagerly, so creating the service also creates its DAOCompra. No try block
            // surrounds this line, so an exception from the DAO constructor reaches the caller
            // without passing through Excecao.
            this.dAOCompra = new CamadaDados.DAO.DAOCompra();
        }

        #endregion

        #region Nota Compra

        /// <summary>
        /// Returns the single BD_NotaCompra the DAO yields for this id, unchanged. No company
        /// filter applies to single-record reads, so a caller that must respect a company list has
        /// to compare the result's IDEMP itself.
        /// </summary>
        public BD_NotaCompra getNotaCompraByIdNotaCompra(int idNotaCompra)
        {
            // The DAO call sits in a try block whose catch passes the exception to
            // Excecao.lancarExcecao and throws the returned object. Callers therefore see that
            // object, not the DAO's original exception; the same shape recurs in every method of
            // the class.
            try
            {
                return this.dAOCompra.getNotaCompraByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Looks up by chaveAcesso alone, across all companies. The string is forwarded without
        /// trimming or null checks, so how null or empty input is treated is left entirely to the
        /// DAO.
        /// </summary>
        public BD_NotaCompra getNotaCompraByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return this.dAOCompra.getNotaCompraByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Here the company restriction travels to the DAO as idEmp instead of being applied
        /// afterwards by a filtrar helper. Only one company can be named per call, unlike the list
        /// methods that accept many.
        /// </summary>
        public BD_NotaCompra getNotaCompraByChaveAcessoIdEmp(string chaveAcesso, int idEmp)
        {
            try
            {
                return this.dAOCompra.getNotaCompraByChaveAcessoIdEmp(chaveAcesso, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The NSU string goes to the DAO exactly as given. Nothing here checks for duplicates or a
        /// null value before the call.
        /// </summary>
        public BD_NotaCompra getNotaCompraByNSU(string NSU)
        {
            try
            {
                return this.dAOCompra.getNotaCompraByNSU(NSU);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO query takes no company argument, so every row it returns is loaded first and
        /// only then narrowed to listaEmpresaValida. Memory use therefore grows with the DAO
        /// result, not with the subset the caller finally receives.
        /// </summary>
        public List<BD_NotaCompra> getNotaCompraByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_NotaCompra> listaBD_NotaCompra = this.dAOCompra.getNotaCompraByTodos();
                // filtrarEmpresaNotaCompra builds a new list with FindAll, so the list the DAO
                // returned is left unmodified; the local variable is simply rebound to the
                // filtered copy.
                listaBD_NotaCompra = this.filtrarEmpresaNotaCompra(listaBD_NotaCompra, listaEmpresaValida);
                return listaBD_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The flag is passed to the DAO, then rows are narrowed by company. For example, with
        /// permitted companies whose IDEMP is 1 and 3, DAO rows with IDEMP 1, 2 and 3 come back as
        /// only the rows for 1 and 3.
        /// </summary>
        public List<BD_NotaCompra> getNotaCompraByIsHomologado(bool isHomologado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_NotaCompra> listaBD_NotaCompra = this.dAOCompra.getNotaCompraByIsHomologado(isHomologado);
                listaBD_NotaCompra = this.filtrarEmpresaNotaCompra(listaBD_NotaCompra, listaEmpresaValida);
                return listaBD_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Both dates are forwarded unchanged, so whether the bounds are inclusive is set by the
        /// DAO query. An inverted range, with the start after the end, is not rejected here; the
        /// company filter is then applied as usual.
        /// </summary>
        public List<BD_NotaCompra> getNotaCompraByEntregaRealValidoHomologado(DateTime dataEntregaInicio, DateTime dataEntregaFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_NotaCompra> listaBD_NotaCompra = this.dAOCompra.getNotaCompraByEntregaRealValidoHomologado(dataEntregaInicio, dataEntregaFim);
                listaBD_NotaCompra = this.filtrarEmpresaNotaCompra(listaBD_NotaCompra, listaEmpresaValida);
                return listaBD_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Single SC_NotaCompra by id with no company check, unlike the list methods that follow;
        /// the DAO result is returned as is.
        /// </summary>
        public SC_NotaCompra getNotaCompraScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraScriptByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same flow as getNotaCompraByIsHomologado but for SC_NotaCompra rows. A separate helper,
        /// filtrarEmpresaNotaCompraScript, is needed only because the element type differs; the
        /// rule is the same IDEMP match.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByIsHomologado(bool isHomologado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByIsHomologado(isHomologado);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Differs from the previous method only in the DAO member it calls; any exclusion implied
        /// by the NaoCancel name is performed by the DAO, not by the company filter here.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByIsHomologadoNaoCancel(bool isHomologado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByIsHomologadoNaoCancel(isHomologado);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Rows for one idCliente, narrowed to permitted companies. A client whose rows all belong
        /// to other companies gives an empty list rather than an exception.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByIdCliente(int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByIdCliente(idCliente);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// numeroNota is a string forwarded untouched; any normalisation such as removing spaces
        /// must be done by the caller or the DAO, since none happens here.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByNumeroNota(string numeroNota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByNumeroNota(numeroNota);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Emission-period search: bounds go to the DAO unchanged, then the result is narrowed by
        /// IDEMP. An empty listaEmpresaValida always produces an empty result.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByPeriodoEmissao(dataInicioEmissao, dataFimEmissao);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Entrega real period search for SC_NotaCompra rows, filtered by company after the DAO
        /// returns; the method adds no date validation of its own.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByPeriodoEntregaReal(DateTime dataInicioEntrega, DateTime dataFimEntrega, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByPeriodoEntregaReal(dataInicioEntrega, dataFimEntrega);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// CNPJEmitente is forwarded without removing punctuation or padding, so the caller must
        /// supply it in the same format the DAO compares against; results are then limited to
        /// permitted companies.
        /// </summary>
        public List<SC_NotaCompra> getNotaCompraScriptByCNPJEmitente(string CNPJEmitente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompra> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptByCNPJEmitente(CNPJEmitente);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScript(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns one SC_NotaCompraPesq by id without any company restriction, mirroring
        /// getNotaCompraScriptByIdNotaCompra for the Pesq element type.
        /// </summary>
        public SC_NotaCompraPesq getNotaCompraScriptPesqByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraScriptPesqByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Pesq counterpart of getNotaCompraScriptByIsHomologado. Filtering uses
        /// filtrarEmpresaNotaCompraScriptPesq, which applies the same IDEMP membership rule to
        /// SC_NotaCompraPesq rows.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIsHomologado(bool isHomologado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptPesqByIsHomologado(isHomologado);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Pesq counterpart of the NaoCancel query; the flag goes to the DAO and the company filter
        /// runs on what comes back.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIsHomologadoNaoCancel(bool isHomologado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptPesqByIsHomologadoNaoCancel(isHomologado);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Rows for one idCliente in the Pesq shape, narrowed to the permitted companies after the
        /// DAO returns.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByIdCliente(int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptPesqByIdCliente(idCliente);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Number search in the Pesq shape; numeroNota is forwarded as given and the result is
        /// narrowed by IDEMP.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByNumeroNota(string numeroNota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompra = this.dAOCompra.getNotaCompraScriptPesqByNumeroNota(numeroNota);
                listaSC_NotaCompra = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompra, listaEmpresaValida);
                return listaSC_NotaCompra;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Creation-period search, the only period query in this class on the creation date; bounds
        /// are forwarded unchanged and results filtered by company.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoCriacao(DateTime dataInicioCriacao, DateTime dataFimCriacao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByPeriodoCriacao(dataInicioCriacao, dataFimCriacao);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Emission-period search in the Pesq shape, with the same forward-then-filter sequence as
        /// the SC_NotaCompra version.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByPeriodoEmissao(dataInicioEmissao, dataFimEmissao);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Entrega real period search in the Pesq shape; no checks on the date bounds are made
        /// before the DAO call.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEntregaReal(DateTime dataInicioEntrega, DateTime dataFimEntrega, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByPeriodoEntregaReal(dataInicioEntrega, dataFimEntrega);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Period search on the Sefaz delivery date, filtered by company afterwards. Among the Pesq
        /// searches only this one and the entrega real search take delivery dates.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByPeriodoEntregaSefaz(DateTime dataInicioEntregaSefaz, DateTime dataFimEntregaSefaz, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByPeriodoEntregaSefaz(dataInicioEntregaSefaz, dataFimEntregaSefaz);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// CNPJEmitente search in the Pesq shape; the string passes through unchanged before the
        /// company filter runs.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByCNPJEmitente(string CNPJEmitente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByCNPJEmitente(CNPJEmitente);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Unlike getNotaCompraByChaveAcesso, this returns a list and applies the company filter,
        /// so a key belonging to a company outside listaEmpresaValida yields an empty list instead
        /// of a record.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByChaveAcesso(string chaveAcesso, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraPesq> listaSC_NotaCompraPesq = this.dAOCompra.getNotaCompraScriptPesqByChaveAcesso(chaveAcesso);
                listaSC_NotaCompraPesq = this.filtrarEmpresaNotaCompraScriptPesq(listaSC_NotaCompraPesq, listaEmpresaValida);
                return listaSC_NotaCompraPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// No company list is taken and no filter runs, so the result reflects exactly the ids
        /// supplied and the DAO's handling of them. A null or empty listaIdNotaCompra goes to the
        /// DAO unchecked.
        /// </summary>
        public List<SC_NotaCompraPesq> getNotaCompraScriptPesqByListaIdNotaCompra(List<int> listaIdNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraScriptPesqByListaIdNotaCompra(listaIdNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps the notes whose IDEMP equals the IDEMP of some company in listaEmpresaValida, in
        /// the DAO's order. Example: companies 1 and 3 with notes whose IDEMP is 1, 2, 3, 1 give
        /// the notes 1, 3, 1. An empty company list gives an empty result, and duplicate companies
        /// change nothing.
        /// </summary>
        private List<BD_NotaCompra> filtrarEmpresaNotaCompra(List<BD_NotaCompra> listaBD_NotaCompra, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The inner catch passes the exception through Excecao.lancarExcecao and throws
                // the result; the outer catch then receives that object and passes it through
                // Excecao.lancarExcecao a second time before throwing.
                try
                {
                    // Company ids are projected into a list once, so the predicate below compares
                    // ints instead of reading BD_Empresa objects per note. A null
                    // listaEmpresaValida makes Select throw ArgumentNullException, which reaches
                    // the catch.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // List.Contains scans linearly, so the cost is roughly notes times companies.
                    // A null note list throws NullReferenceException here; FindAll returns a new
                    // list and never alters its source.
                    listaBD_NotaCompra = listaBD_NotaCompra.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaBD_NotaCompra;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP membership rule as filtrarEmpresaNotaCompra, applied to SC_NotaCompra rows;
        /// the order of surviving rows is the DAO's order.
        /// </summary>
        private List<SC_NotaCompra> filtrarEmpresaNotaCompraScript(List<SC_NotaCompra> listaSC_NotaCompra, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // Built fresh on every call from listaEmpresaValida; nothing is cached between
                    // calls, so a changed company list takes effect at once.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // Rows whose IDEMP is absent from the projected ids are dropped; with
                    // companies 2 and 5, rows for 2, 4 and 5 leave the rows for 2 and 5.
                    listaSC_NotaCompra = listaSC_NotaCompra.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaSC_NotaCompra;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same rule again for SC_NotaCompraPesq rows; each element type needs its own helper
        /// because the lambda reads IDEMP from the concrete type.
        /// </summary>
        private List<SC_NotaCompraPesq> filtrarEmpresaNotaCompraScriptPesq(List<SC_NotaCompraPesq> listaSC_NotaCompraPesq, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // A null listaEmpresaValida fails here with ArgumentNullException from Select
                    // and is rethrown through Excecao twice by the nested catches.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // Keeps only rows whose IDEMP is among the permitted ids; an empty result is
                    // returned as an empty list, never as null.
                    listaSC_NotaCompraPesq = listaSC_NotaCompraPesq.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaSC_NotaCompraPesq;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Forwards all 24 arguments positionally to the DAO and returns its int unchanged. Several
        /// adjacent parameters share a type, such as dataemissao and dataentregasefaz, so swapping
        /// them compiles silently. No duplicate check on chaveacesso happens here;
        /// scalarNotaCompraCountByChaveAcesso exists for a caller that needs one.
        /// </summary>
        public int insertNotaCompra(int idemp, Nullable<int> idcliente, string cnpjcpf, string nomeFornecedor, string numeronota, string codstatusmov, DateTime datacriacao, Nullable<DateTime> dataemissao, Nullable<DateTime> dataentregasefaz, Nullable<DateTime> dataentregareal, decimal valorbruto, decimal valorliquido, Nullable<decimal> pesobruto, Nullable<decimal> pesoliquido, string infoadicionalfisco, string infocomplementar, string codusuariocriacao, Nullable<int> volume, Nullable<int> idmodfrete, string codigopbh, string naturezaoperacao, string chaveacesso, string nsuImportacao, bool isHomologado)
        {
            try
            {
                return this.dAOCompra.insertNotaCompra(idemp, idcliente, cnpjcpf, nomeFornecedor, numeronota, codstatusmov, datacriacao, dataemissao, dataentregasefaz, dataentregareal, valorbruto, valorliquido, pesobruto, pesoliquido, infoadicionalfisco, infocomplementar, codusuariocriacao, volume, idmodfrete, codigopbh, naturezaoperacao, chaveacesso, nsuImportacao, isHomologado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idCliente is nullable and a null is forwarded as null; what that means in storage is
        /// decided by the DAO.
        /// </summary>
        public void updateNotaCompraIdClienteByIdNotaCompra(int idNotaCompra, Nullable<int> idCliente)
        {
            try
            {
                this.dAOCompra.updateNotaCompraIdClienteByIdNotaCompra(idNotaCompra, idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets the homologation flag, the user code and dataEntregaReal in a single DAO call, so
        /// the three values are passed together; dataEntregaReal may be null.
        /// </summary>
        public void updateNotaCompraHomologacaoByIdNotaCompra(int idNotaCompra, bool isHomologado, string codUsuarioHomol, Nullable<DateTime> dataEntregaReal)
        {
            try
            {
                this.dAOCompra.updateNotaCompraHomologacaoByIdNotaCompra(idNotaCompra, isHomologado, codUsuarioHomol, dataEntregaReal);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes the given codStatusMov for one note; no check is made here that the code is one
        /// the rest of the system recognises.
        /// </summary>
        public void updateNotaCompraCodStatusMovByIdNotaCompra(int idNotaCompra, string codStatusMov)
        {
            try
            {
                this.dAOCompra.updateNotaCompraCodStatusMovByIdNotaCompra(idNotaCompra, codStatusMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the DAO's count as an int. Nothing here calls it before insertNotaCompra, so any
        /// uniqueness test on chaveAcesso is the caller's responsibility.
        /// </summary>
        public int scalarNotaCompraCountByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return this.dAOCompra.scalarNotaCompraCountByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The nullable result is passed straight through, so a null from the DAO reaches the
        /// caller as null rather than being turned into zero or an exception.
        /// </summary>
        public Nullable<int> scalarNotaCompraIdNotaByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return this.dAOCompra.scalarNotaCompraIdNotaByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Nota Compra Pagamento

        /// <summary>
        /// Reads one payment addressed by the pair of note id and sequence; both parts are needed
        /// because the sequence alone is passed with the note id in every payment method below.
        /// </summary>
        public BD_NotaCompraPagamento getNotaCompraPagamentoByIdNotaCompraIdSeq(int idNotaCompra, int idSeqPagamento)
        {
            try
            {
                return this.dAOCompra.getNotaCompraPagamentoByIdNotaCompraIdSeq(idNotaCompra, idSeqPagamento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns every payment row the DAO gives for the note, with no company filter and no
        /// sorting applied here.
        /// </summary>
        public List<BD_NotaCompraPagamento> getNotaCompraPagamentoByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraPagamentoByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload without historico: it calls the same six-argument DAO member with historico set
        /// to null, so both overloads share one DAO entry point and behave identically when
        /// historico is null.
        /// </summary>
        public void insertNotaCompraPagamento(int idNotaCompra, int idSeqPagamento, string numeroDup, DateTime dataVencimento, decimal valorPagamento)
        {
            try
            {
                this.dAOCompra.insertNotaCompraPagamento(idNotaCompra, idSeqPagamento, numeroDup, dataVencimento, valorPagamento, null);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// historico is passed as supplied; passing null here reaches the DAO exactly as the
        /// five-argument overload does.
        /// </summary>
        public void insertNotaCompraPagamento(int idNotaCompra, int idSeqPagamento, string numeroDup, DateTime dataVencimento, decimal valorPagamento, string historico)
        {
            try
            {
                this.dAOCompra.insertNotaCompraPagamento(idNotaCompra, idSeqPagamento, numeroDup, dataVencimento, valorPagamento, historico);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload that sends null as historico to the DAO update, mirroring the pair of insert
        /// overloads above.
        /// </summary>
        public void updateNotaCompraPagamentoVencimentoValorByIdNotaIdSeq(int idNotaCompra, int idSeqPagamento, DateTime dataVencimento, decimal valorDP)
        {
            try
            {
                this.dAOCompra.updateNotaCompraPagamentoVencimentoValorByIdNotaIdSeq(idNotaCompra, idSeqPagamento, dataVencimento, valorDP, null);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Full form of the update; the note id and sequence select the payment, and the new due
        /// date, value and historico are forwarded unchanged.
        /// </summary>
        public void updateNotaCompraPagamentoVencimentoValorByIdNotaIdSeq(int idNotaCompra, int idSeqPagamento, DateTime dataVencimento, decimal valorDP, string historico)
        {
            try
            {
                this.dAOCompra.updateNotaCompraPagamentoVencimentoValorByIdNotaIdSeq(idNotaCompra, idSeqPagamento, dataVencimento, valorDP, historico);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Removes the payment identified by note id and sequence; no renumbering of the remaining
        /// sequences happens in this class.
        /// </summary>
        public void deleteNotaCompraPagamento(int idNotaCompra, int idSeqPagamento)
        {
            try
            {
                this.dAOCompra.deleteNotaCompraPagamento(idNotaCompra, idSeqPagamento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the DAO's int unchanged. This class never combines it with
        /// insertNotaCompraPagamento, so choosing the next idSeqPagamento from it is left to the
        /// caller.
        /// </summary>
        public int scalarNotaCompraPagamentoMaxSeqByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.scalarNotaCompraPagamentoMaxSeqByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Nota Compra Evento

        /// <summary>
        /// Lists events for one note as returned by the DAO, without filtering or sorting.
        /// </summary>
        public List<BD_NotaCompraEvento> getNotaCompraEventoByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraEventoByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// dataEvento is nullable while dataCriacao is required; the DAO's int result is returned
        /// unchanged. No duplicate check on numProtocolo happens before the insert.
        /// </summary>
        public int insertNotaCompraEvento(int idNotaCompra, string descEvento, string numProtocolo, Nullable<DateTime> dataEvento, DateTime dataCriacao, string nsuImportacao, string observacao)
        {
            try
            {
                return this.dAOCompra.insertNotaCompraEvento(idNotaCompra, descEvento, numProtocolo, dataEvento, dataCriacao, nsuImportacao, observacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the DAO's count for a protocol number; a caller can compare it with zero before
        /// insertNotaCompraEvento, since this class does not link the two calls.
        /// </summary>
        public int scalarNotaCompraEventoCountByNumProtocolo(string numProtocolo)
        {
            try
            {
                return this.dAOCompra.scalarNotaCompraEventoCountByNumProtocolo(numProtocolo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Nota Compra Item

        /// <summary>
        /// Reads one item addressed by note id and item sequence, with no company check.
        /// </summary>
        public BD_NotaCompraItem getNotaCompraItemByIdNotaCompraIdSeq(int idNotaCompra, int idSeqItem)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemByIdNotaCompraIdSeq(idNotaCompra, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns all items of one note as the DAO supplies them.
        /// </summary>
        public List<BD_NotaCompraItem> getNotaCompraItemByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Items from a delivery period, narrowed with FiltrarEmpresaNotaCompraItem, which reads
        /// each item's own IDEMP rather than looking up its note.
        /// </summary>
        public List<BD_NotaCompraItem> getNotaCompraItemByPeridoEntregaRealHomologado(DateTime dataEntregaRealInicio, DateTime dataEntregaRealFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_NotaCompraItem> listaBD_NotaCompraItem = this.dAOCompra.getNotaCompraItemByPeridoEntregaRealHomologado(dataEntregaRealInicio, dataEntregaRealFim);
                return this.FiltrarEmpresaNotaCompraItem(listaBD_NotaCompraItem, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Single SC_NotaCompraItem by note id and sequence, returned without a company check.
        /// </summary>
        public SC_NotaCompraItem getNotaCompraItemScriptByIdNotaCompraSeqItem(int idNotaCompra, int idSeqItem)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptByIdNotaCompraSeqItem(idNotaCompra, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// All SC_NotaCompraItem rows for one note, with no company filter, because the caller
        /// already names the note.
        /// </summary>
        public List<SC_NotaCompraItem> getNotaCompraItemScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Period query whose DAO result is narrowed by filtrarEmpresaNotaCompraItemScript; the
        /// date bounds are forwarded unchanged.
        /// </summary>
        public List<SC_NotaCompraItem> getNotaCompraItemScriptByInsumosPorPeriodo(DateTime dataInicioEntrega, DateTime dataFimEntrega, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraItem> listaSC_NotaCompraItem = this.dAOCompra.getNotaCompraItemScriptByInsumosPorPeriodo(dataInicioEntrega, dataFimEntrega);
                listaSC_NotaCompraItem = this.filtrarEmpresaNotaCompraItemScript(listaSC_NotaCompraItem, listaEmpresaValida);
                return listaSC_NotaCompraItem;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idProd and idProdSimples are both nullable and forwarded as given, so the DAO decides
        /// what a null in either means; no company filter runs on this list.
        /// </summary>
        public List<SC_NotaCompraItem> getNotaCompraItemScriptByProdListaIdNotaCompra(Nullable<int> idProd, Nullable<int> idProdSimples, List<int> listaIdNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptByProdListaIdNotaCompra(idProd, idProdSimples, listaIdNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Pesq-shaped twin of the previous method with identical arguments; only the DAO member
        /// and element type differ.
        /// </summary>
        public List<SC_NotaCompraItemPesq> getNotaCompraItemScriptPesqByProdListaIdNotaCompra(Nullable<int> idProd, Nullable<int> idProdSimples, List<int> listaIdNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptPesqByProdListaIdNotaCompra(idProd, idProdSimples, listaIdNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Single SC_NotaCompraItemPesq by note id and sequence, without a company check.
        /// </summary>
        public SC_NotaCompraItemPesq getNotaCompraItemScriptPesqByIdNotaCompraSeqItem(int idNotaCompra, int idSeqItem)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptPesqByIdNotaCompraSeqItem(idNotaCompra, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Cost rows for a delivery period, narrowed afterwards by
        /// filtrarEmpresaNotaCompraItemScriptCusto.
        /// </summary>
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoEntrega(DateTime dataInicioEntrega, DateTime dataFimEntrega, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraItemCusto> listaSC_NotaCompraItemCusto = this.dAOCompra.getNotaCompraItemScriptCustoByPeriodoEntrega(dataInicioEntrega, dataFimEntrega);
                listaSC_NotaCompraItemCusto = this.filtrarEmpresaNotaCompraItemScriptCusto(listaSC_NotaCompraItemCusto, listaEmpresaValida);
                return listaSC_NotaCompraItemCusto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Adds idCategoria to the DAO query; the company restriction is still applied in memory
        /// after the rows return.
        /// </summary>
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoEntregaCategoria(DateTime dataInicioEntrega, DateTime dataFimEntrega, int idCategoria, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraItemCusto> listaSC_NotaCompraItemCusto = this.dAOCompra.getNotaCompraItemScriptCustoByPeriodoEntregaCategoria(dataInicioEntrega, dataFimEntrega, idCategoria);
                listaSC_NotaCompraItemCusto = this.filtrarEmpresaNotaCompraItemScriptCusto(listaSC_NotaCompraItemCusto, listaEmpresaValida);
                return listaSC_NotaCompraItemCusto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Narrows further by idPapelGramatura inside the DAO; the in-memory company filter is the
        /// same as in the two previous cost queries.
        /// </summary>
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoCategoriaGramatura(DateTime dataInicioEntrega, DateTime dataFimEntrega, int idCategoria, int idPapelGramatura, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_NotaCompraItemCusto> listaSC_NotaCompraItemCusto = this.dAOCompra.getNotaCompraItemScriptCustoByPeriodoCategoriaGramatura(dataInicioEntrega, dataFimEntrega, idCategoria, idPapelGramatura);
                listaSC_NotaCompraItemCusto = this.filtrarEmpresaNotaCompraItemScriptCusto(listaSC_NotaCompraItemCusto, listaEmpresaValida);
                return listaSC_NotaCompraItemCusto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Public entry that delegates to the private _ModuloCompras method, so an exception passes
        /// through Excecao.lancarExcecao in the private method and again here before reaching the
        /// caller.
        /// </summary>
        public List<SC_NotaCompraItemICMSST> getNotaCompraItemScriptICMSSTByIdProd(int idProd, int idProdInsumo)
        {
            try
            {
                return getNotaCompraItemScriptICMSSTByIdProd_ModuloCompras(idProd, idProdInsumo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Private step between the public method and the DAO; it forwards idProd and idProdInsumo
        /// unchanged and returns the DAO list as is.
        /// </summary>
        private List<SC_NotaCompraItemICMSST> getNotaCompraItemScriptICMSSTByIdProd_ModuloCompras(int idProd, int idProdInsumo)
        {
            try
            {
                return this.dAOCompra.getNotaCompraItemScriptICMSSTByIdProd_ModuloCompras(idProd, idProdInsumo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Item-level company filter: an item survives only if its own IDEMP is in
        /// listaEmpresaValida. The name starts with a capital F, unlike the other helpers, which
        /// matters when searching for call sites.
        /// </summary>
        private List<BD_NotaCompraItem> FiltrarEmpresaNotaCompraItem(List<BD_NotaCompraItem> listaBD_NotaCompraItem, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // Projects permitted company ids; a null listaEmpresaValida throws
                    // ArgumentNullException here and is rethrown through Excecao by both catch
                    // blocks.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // FindAll returns a new list in DAO order; for companies 1 and 2 and items
                    // with IDEMP 2, 3, 1, the result holds the items for 2 and 1.
                    listaBD_NotaCompraItem = listaBD_NotaCompraItem.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaBD_NotaCompraItem;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP membership rule for SC_NotaCompraItem rows, used only by the period query
        /// above.
        /// </summary>
        private List<SC_NotaCompraItem> filtrarEmpresaNotaCompraItemScript(List<SC_NotaCompraItem> listaSC_NotaCompraItem, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // Rebuilt on each call from the current company list; a duplicate IDEMP in the
                    // list does not duplicate any output row.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // Rows are kept in DAO order; an empty company list leaves an empty list.
                    listaSC_NotaCompraItem = listaSC_NotaCompraItem.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaSC_NotaCompraItem;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same rule for SC_NotaCompraItemCusto rows, shared by all three cost queries.
        /// </summary>
        private List<SC_NotaCompraItemCusto> filtrarEmpresaNotaCompraItemScriptCusto(List<SC_NotaCompraItemCusto> listaSC_NotaCompraItemCusto, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // A null company list fails in Select and the exception is passed through
                    // Excecao twice by the nested catches.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // Linear Contains per row, so the work is rows times companies; the source
                    // list is left untouched.
                    listaSC_NotaCompraItemCusto = listaSC_NotaCompraItemCusto.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaSC_NotaCompraItemCusto;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overload with 41 arguments that calls the matching 41-argument DAO member. The caller
        /// supplies idseqitem and every converted value and tax value; nothing is computed or
        /// cross-checked here, such as quantidadeConvertida against multiploConversao.
        /// </summary>
        public void insertNotaCompraItem(int idemp, int idnotacompra, int idseqitem, Nullable<int> idprod, Nullable<int> idNatFin, string codprodsefaz, string nomeprodutosefaz, string CFOP, string NCM, decimal precoUnitarioSefaz, decimal precoUnitarioConvertido, decimal quantidadeSefaz, decimal quantidadeConvertida, string unidadecomercial, decimal multiploConversao, decimal valorfrete, decimal valorseguro, decimal valordesconto, decimal valoroutros, Nullable<int> cstpis, decimal basepis, decimal aliqpis, decimal valorpis, Nullable<int> cstcofins, decimal basecofins, decimal aliqcofins, decimal valorcofins, Nullable<int> cstipi, decimal baseipi, decimal aliqipi, decimal valoripi, Nullable<int> csticms, decimal baseicms, decimal aliqicms, decimal valoricms, decimal baseiss, decimal aliqiss, decimal valoriss, decimal baseISSRF, decimal aliqISSRF, decimal valorISSRF)
        {
            try
            {
                this.dAOCompra.insertNotaCompraItem(idemp, idnotacompra, idseqitem, idprod, idNatFin, codprodsefaz, nomeprodutosefaz, CFOP, NCM, precoUnitarioSefaz, precoUnitarioConvertido, quantidadeSefaz, quantidadeConvertida, unidadecomercial, multiploConversao, valorfrete, valorseguro, valordesconto, valoroutros, cstpis, basepis, aliqpis, valorpis, cstcofins, basecofins, aliqcofins, valorcofins, cstipi, baseipi, aliqipi, valoripi, csticms, baseicms, aliqicms, valoricms, baseiss, aliqiss, valoriss, baseISSRF, aliqISSRF, valorISSRF);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload with the same 41 arguments plus nine ICMSST, FCP and FCPST values, 50 in all,
        /// sent to the 50-argument DAO member. Because the tails differ only in decimals, adding an
        /// argument to a call can silently select the other overload.
        /// </summary>
        public void insertNotaCompraItem(int idemp, int idnotacompra, int idseqitem, Nullable<int> idprod, Nullable<int> idNatFin, string codprodsefaz, string nomeprodutosefaz, string CFOP, string NCM, decimal precoUnitarioSefaz, decimal precoUnitarioConvertido, decimal quantidadeSefaz, decimal quantidadeConvertida, string unidadecomercial, decimal multiploConversao, decimal valorfrete, decimal valorseguro, decimal valordesconto, decimal valoroutros, Nullable<int> cstpis, decimal basepis, decimal aliqpis, decimal valorpis, Nullable<int> cstcofins, decimal basecofins, decimal aliqcofins, decimal valorcofins, Nullable<int> cstipi, decimal baseipi, decimal aliqipi, decimal valoripi, Nullable<int> csticms, decimal baseicms, decimal aliqicms, decimal valoricms, decimal baseiss, decimal aliqiss, decimal valoriss, decimal baseISSRF, decimal aliqISSRF, decimal valorISSRF, decimal baseICMSST, decimal aliqICMSST, decimal valorICMSST, decimal baseFCP, decimal aliqFCP, decimal valorFCP, decimal baseFCPST, decimal aliqFCPST, decimal valorFCPST)
        {
            try
            {
                this.dAOCompra.insertNotaCompraItem(idemp, idnotacompra, idseqitem, idprod, idNatFin, codprodsefaz, nomeprodutosefaz, CFOP, NCM, precoUnitarioSefaz, precoUnitarioConvertido, quantidadeSefaz, quantidadeConvertida, unidadecomercial, multiploConversao, valorfrete, valorseguro, valordesconto, valoroutros, cstpis, basepis, aliqpis, valorpis, cstcofins, basecofins, aliqcofins, valorcofins, cstipi, baseipi, aliqipi, valoripi, csticms, baseicms, aliqicms, valoricms, baseiss, aliqiss, valoriss, baseISSRF, aliqISSRF, valorISSRF, baseICMSST, aliqICMSST, valorICMSST, baseFCP, aliqFCP, valorFCP, baseFCPST, aliqFCPST, valorFCPST);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idNatFin is a required int here while idProd and idProdSimples are nullable, so a caller
        /// cannot clear the nature through this method; all values go to the DAO as given.
        /// </summary>
        public void updateNotaCompraItemConversaoByNotaSeqItem(int idNotaCompra, int idSeqItem, int idNatFin, Nullable<int> idProd, Nullable<int> idProdSimples, decimal multiploConversao, decimal quantidadeConvertida, decimal precoUnitarioConvertida)
        {
            try
            {
                this.dAOCompra.updateNotaCompraItemConversaoByNotaSeqItem(idNotaCompra, idSeqItem, idNatFin, idProd, idProdSimples, multiploConversao, quantidadeConvertida, precoUnitarioConvertida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes one decimal for the item addressed by note id and sequence; no summing with other
        /// items is done here.
        /// </summary>
        public void updateNotaCompraItemValorCRTCByNotaSeqItem(int idNotaCompra, int idSeqItem, decimal valorCTRC)
        {
            try
            {
                this.dAOCompra.updateNotaCompraItemValorCRTCByNotaSeqItem(idNotaCompra, idSeqItem, valorCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets only idNatFin for one item, leaving the conversion fields written by
        /// updateNotaCompraItemConversaoByNotaSeqItem untouched at this layer.
        /// </summary>
        public void updateNotaCompraItemIdNatFinByNotaSeqItem(int idNotaCompra, int idSeqItem, int idNatFin)
        {
            try
            {
                this.dAOCompra.updateNotaCompraItemIdNatFinByNotaSeqItem(idNotaCompra, idSeqItem, idNatFin);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the DAO's count for the note; comparing it with zero tells a caller whether any
        /// item still lacks the value, though nothing here enforces that before homologation.
        /// </summary>
        public int scalarNotaCompraItemCountSemNatFin(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.scalarNotaCompraItemCountSemNatFin(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Nota Compra Relac Produto

        /// <summary>
        /// Looks up by the Sefaz product name string exactly as passed; any case or spacing
        /// differences are left for the DAO to handle.
        /// </summary>
        public BD_NotaCompraRelacProduto getNotaCompraRelacProdutoByNomeProdutoSefaz(string nomeProdutoSefaz)
        {
            try
            {
                return this.dAOCompra.getNotaCompraRelacProdutoByNomeProdutoSefaz(nomeProdutoSefaz);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Creates a link keyed by nomeProdutoSefaz; idProd and idProdSimples are both nullable and
        /// forwarded as given. No existence check is made first, so callers wanting an upsert
        /// should read with getNotaCompraRelacProdutoByNomeProdutoSefaz beforehand.
        /// </summary>
        public void insertNotaCompraRelacProduto(string nomeProdutoSefaz, Nullable<int> idProd, Nullable<int> idProdSimples, int idNatFin, decimal multiplo)
        {
            try
            {
                this.dAOCompra.insertNotaCompraRelacProduto(nomeProdutoSefaz, idProd, idProdSimples, idNatFin, multiplo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Replaces product ids, idNatFin and multiplo for the link with this name in one DAO call.
        /// </summary>
        public void updateNotaCompraRelacProdutoDetalhesByNomeProdutoSefaz(string nomeProdutoSefaz, Nullable<int> idProdNovo, Nullable<int> idProdSimplesNovo, int idNatFin, decimal multiplo)
        {
            try
            {
                this.dAOCompra.updateNotaCompraRelacProdutoDetalhesByNomeProdutoSefaz(nomeProdutoSefaz, idProdNovo, idProdSimplesNovo, idNatFin, multiplo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Changes only idNatFin for the named link, leaving the product ids and multiplo as they
        /// are at this layer.
        /// </summary>
        public void updateNotaCompraRelacProdutoIdNatFinByNomeProdutoSefaz(string nomeProdutoSefaz, int idNatFin)
        {
            try
            {
                this.dAOCompra.updateNotaCompraRelacProdutoIdNatFinByNomeProdutoSefaz(nomeProdutoSefaz, idNatFin);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CTRC

        /// <summary>
        /// Single BD_CTRC by id, returned without a company check.
        /// </summary>
        public BD_CTRC getCTRCByIdCTRC(int idCTRC)
        {
            try
            {
                return this.dAOCompra.getCTRCByIdCTRC(idCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Emission-period query followed by filtrarEmpresaCTRC, which keeps records whose IDEMP is
        /// in listaEmpresaValida.
        /// </summary>
        public List<BD_CTRC> getCTRCByEmissaoValidoHomologado(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_CTRC> listaBD_CTRC = this.dAOCompra.getCTRCByEmissaoValidoHomologado(dataEmissaoInicio, dataEmissaoFim);
                return this.filtrarEmpresaCTRC(listaBD_CTRC, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the detailed SC_Ctrc for one id without company filtering; compare
        /// getCtrcScriptByIdCtrc, which returns a filtered list.
        /// </summary>
        public SC_Ctrc getCtrcScriptByIdCtrcDetalhes(int idCtrc)
        {
            try
            {
                return this.dAOCompra.getCtrcScriptByIdCtrcDetalhes(idCtrc);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Detailed list by access key, with no company filter, unlike getCTRCScriptByChaveAcesso
        /// below.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByChaveAcessoDetalhes(string chaveAcesso)
        {
            try
            {
                return this.dAOCompra.getCTRCScriptByChaveAcessoDetalhes(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Search by number followed by filtrarEmpresaCTRCScript; the number alone may match
        /// records of several companies, which is why the filter runs.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByNumero(int numero, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCtrcScriptByNumero(numero);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idTra is nullable and forwarded as given; how the DAO treats a null is not decided here.
        /// Results are narrowed by company.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByIdTra(Nullable<int> idTra, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCtrcScriptByIdTra(idTra);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns a list even though it takes a single id, so a record outside the permitted
        /// companies comes back as an empty list rather than null.
        /// </summary>
        public List<SC_Ctrc> getCtrcScriptByIdCtrc(int idCtrc, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCtrcScriptByIdCtrc(idCtrc);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Access-key search narrowed by company; contrast getCTRCScriptByChaveAcessoDetalhes,
        /// which skips the filter.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByChaveAcesso(string chaveAcesso, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCTRCScriptByChaveAcesso(chaveAcesso);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// No DAO arguments at all, so every record the DAO returns is loaded before the company
        /// filter trims it.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByNaoHomologado(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCTRCScriptByNaoHomologado();
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Loads all records from the DAO and then filters by company in memory; cost grows with
        /// the DAO result size.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCTRCScriptByTodos();
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Note the parameter order, with the company list first and idTra second, unlike the other
        /// CTRC searches; idTra goes to the DAO and the list to the filter.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByHomologadoSemDP(List<BD_Empresa> listaEmpresaValida, int idTra)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCTRCScriptByHomologadoSemDP(idTra);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Emission-period search returning SC_Ctrc rows, filtered by company after the DAO call;
        /// the bounds are not validated here.
        /// </summary>
        public List<SC_Ctrc> getCTRCScriptByDataEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Ctrc> listaSC_Ctrc = this.dAOCompra.getCTRCScriptByDataEmissao(dataEmissaoInicio, dataEmissaoFim);
                return this.filtrarEmpresaCTRCScript(listaSC_Ctrc, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overload with 26 arguments, ending in idEmp, valorICMS and nsuImportacao; they are
        /// forwarded in order and the DAO's int is returned unchanged.
        /// </summary>
        public int inserirCTRC(Nullable<int> idCliente, Nullable<int> idTra, string cnpjEmitente, string cnpjRemetente, string cnpjDestinatario, Nullable<int> numero, Nullable<int> serie, string chaveAcesso, Nullable<decimal> peso, Nullable<decimal> valorCarga, Nullable<decimal> valorFrete, Nullable<DateTime> dataEmissao, Nullable<decimal> aliqICMS, string codCfop, Nullable<bool> isHomologado, Nullable<bool> isDPGerada, int idTipoTomador, string infoAdicionalTransporte, string infoAdicionalServico, Nullable<DateTime> dataProgramadaInicio, Nullable<DateTime> dataProgramadaFim, Nullable<int> idDataProgramada, List<string> listaNotaChave, int idEmp, decimal valorICMS, string nsuImportacao)
        {
            try
            {
                return this.dAOCompra.inserirCTRC(idCliente, idTra, cnpjEmitente, cnpjRemetente, cnpjDestinatario, numero, serie, chaveAcesso, peso, valorCarga, valorFrete, dataEmissao, aliqICMS, codCfop, isHomologado, isDPGerada, idTipoTomador, infoAdicionalTransporte, infoAdicionalServico, dataProgramadaInicio, dataProgramadaFim, idDataProgramada, listaNotaChave, idEmp, valorICMS, nsuImportacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload with 23 arguments, lacking idEmp, valorICMS and nsuImportacao, that reaches a
        /// different DAO overload; the missing values are not defaulted in this class.
        /// </summary>
        public int inserirCTRC(Nullable<int> idCliente, Nullable<int> idTra, string cnpjEmitente, string cnpjRemetente, string cnpjDestinatario, Nullable<int> numero, Nullable<int> serie, string chaveAcesso, Nullable<decimal> peso, Nullable<decimal> valorCarga, Nullable<decimal> valorFrete, Nullable<DateTime> dataEmissao, Nullable<decimal> aliqICMS, string codCfop, Nullable<bool> isHomologado, Nullable<bool> isDPGerada, int idTipoTomador, string infoAdicionalTransporte, string infoAdicionalServico, Nullable<DateTime> dataProgramadaInicio, Nullable<DateTime> dataProgramadaFim, Nullable<int> idDataProgramada, List<string> listaNotaChave)
        {
            try
            {
                return this.dAOCompra.inserirCTRC(idCliente, idTra, cnpjEmitente, cnpjRemetente, cnpjDestinatario, numero, serie, chaveAcesso, peso, valorCarga, valorFrete, dataEmissao, aliqICMS, codCfop, isHomologado, isDPGerada, idTipoTomador, infoAdicionalTransporte, infoAdicionalServico, dataProgramadaInicio, dataProgramadaFim, idDataProgramada, listaNotaChave);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload with 28 arguments that takes names beside each CNPJ and no idCliente. It is
        /// told apart from the 26-argument form by argument count, so dropping or adding one
        /// argument can switch overloads.
        /// </summary>
        public int inserirCTRC(Nullable<int> idTra, string cnpjEmitente, string nomeEmitente, string cnpjRemetente, string nomeRemetente, string cnpjDestinatario, string nomeDestinatario, Nullable<int> numero, Nullable<int> serie, string chaveAcesso, Nullable<decimal> peso, Nullable<decimal> valorCarga, Nullable<decimal> valorFrete, Nullable<DateTime> dataEmissao, Nullable<decimal> aliqICMS, string codCfop, Nullable<bool> isHomologado, Nullable<bool> isDPGerada, int idTipoTomador, string infoAdicionalTransporte, string infoAdicionalServico, Nullable<DateTime> dataProgramadaInicio, Nullable<DateTime> dataProgramadaFim, Nullable<int> idDataProgramada, List<string> listaNotaChave, int idEmp, decimal valorICMS, string nsuImportacao)
        {
            try
            {
                return this.dAOCompra.inserirCTRC(idTra, cnpjEmitente, nomeEmitente, cnpjRemetente, nomeRemetente, cnpjDestinatario, nomeDestinatario, numero, serie, chaveAcesso, peso, valorCarga, valorFrete, dataEmissao, aliqICMS, codCfop, isHomologado, isDPGerada, idTipoTomador, infoAdicionalTransporte, infoAdicionalServico, dataProgramadaInicio, dataProgramadaFim, idDataProgramada, listaNotaChave, idEmp, valorICMS, nsuImportacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sets idTra and the three flags in one DAO call; idTra is nullable here but a required
        /// int in updateCtrcIdTraByIdCtrc.
        /// </summary>
        public void updateCtrcHomologarByIdCtrc(int idCtrc, Nullable<int> idTra, bool isEntrada, bool isPorNossaConta, bool isHomologado)
        {
            try
            {
                this.dAOCompra.updateCtrcHomologarByIdCtrc(idCtrc, idTra, isEntrada, isPorNossaConta, isHomologado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes the given status id; no transition rule between statuses is checked in this
        /// class.
        /// </summary>
        public void updateCtrcIdStatusCtrcByIdCtrc(int idCtrc, int idStatusCtrc)
        {
            try
            {
                this.dAOCompra.updateCtrcIdStatusCtrcByIdCtrc(idCtrc, idStatusCtrc);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets only the isDPGerada flag; the relation rows managed by insertCTRCDuplicataRelac are
        /// not touched by this call.
        /// </summary>
        public void updateCtrcIsDPGeradaByIdCtrc(int idCtrc, bool isDPGerada)
        {
            try
            {
                this.dAOCompra.updateCtrcIsDPGeradaByIdCtrc(idCtrc, isDPGerada);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Requires a non-null idTra, so clearing it must go through updateCtrcHomologarByIdCtrc,
        /// which accepts null.
        /// </summary>
        public void updateCtrcIdTraByIdCtrc(int idCtrc, int idTra)
        {
            try
            {
                this.dAOCompra.updateCtrcIdTraByIdCtrc(idCtrc, idTra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Single-flag update; the combined method above sets this flag together with others in one
        /// DAO call.
        /// </summary>
        public void updateCtrcIsEntradaByIdCtrc(int idCtrc, bool isEntrada)
        {
            try
            {
                this.dAOCompra.updateCtrcIsEntradaByIdCtrc(idCtrc, isEntrada);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Single-flag update, forwarded unchanged with no dependency on the other flags.
        /// </summary>
        public void updateCtrcIsPorNossaContaByIdCtrc(int idCtrc, bool isPorNossaConta)
        {
            try
            {
                this.dAOCompra.updateCtrcIsPorNossaContaByIdCtrc(idCtrc, isPorNossaConta);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets only isHomologado, leaving idTra and the other flags as they are at this layer.
        /// </summary>
        public void updateCtrcIsHomologadoByIdCtrc(int idCtrc, bool isHomologado)
        {
            try
            {
                this.dAOCompra.updateCtrcIsHomologadoByIdCtrc(idCtrc, isHomologado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps BD_CTRC records whose IDEMP appears in listaEmpresaValida, preserving DAO order;
        /// an empty company list yields an empty result.
        /// </summary>
        private List<BD_CTRC> filtrarEmpresaCTRC(List<BD_CTRC> listaBD_CTRC, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // A null company list throws from Select and is rethrown through Excecao by
                    // both catch blocks.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // For companies 4 and 7 and records with IDEMP 7, 5, 4, the result holds the
                    // records for 7 and 4; the source list is not modified.
                    listaBD_CTRC = listaBD_CTRC.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaBD_CTRC;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same rule for SC_Ctrc rows, shared by every filtered SC_Ctrc search above.
        /// </summary>
        private List<SC_Ctrc> filtrarEmpresaCTRCScript(List<SC_Ctrc> listaSC_Ctrc, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                try
                {
                    // Permitted ids are projected on every call; duplicates in the company list
                    // have no effect on the output.
                    List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                    // A null SC_Ctrc list from the DAO throws NullReferenceException here, which
                    // the catches pass through Excecao.
                    listaSC_Ctrc = listaSC_Ctrc.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                    return listaSC_Ctrc;
                }
                catch (Exception ex)
                {
                    throw Excecao.lancarExcecao(ex);
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CTRC Nota Relac

        /// <summary>
        /// Relation rows for one CTRC id, returned unchanged and unfiltered.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByIdCTRC(int idCTRC)
        {
            try
            {
                return this.dAOCompra.getCTRCNotaRelacByIdCTRC(idCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Reverse lookup by note id; the same relation may appear for several CTRC records, and
        /// all are returned as the DAO gives them.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getCTRCNotaRelacByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns a single relation by access key; if several could match, which one is returned
        /// is the DAO's choice.
        /// </summary>
        public BD_CTRCNotaRelac getCTRCNotaRelacByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return this.dAOCompra.getCTRCNotaRelacByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// No arguments and no company filter, so the whole DAO result reaches the caller.
        /// </summary>
        public List<BD_CTRCNotaRelac> getCTRCNotaRelacByNaoHomologado()
        {
            try
            {
                return this.dAOCompra.getCTRCNotaRelacByNaoHomologado();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns SC_CTRCNotaRelac rows for one CTRC id, despite the name resembling the SC_Ctrc
        /// searches above.
        /// </summary>
        public List<SC_CTRCNotaRelac> getCTRCScriptByIdCTRC(int idCTRC)
        {
            try
            {
                return this.dAOCompra.getCTRCScriptByIdCTRC(idCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// SC_CTRCNotaRelac rows linked to one note id, unfiltered.
        /// </summary>
        public List<SC_CTRCNotaRelac> getCTRCScriptByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getCTRCScriptByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sets idNota on an existing relation row addressed by its own id.
        /// </summary>
        public void updateCTRCNotaRelacIdNotaByIdCTRCNotaRelac(int idCTRCNotaRelac, int idNota)
        {
            try
            {
                this.dAOCompra.updateCTRCNotaRelacIdNotaByIdCTRCNotaRelac(idCTRCNotaRelac, idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets idNotaCompra on the relation row; separate from
        /// updateCTRCNotaRelacIdNotaByIdCTRCNotaRelac, so setting both takes two calls with no
        /// transaction around them here.
        /// </summary>
        public void updateCTRCNotaRelacIdNotaCompraByIdCTRCNotaRelac(int idCTRCNotaRelac, int idNotaCompra)
        {
            try
            {
                this.dAOCompra.updateCTRCNotaRelacIdNotaCompraByIdCTRCNotaRelac(idCTRCNotaRelac, idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CTRC SC_Ctrc Tipo

        /// <summary>
        /// Returns the DAO list of tomador types as is; any extra entry implied by the ComTodos
        /// name comes from the DAO.
        /// </summary>
        public List<BD_CtrcTomadorTipo> getCtrcTomadorTipoComTodos()
        {
            try
            {
                return this.dAOCompra.getCtrcTomadorTipoComTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region SC_Ctrc Status

        /// <summary>
        /// Single status lookup by id, forwarded unchanged.
        /// </summary>
        public BD_CtrcStatus getCtrcStatusByIdStatusCTRC(int idStatusCTRC)
        {
            try
            {
                return this.dAOCompra.getCtrcStatusByIdStatusCTRC(idStatusCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The public name and the DAO member name differ, getCtrcStatusComTodos here and
        /// getCtrcStatusByComTodos in the DAO, which matters when tracing callers.
        /// </summary>
        public List<BD_CtrcStatus> getCtrcStatusComTodos()
        {
            try
            {
                return this.dAOCompra.getCtrcStatusByComTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CTRC Dup Relac

        /// <summary>
        /// Relation rows for one CTRC id, unfiltered.
        /// </summary>
        public List<BD_CTRCDuplicataRelac> getCTRCDuplicataRelacByIdCTRC(int idCTRC)
        {
            try
            {
                return this.dAOCompra.getCTRCDuplicataRelacByIdCTRC(idCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Reverse lookup by idDup, returning every relation the DAO finds.
        /// </summary>
        public List<BD_CTRCDuplicataRelac> getCTRCDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                return this.dAOCompra.getCTRCDuplicataRelacByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inserts the pair as given; no duplicate check runs here, and the CTRC's isDPGerada flag
        /// is not updated by this call.
        /// </summary>
        public void insertCTRCDuplicataRelac(int idCtrc, int idDup)
        {
            try
            {
                this.dAOCompra.insertCTRCDuplicataRelac(idCtrc, idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Removes the pair addressed by both ids; isDPGerada is left unchanged at this layer.
        /// </summary>
        public void deleteCTRCDuplicataRelac(int idCtrc, int idDup)
        {
            try
            {
                this.dAOCompra.deleteCTRCDuplicataRelac(idCtrc, idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Produto Simples

        /// <summary>
        /// Single ProdutoSimples by id, returned unchanged.
        /// </summary>
        public BD_ProdutoSimples getProdutoSimplesByIdProdSimples(int idProdSimples)
        {
            try
            {
                return this.dAOCompra.getProdutoSimplesByIdProdSimples(idProdSimples);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// All ProdutoSimples rows from the DAO, with no filtering or sorting here.
        /// </summary>
        public List<BD_ProdutoSimples> getProdutoSimplesByTodos()
        {
            try
            {
                return this.dAOCompra.getProdutoSimplesByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the DAO's int unchanged; name and unit code are forwarded without validation.
        /// </summary>
        public int insertProdutoSimples(string nomeProdutoSimples, string codUnd)
        {
            try
            {
                return this.dAOCompra.insertProdutoSimples(nomeProdutoSimples, codUnd);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Updates name and unit together for one id; passing the current value for one field keeps
        /// it unchanged.
        /// </summary>
        public void updateProdutoSimplesNomeUndByIdProdSimples(int idProdSimples, string nomeProdutoSimples, string codUnd)
        {
            try
            {
                this.dAOCompra.updateProdutoSimplesNomeUndByIdProdSimples(idProdSimples, nomeProdutoSimples, codUnd);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Inventario

        //Apuração
        public List<SC_Inventario> getInventarioScriptByImplantarSaldo(DateTime dataFinal, int idEmp)
        {
            // Both arguments go straight to the DAO; only one company is handled per call, and the
            // rows are returned without further filtering.
            try
            {
                return this.dAOCompra.getInventarioScriptByImplantarSaldo(dataFinal, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Takes the same arguments as the previous method but reaches a different DAO query, so
        /// the two are not interchangeable.
        /// </summary>
        public List<SC_Inventario> getInventarioScriptByApuracao(DateTime dataFinal, int idEmp)
        {
            try
            {
                return this.dAOCompra.getInventarioScriptByApuracao(dataFinal, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //Consulta
        public List<SC_Inventario> getInventarioScriptByConsultaPeriodo(DateTime dataInicio, DateTime dataFinal, int idEmp)
        {
            // Period query for one company; both bounds are forwarded unchanged and not validated
            // here.
            try
            {
                return this.dAOCompra.getInventarioScriptByConsultaPeriodo(dataInicio, dataFinal, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Links the inventory row for a product and company to an apuration id; all three ints are
        /// required.
        /// </summary>
        public void updateInventarioIdApuracao(int idProd, int idEmp, int idApuracao)
        {
            try
            {
                this.dAOCompra.updateInventarioIdApuracao(idProd, idEmp, idApuracao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike most methods, the catch uses Excecao.lancarExcecaoInnerException, so callers may
        /// receive a different exception object than from the neighbouring methods.
        /// </summary>
        public void updateInventarioSaldoInicial(int idProd, decimal saldoInicial, decimal precoMedio, int idEmp)
        {
            try
            {
                this.dAOCompra.updateInventarioSaldoInicial(idProd, saldoInicial, precoMedio, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Only idEmp is passed; which rows are inserted is decided by the DAO.
        /// </summary>
        public void insertInventarioByApurados(int idEmp)
        {
            try
            {
                this.dAOCompra.insertInventarioByApurados(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the DAO's int; idApuracao is nullable and a null is forwarded as null. The
        /// values are not checked against each other here; saldoInicial, entrada and saida are
        /// passed as given.
        /// </summary>
        public int insertInventario(int idEmp, int idProd, decimal saldoInicial, decimal entrada, decimal saida, decimal precoMedio, Nullable<int> idApuracao)
        {
            try
            {
                return this.dAOCompra.insertInventario(idEmp, idProd, saldoInicial, entrada, saida, precoMedio, idApuracao);
            }
            catch (Exception ex)
            {
                // Uses lancarExcecaoInnerException, like updateInventarioSaldoInicial, so error
                // handling differs from the other insert methods.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Nullable result passed straight through, so a caller can tell a null from an id without
        /// a separate count query.
        /// </summary>
        public Nullable<int> scalarInventarioIdEstoqueByExisteSaldoInicial(int idProd, int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarInventarioIdEstoqueByExisteSaldoInicial(idProd, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Inventario Apuração

        /// <summary>
        /// Returns the DAO list for one company, unchanged.
        /// </summary>
        public List<BD_PeriodoApuracao> getPeriodoApuracaoByFinalizados(int idEmp)
        {
            try
            {
                return this.dAOCompra.getPeriodoApuracaoByFinalizados(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes no idEmp or idProd, so which rows change depends only on the two confirmado values
        /// and the DAO query.
        /// </summary>
        public void updateInventarioApuracaoConfirmadoByConfirmado(int confirmadoAntigo, int confirmadoNovo)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoConfirmadoByConfirmado(confirmadoAntigo, confirmadoNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets confirmado and dataApuracao for one apuration id in a single call.
        /// </summary>
        public void updateInventarioApuracaoConfirmadoByIdApuracao(int idApuracao, int confirmado, DateTime dataApuracao)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoConfirmadoByIdApuracao(idApuracao, confirmado, dataApuracao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Addresses rows by product and company and writes quantFinal and confirmado together.
        /// </summary>
        public void updateInventarioApuracaoCheck(int idProd, decimal quantFinal, int confirmado, int idEmp)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoCheck(idProd, quantFinal, confirmado, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Copies initial quantity and average price for one product and company; no check against
        /// existing values happens here.
        /// </summary>
        public void updateInventarioApuracaoQuantInicialPrecoMedioInicialByInventario(int idProd, decimal saldoInicial, decimal precoMedioInicial, int idEmp)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoQuantInicialPrecoMedioInicialByInventario(idProd, saldoInicial, precoMedioInicial, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Addresses by idProd alone, with no idEmp, unlike most inventory methods; the
        /// ByIdApuracao variant below targets one apuration row instead.
        /// </summary>
        public void updateInventarioApuracaoSaldoFinal(int idProd, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, string usuario)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoSaldoFinal(idProd, quantInicial, quantFinal, precoMedioInicial, precoMedioFinal, usuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same values as the previous method, but the row is chosen by idApuracao, so product and
        /// company are not needed.
        /// </summary>
        public void updateInventarioApuracaoSaldoFinalByIdApuracao(int idApuracao, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, string usuario)
        {
            try
            {
                this.dAOCompra.updateInventarioApuracaoSaldoFinalByIdApuracao(idApuracao, quantInicial, quantFinal, precoMedioInicial, precoMedioFinal, usuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the DAO's int; all nine values are forwarded positionally, so quantInicial and
        /// quantFinal, both decimals, must not be swapped.
        /// </summary>
        public int insertInventarioApuracao(int idProd, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, DateTime dataApuracao, int confirmado, string usuario, int idEmp)
        {
            try
            {
                return this.dAOCompra.insertInventarioApuracao(idProd, quantInicial, quantFinal, precoMedioInicial, precoMedioFinal, dataApuracao, confirmado, usuario, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the DAO count for the product, quantity and company; comparing it with zero is
        /// left to the caller.
        /// </summary>
        public int scalarInventarioApuracaoCountByExisteSaldoFinal(int idProd, decimal quantInicial, int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarInventarioApuracaoCountByExisteSaldoFinal(idProd, quantInicial, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload that also takes saldoInicial and precoMedioInicial; C# picks it by argument
        /// count, four here against two below.
        /// </summary>
        public int scalarInventarioApuracaoCountByExisteSaldoInicial(int idProd, decimal saldoInicial, decimal precoMedioInicial, int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarInventarioApuracaoCountByExisteSaldoInicial(idProd, saldoInicial, precoMedioInicial, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Two-argument overload that counts by product and company only.
        /// </summary>
        public int scalarInventarioApuracaoCountByExisteSaldoInicial(int idProd, int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarInventarioApuracaoCountByExisteSaldoInicial(idProd, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Periodo Apuração

        /// <summary>
        /// All periods for one company, as the DAO returns them.
        /// </summary>
        public List<BD_PeriodoApuracao> getPeriodoApuracaoByIdEmp(int idEmp)
        {
            try
            {
                return this.dAOCompra.getPeriodoApuracaoByIdEmp(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A null result is passed through unchanged, so callers must handle it before using the
        /// value as a date.
        /// </summary>
        public Nullable<DateTime> scalarPeriodoApuracaoMaxFim(int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarPeriodoApuracaoMaxFim(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Count for one company; nothing here prevents calling
        /// updatePeriodoApuracaoIniciarApuracao when it is non-zero, so that check falls to the
        /// caller.
        /// </summary>
        public int scalarPeriodoApuracaoCountByIniciada(int idEmp)
        {
            try
            {
                return this.dAOCompra.scalarPeriodoApuracaoCountByIniciada(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Acts on one company only; this class does not check for an iniciada period first.
        /// </summary>
        public void updatePeriodoApuracaoCancelarApuracao(int idEmp)
        {
            try
            {
                this.dAOCompra.updatePeriodoApuracaoCancelarApuracao(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// No ordering against finalizar or cancelar is enforced here; each call goes straight to
        /// the DAO.
        /// </summary>
        public void updatePeriodoApuracaoIniciarApuracao(DateTime dataFimApuracao, int idEmp)
        {
            try
            {
                this.dAOCompra.updatePeriodoApuracaoIniciarApuracao(dataFimApuracao, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Records the active user code along with the end date; no check that a period was started
        /// is made here.
        /// </summary>
        public void updatePeriodoApuracaoFinalizarApuracao(DateTime dataFimApuracao, string codUsuarioAtivo, int idEmp)
        {
            try
            {
                this.dAOCompra.updatePeriodoApuracaoFinalizarApuracao(dataFimApuracao, codUsuarioAtivo, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Both dates are nullable and forwarded as given; no overlap check with existing periods
        /// runs in this class.
        /// </summary>
        public void insertPeriodoApuracao(int idEmp, Nullable<DateTime> dataInicio, Nullable<DateTime> dataFim, string codUsuario)
        {
            try
            {
                this.dAOCompra.insertPeriodoApuracao(idEmp, dataInicio, dataFim, codUsuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Nota Compra Relac Nota

        /// <summary>
        /// Links for one purchase note, unfiltered.
        /// </summary>
        public List<BD_NotaCompraRelacNota> getNotaCompraRelacNotaByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return this.dAOCompra.getNotaCompraRelacNotaByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Reverse lookup by idNota, returning every link the DAO finds.
        /// </summary>
        public List<BD_NotaCompraRelacNota> getNotaCompraRelacNotaByIdNota(int idNota)
        {
            try
            {
                return this.dAOCompra.getNotaCompraRelacNotaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Creates a note-level link only; item-level links need separate
        /// insertNotaCompraItemRelacNotaItem calls, and nothing here wraps them in one transaction.
        /// </summary>
        public void insertNotaCompraRelacNota(int idNotaCompra, int idNota)
        {
            try
            {
                this.dAOCompra.insertNotaCompraRelacNota(idNotaCompra, idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Links one purchase item to one item of another note by their sequences; no check is made
        /// here that the note-level link exists.
        /// </summary>
        public void insertNotaCompraItemRelacNotaItem(int idNotaCompra, int idSeqItemCompra, int idNota, int idSeqItemNota)
        {
            try
            {
                this.dAOCompra.insertNotaCompraItemRelacNotaItem(idNotaCompra, idSeqItemCompra, idNota, idSeqItemNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
