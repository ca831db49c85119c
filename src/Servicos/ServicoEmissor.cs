/*
 * Serves as the notes service layer, forwarding every query and write to a single DAOEmissor
 * instance and adding only two behaviours of its own. The four list queries take a caller-supplied
 * list of valid companies, fetch rows from the DAO and then drop, in memory, every note whose
 * company is absent from that list. Each method wraps its work in try/catch and throws whatever
 * Excecao.lancarExcecao returns for the caught exception, so callers receive that returned
 * exception rather than the original. The DAO field is the only state, and no method depends on
 * another having been called first.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace CamadaDados.Servicos
{
    public class ServicoEmissor
    {
        /// <summary>
        /// Created once in the constructor and used by every method, so all calls on one service
        /// instance go through the same DAO object.
        /// </summary>
        CamadaDados.DAO.DAOEmissor dAOEmissor;

        /// <summary>
        /// The constructor has no try/catch, so a failure while building the DAO reaches the caller
        /// directly and is not passed through Excecao.lancarExcecao.
        /// </summary>
        public ServicoEmissor()
        {
            dAOEmissor = new DAO.DAOEmissor();
        }

        /// <summary>
        /// Returns the DAO's result unchanged; the catch swaps any exception for the one
        /// Excecao.lancarExcecao returns, the same pattern every method below follows.
        /// </summary>
        public Modelos.BD_EmissorNotas getEmissorNotasByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorNotasByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads every row the DAO selects and only afterwards keeps the notes belonging to
        /// companies in listaEmpresaValida, so the company restriction is applied in memory, not in
        /// the database query.
        /// </summary>
        public List<Modelos.BD_EmissorNotas> getEmissorNotasByATransmitir(List<Modelos.BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<Modelos.BD_EmissorNotas> listaBD_EmissorNotas = dAOEmissor.getEmissorNotasByATransmitir();
                // If the filter throws, its own catch has already passed the exception through
                // Excecao.lancarExcecao once, and the catch below passes that result through a
                // second time.
                listaBD_EmissorNotas = filtrarEmpresaDuplicata(listaBD_EmissorNotas, listaEmpresaValida);
                return listaBD_EmissorNotas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Follows the same fetch-then-filter flow as getEmissorNotasByATransmitir; the DAO query
        /// again takes no arguments, so the company list is the only narrowing the caller controls.
        /// </summary>
        public List<Modelos.BD_EmissorNotas> getEmissorNotasBySemChaveAcesso(List<Modelos.BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<Modelos.BD_EmissorNotas> listaBD_EmissorNotas = dAOEmissor.getEmissorNotasBySemChaveAcesso();
                listaBD_EmissorNotas = filtrarEmpresaDuplicata(listaBD_EmissorNotas, listaEmpresaValida);
                return listaBD_EmissorNotas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The dates, status id and nullable flags reach the DAO unchanged; how a null isExportado
        /// or isNotaImpressa is treated is decided by the DAO query. The range is not checked here,
        /// so a start later than the end is passed through as given.
        /// </summary>
        public List<Modelos.BD_EmissorNotas> getEmissorNotasByPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao, bool? isExportado, bool? isNotaImpressa, List<Modelos.BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<Modelos.BD_EmissorNotas> listaBD_EmissorNotas = dAOEmissor.getEmissorNotasByPeriodoEmissao(dataEmissaoInicio, dataEmissaoFim, idStatusTransmissao, isExportado, isNotaImpressa);
                listaBD_EmissorNotas = filtrarEmpresaDuplicata(listaBD_EmissorNotas, listaEmpresaValida);
                return listaBD_EmissorNotas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds numeroNota to the period filters; because the company filter runs afterwards, a
        /// note that matches the number but belongs to a company missing from listaEmpresaValida is
        /// still dropped.
        /// </summary>
        public List<Modelos.BD_EmissorNotas> getEmissorNotasByPeriodoEmissaoNumeroNota(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao, bool? isExportado, bool? isNotaImpressa, string numeroNota, List<Modelos.BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<Modelos.BD_EmissorNotas> listaBD_EmissorNotas = dAOEmissor.getEmissorNotasByPeriodoEmissaoNumeroNota(dataEmissaoInicio, dataEmissaoFim, idStatusTransmissao, isExportado, isNotaImpressa, numeroNota);
                listaBD_EmissorNotas = filtrarEmpresaDuplicata(listaBD_EmissorNotas, listaEmpresaValida);
                return listaBD_EmissorNotas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps only the notes whose IDEMP appears among the IDEMP values of the valid companies
        /// and returns them as a new list. For example, companies with IDEMP 1 and 3 and notes with
        /// IDEMP 1, 2, 3, 1 give the notes 1, 3, 1 in that order. An empty company list yields an
        /// empty result, never the unfiltered one.
        /// </summary>
        private List<Modelos.BD_EmissorNotas> filtrarEmpresaDuplicata(List<Modelos.BD_EmissorNotas> listaBD_EmissorNotas, List<Modelos.BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Duplicate company ids are harmless because Contains only asks whether an id is
                // present. A null company list makes Select throw ArgumentNullException, which
                // lands in the catch below.
                List<int> listaIdEmp = (listaEmpresaValida.Select(row => row.IDEMP)).ToList();
                // FindAll keeps the original order. Each Contains is a linear scan of the id list,
                // so the cost grows with the number of notes times the number of companies. A null
                // note list throws here and is handled by the same catch.
                listaBD_EmissorNotas = listaBD_EmissorNotas.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaBD_EmissorNotas;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the DAO's boolean directly; no rule about whether a note may be transmitted is
        /// evaluated in this layer.
        /// </summary>
        public bool ScalarEmissorNotaPodeTransmitir(int idNota)
        {
            try
            {
                return dAOEmissor.ScalarEmissorNotaPodeTransmitir(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All four lookup keys pass through unchanged, including null or empty ufEmitente and
        /// versao. Whether a missing combination yields null or an exception is decided by the DAO.
        /// </summary>
        public Modelos.BD_WebServiceNFe getWebServiceNFeByUFTipoVersaoAmbiente(String ufEmitente, int idTipoWebService, String versao, bool isAmbienteProducao)
        {
            try
            {
                return dAOEmissor.getWebServiceNFeByUFTipoVersaoAmbiente(ufEmitente, idTipoWebService, versao, isAmbienteProducao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<Modelos.BD_WebServiceNFeTipo> getWebServiceNFeTipoByTodos()
        {
            try
            {
                return dAOEmissor.getWebServiceNFeTipoByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Looks up a single status model by its CSTAT code alone; no range or validity check is
        /// made on the code here.
        /// </summary>
        public Modelos.BD_NotaStatusTransmissaoCSTAT getNotaStatusTransmissaoCSTATByCSTAT(int CSTAT)
        {
            try
            {
                return dAOEmissor.getNotaStatusTransmissaoCSTATByCSTAT(CSTAT);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Differs from getNotaStatusTransmissaoCSTATByCSTAT only in forwarding isContigencia to
        /// the DAO as an extra argument.
        /// </summary>
        public Modelos.BD_NotaStatusTransmissaoCSTAT getNotaStatusTransmissaoCSTATByCSTATContingencia(int CSTAT, bool isContigencia)
        {
            try
            {
                return dAOEmissor.getNotaStatusTransmissaoCSTATByCSTATContingencia(CSTAT, isContigencia);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// tipo is forwarded unchecked as a single char. Both the handling of its value and the
        /// returned string come from the DAO.
        /// </summary>
        public String scalarModificaChaveChaveAcessoByIdNotaTipo(int idNota, char tipo)
        {
            try
            {
                return dAOEmissor.scalarModificaChaveChaveAcessoByIdNotaTipo(idNota, tipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// This and each ...ByIdNota getter down to getEmissorDuplicataByIdNota loads one part of a
        /// note through the matching DAO method. Single-object getters return one model and list
        /// getters return a list, and none of them combines results from another.
        /// </summary>
        public CamadaDados.Modelos.BD_EmissorCabecalho getEmissorCabecalhoByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorCabecalhoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorDestinatario getEmissorDestinatarioByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorDestinatarioByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorEmitente getEmissorEmitenteByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorEmitenteByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorItem> getEmissorItemByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorItemByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorIPI> getEmissorIPIByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorIPIByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Narrows the IPI lookup to one item via idSeqItem, returning one model where
        /// getEmissorIPIByIdNota returns the list for the whole note.
        /// </summary>
        public CamadaDados.Modelos.BD_EmissorIPI getEmissorIPIByIdNotaSeqItem(int idNota, int idSeqItem)
        {
            try
            {
                return dAOEmissor.getEmissorIPIByIdNotaSeqItem(idNota, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorICMS> getEmissorICMSByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorICMSByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The per-item counterpart of getEmissorICMSByIdNota, keyed by both idNota and idSeqItem.
        /// </summary>
        public CamadaDados.Modelos.BD_EmissorICMS getEmissorICMSByIdNotaSeqItem(int idNota, int idSeqItem)
        {
            try
            {
                return dAOEmissor.getEmissorICMSByIdNotaSeqItem(idNota, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorPis> getEmissorPisByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorPisByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorCofins> getEmissorCofinsByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorCofinsByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorInfAdic getEmissorInfAdicByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorInfAdicByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorInfAdicDifal getEmissorInfAdicDifalByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorInfAdicDifalByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorInfCpl getEmissorInfCplByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorInfCplByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorNotaRef> getEmissorNotaRefByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorNotaRefByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorRespostaEnvioNFe> getEmissorRespostaEnvioNFeByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorRespostaEnvioNFeByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorTotal getEmissorTotalByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorTotalByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public CamadaDados.Modelos.BD_EmissorTransportadora getEmissorTransportadoraByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorTransportadoraByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorVolume> getEmissorVolumeByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorVolumeByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorPagamento> getEmissorPagamentoByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorPagamentoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<CamadaDados.Modelos.BD_EmissorDuplicata> getEmissorDuplicataByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getEmissorDuplicataByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the stored responses for a note as the DAO lists them; any ordering or selection
        /// among several responses is left to the caller.
        /// </summary>
        public List<CamadaDados.Modelos.BD_NotaNFeResposta> getNotaNFeRespostaByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getNotaNFeRespostaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Looks responses up by chaveAcesso instead of idNota. That same key is also passed to
        /// insertNotaNFeResposta, whose idNota may be null.
        /// </summary>
        public List<CamadaDados.Modelos.BD_NotaNFeResposta> getNotaNFeRespostaByChaveAcesso(String chaveAcesso)
        {
            try
            {
                return dAOEmissor.getNotaNFeRespostaByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the SC_ script model rather than the BD_ model that getNotaNFeRespostaByIdNota
        /// returns, again straight from the DAO.
        /// </summary>
        public List<CamadaDados.Modelos.SC_NotaNFeRespostaCSTAT> getNotaNFeRespostaScriptCSATByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getNotaNFeRespostaScriptCSATByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idNota is nullable here, unlike in insertNotaNFeEvento and the delete method, so a
        /// response can be passed without a note id. Every argument goes to the DAO unchanged and
        /// nothing is returned, so success is shown only by the absence of an exception.
        /// </summary>
        public void insertNotaNFeResposta(int? idNota, String chaveAcesso, int tpAmb, String verAplic, DateTime dhRecbto, String nProt, String digVal, int cstat, String xMotivo, String versao, bool isContingencia, String xEvento)
        {
            try
            {
                dAOEmissor.insertNotaNFeResposta(idNota, chaveAcesso, tpAmb, verAplic, dhRecbto, nProt, digVal, cstat, xMotivo, versao, isContingencia, xEvento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Targets rows by the pair idNota and cstat together; this layer does not check beforehand
        /// that any matching row exists.
        /// </summary>
        public void deleteNotaNFeRespostaByIdNotaCSTAT(int idNota, int cstat)
        {
            try
            {
                dAOEmissor.deleteNotaNFeRespostaByIdNotaCSTAT(idNota, cstat);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lists a note's events from the DAO; new events are added through insertNotaNFeEvento
        /// below.
        /// </summary>
        public List<CamadaDados.Modelos.BD_NotaNFeEvento> getNotaNFeEventoByIdNota(int idNota)
        {
            try
            {
                return dAOEmissor.getNotaNFeEventoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Forwards fourteen values to the DAO in the same order. Swapping two arguments of the
        /// same type, such as tpEvento and tpAmb or cOrgao and cStat, still compiles but passes
        /// wrong values, so keep this order aligned with the DAO signature.
        /// </summary>
        public void insertNotaNFeEvento(int idNota, int nSeqEvento, string chaveAcesso, DateTime dataCriacao, string texto, string cnpjDest, int cOrgao, int tpEvento, int tpAmb, string verAplic, int cStat, string nProt, string versao, string xEvento)
        {
            try
            {
                dAOEmissor.insertNotaNFeEvento(idNota, nSeqEvento, chaveAcesso, dataCriacao, texto, cnpjDest, cOrgao, tpEvento, tpAmb, verAplic, cStat, nProt, versao, xEvento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

   }
}
