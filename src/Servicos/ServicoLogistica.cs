/*
 * Exposes logistics operations for emitted CTRC records, their related notes and duplicatas,
 * number recycling and tax lookups, by delegating to a DAOLogistica created with the service. Most
 * methods forward their arguments and return the DAO result unchanged. Several list queries that
 * take a list of valid companies run the DAO query first and then pass the rows through
 * filtrarEmpresaCTRCEmitidoScript, which keeps only rows whose emitting company is in that list.
 * Lookups by a single id or a list of ids, and the BD_ query by period and company, skip that
 * filter. Every method wraps exceptions with Excecao.lancarExcecao before rethrowing.
 */
using CamadaDados.DAO;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.Servicos
{
    public class ServicoLogistica
    {
        /// <summary>
        /// Created in the constructor and shared by every method of this instance; never
        /// reassigned.
        /// </summary>
        DAOLogistica dAOLogistica;

        public ServicoLogistica()
        {
            this.dAOLogistica = new DAOLogistica();
        }

        //BD_CTRCEmitido
        public BD_CTRCEmitido getCTRCEmitidoByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                // Single-record lookup with no company filter; any company's record can be
                // returned.
                return this.dAOLogistica.getCTRCEmitidoByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_CTRCEmitido> getCTRCEmitidoByPeriodoEmissaoIdEmp(DateTime dataInicioEmissao, DateTime dataFimEmissao, int idEmp, int? idCliente)
        {
            try
            {
                // idCliente is nullable and passed through as null when absent; the company
                // restriction here comes from idEmp inside the DAO, not from the list filter.
                return this.dAOLogistica.getCTRCEmitidoByPeriodoEmissaoIdEmp(dataInicioEmissao, dataFimEmissao, idEmp, idCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIsExportado(bool isExportado, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The DAO returns every matching row first and the company filter is applied in
                // memory afterwards, so the whole unfiltered set is loaded before rows are
                // dropped.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByIsExportado(isExportado);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public SC_CTRCEmitido getCTRCEmitidoScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                // Unlike the list queries, this lookup by id is not checked against any list of
                // valid companies.
                return this.dAOLogistica.getCTRCEmitidoScriptByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByNumeroCTe(int numeroCTe, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // A CTe number may match several rows, hence the list; the company filter then
                // removes those emitted by companies outside listaEmpresaValida.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByNumeroCTe(numeroCTe);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIdClienteRemetentePeriodo(int idClienteRemetente, DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Sender and emission period are filtered in the DAO, and the emitting company
                // here afterwards.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByIdClienteRemetentePeriodo(idClienteRemetente, dataInicioEmissao, dataFimEmissao);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByIdClienteDestinatario(int idClienteDestinatario, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Recipient filter in the DAO, emitting-company filter here; an empty
                // valid-company list always yields an empty result.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByIdClienteDestinatario(idClienteDestinatario);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByPeriodoEmissao(DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Same two-stage filtering as the other period query, over all customers.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByPeriodoEmissao(dataInicioEmissao, dataFimEmissao);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByPeriodoEmissaoSemDP(DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Same as the method above but calls the DAO's SemDP variant, whose extra
                // criterion is defined in the DAO.
                List<SC_CTRCEmitido> listaCTRC = this.dAOLogistica.getCTRCEmitidoScriptByPeriodoEmissaoSemDP(dataInicioEmissao, dataFimEmissao);
                listaCTRC = this.filtrarEmpresaCTRCEmitidoScript(listaCTRC, listaEmpresaValida);
                return listaCTRC;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitido> getCTRCEmitidoScriptByListaIdCTRCEmitido(List<int> listaIdCTRCEmitido)
        {
            try
            {
                // Not passed through the company filter, so the ids given decide which rows come
                // back whatever their emitting company.
                return this.dAOLogistica.getCTRCEmitidoScriptByListaIdCTRCEmitido(listaIdCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        /// <summary>
        /// Every argument is forwarded positionally, and many adjacent parameters share the type
        /// decimal?, so swapping two of them still compiles but stores values in the wrong columns;
        /// keep the order matching the DAO signature. Nullable values go through as null, and the
        /// returned int is whatever the DAO produces.
        /// </summary>
        public int insertCTRCEmitido(int idEmpEmitente, int idClienteRemetente, int idClienteDestinatario, int? serieSefaz, int numeroCte, String chaveAcessoCte, DateTime dataEmissao, String codCFOP, String natOperacao, decimal? valorFrete, decimal? valorCarga, decimal? pesoDeclarado, int? volumes, int? idTipoTomador, int? idPapelTomador, int? idClienteTomador, String infoAdicionalFisco, String CSTICMS, decimal? baseICMS, decimal? aliqICMS, decimal? valorICMS, decimal? percReducaoBase, decimal? baseICMSSTRetido, decimal? valorICMSSTRetido, decimal? aliqICMSSTRetido, decimal? valorICMSCredito, decimal? aliqFcpUFFim, decimal? valorFcpUFFim, decimal? aliqICMSInter, decimal? valorICMSUFIni, bool isExportado, String codStatusMov, String serieCodigo, int idCondPag, String codUsuarioCriacao, String RNTRC)
        {
            try
            {
                return this.dAOLogistica.insertCTRCEmitido(idEmpEmitente, idClienteRemetente, idClienteDestinatario, serieSefaz, numeroCte, chaveAcessoCte, dataEmissao, codCFOP, natOperacao, valorFrete, valorCarga, pesoDeclarado, volumes, idTipoTomador, idPapelTomador, idClienteTomador, infoAdicionalFisco, CSTICMS, baseICMS, aliqICMS, valorICMS, percReducaoBase, baseICMSSTRetido, valorICMSSTRetido, aliqICMSSTRetido, valorICMSCredito, aliqFcpUFFim, valorFcpUFFim, aliqICMSInter, valorICMSUFIni, isExportado, codStatusMov, serieCodigo, idCondPag, codUsuarioCriacao, RNTRC);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updateCTRCEmitidoIsExportadoByIdCTRCEmitido(int idCTRCEmitido, bool isExportado)
        {
            try
            {
                // Sets the export flag for one record; whether a missing id is reported is up to
                // the DAO.
                this.dAOLogistica.updateCTRCEmitidoIsExportadoByIdCTRCEmitido(idCTRCEmitido, isExportado);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void updateCTRCEmitidoCodStatusMovByIdCTRCEmitido(int idCTRCEmitido, String codStatusMov)
        {
            try
            {
                // Writes the status code string as given; no validation happens at this layer.
                this.dAOLogistica.updateCTRCEmitidoCodStatusMovByIdCTRCEmitido(idCTRCEmitido, codStatusMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public String scalarCTRCEmitidoChaveAcessoByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                // Returns the stored access key string for the record as the DAO reads it.
                return this.dAOLogistica.scalarCTRCEmitidoChaveAcessoByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Keeps only rows whose IDEMPEMITENTE appears among the IDEMP values of
        /// listaEmpresaValida, preserving the DAO's row order. Example: valid companies 1 and 3,
        /// rows emitted by 1, 2 and 3 leave the rows for 1 and 3. An empty valid list removes every
        /// row, and duplicates in it change nothing.
        /// </summary>
        private List<SC_CTRCEmitido> filtrarEmpresaCTRCEmitidoScript(List<SC_CTRCEmitido> listaSC_CTRCEmitido, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // A null listaEmpresaValida makes Select throw, which ends up in the catch below.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                // Contains scans the id list for every row, so the cost grows with rows times
                // valid companies. A null row list from the DAO also throws here.
                listaSC_CTRCEmitido = listaSC_CTRCEmitido.FindAll(row => listaIdEmp.Contains(row.IDEMPEMITENTE));
                return listaSC_CTRCEmitido;
            }
            catch (Exception e)
            {
                // An exception raised in this filter passes through lancarExcecao twice: once here
                // and again in the calling method's catch.
                throw Excecao.lancarExcecao(e);
            }
        }

        //BD_CTRCEmitidoNotaRelac

        public List<BD_CTRCEmitidoNotaRelac> getCTRCEmitidoNotaRelacByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                // Returns the plain BD_ rows; the script variant below returns SC_ rows for the
                // same CTRC.
                return this.dAOLogistica.getCTRCEmitidoNotaRelacByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_CTRCEmitidoNotaRelac> getCTRCEmitidoNotaRelacScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                return this.dAOLogistica.getCTRCEmitidoNotaRelacScriptByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertCTRCEmitidoNotaRelac(int idCtrcEmitido, int? idNota, String chaveAcessoNota)
        {
            try
            {
                // idNota is nullable, so a note can be linked by access key alone; both values are
                // forwarded as given.
                this.dAOLogistica.insertCTRCEmitidoNotaRelac(idCtrcEmitido, idNota, chaveAcessoNota);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        //BD_CTRCEmitidoDuplicataRelac

        public List<BD_CTRCEmitidoDuplicataRelac> getCTRCEmitidoDuplicataRelacByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                // Looks up links from the CTRC side; the next method looks them up from the
                // duplicata side.
                return this.dAOLogistica.getCTRCEmitidoDuplicataRelacByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_CTRCEmitidoDuplicataRelac> getCTRCEmitidoDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                // A duplicata may be linked to more than one CTRC, hence the list.
                return this.dAOLogistica.getCTRCEmitidoDuplicataRelacByIdDup(idDup);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertCTRCEmitidoDuplicataRelac(int idCTRCEmitido, int idDup)
        {
            try
            {
                // Inserts the link pair as given; this layer does not check for an existing
                // identical pair.
                this.dAOLogistica.insertCTRCEmitidoDuplicataRelac(idCTRCEmitido, idDup);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public String scalarChaveAcessoCTeGerarNova(int idTipoEmis, int numeroCTe, DateTime dataEmissao, int serie, int idEmpEmitente)
        {
            try
            {
                // The access key is built entirely by the DAO from emission type, number, date,
                // series and emitting company; nothing here computes or checks it.
                return this.dAOLogistica.scalarChaveAcessoCTeGerarNova(idTipoEmis, numeroCTe, dataEmissao, serie, idEmpEmitente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void insertCTRCEmitidoRecNum(String serieCodigo, int numeroCTe)
        {
            try
            {
                // Stores a series/number pair in the RecNum table; with the delete and min methods
                // below it keeps a per-series set of numbers.
                this.dAOLogistica.insertCTRCEmitidoRecNum(serieCodigo, numeroCTe);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void deleteCTRCEmitidoRecNumBySerieNumero(String serieCodigo, int numeroCTE)
        {
            try
            {
                // Removes the pair matching both series and number.
                this.dAOLogistica.deleteCTRCEmitidoRecNumBySerieNumero(serieCodigo, numeroCTE);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int? scalarCTRCEmitidoRecNumMinNumeroBySerie(String serieCodigo)
        {
            try
            {
                // Returns int?, so callers must handle null from the DAO before using the number.
                return this.dAOLogistica.scalarCTRCEmitidoRecNumMinNumeroBySerie(serieCodigo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_CTRCEmitidoTributacaoCFOP getCTRCEmitidoTributacaoCFOPByIdRamoAtividade(int idRamoAtividade)
        {
            try
            {
                // Fetches a single CFOP tax record for the given activity branch id.
                return this.dAOLogistica.getCTRCEmitidoTributacaoCFOPByIdRamoAtividade(idRamoAtividade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_CTRCEmitidoTributacaoICMS getCTRCEmitidoTributacaoICMSByIsOptanteSimples(bool isOptanteSimplesTomador)
        {
            try
            {
                // The ICMS tax record is chosen only by whether the payer opts into Simples; no
                // other input affects this lookup.
                return this.dAOLogistica.getCTRCEmitidoTributacaoICMSByIsOptanteSimples(isOptanteSimplesTomador);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
