/*
 * Provides the financial operations for Caixa, Banco, Duplicata, DuplicataInad, DuplicataCompra,
 * CondPagamento, NaturezaFinanceira, DupAcerto, Extrato, Credito and CnabNumeroCorrespondente
 * records. Almost every method forwards to one shared DAOFinanceiro created by the constructor and
 * adds only error handling: it either rethrows a new Exception with a context prefix and the
 * original as inner exception, or throws what Excecao returns. Methods that take
 * listaEmpresaValida run an unrestricted DAO query and then keep only rows of the allowed
 * empresas. The Rel methods build composite objects through extra lookups, chosen by a TABELAS
 * list in which null means all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;
 
namespace CamadaDados.Servicos
{
    /// <summary>
    /// Holds no state besides the DAO reference and opens no transactions, so when several writes
    /// must go together (a Duplicata update plus the matching DuplicataInad update, say), the
    /// caller decides their order and how a failure between them is handled. Each method except the
    /// constructor wraps its body in try/catch, so a caller sees either the context-prefixed
    /// Exception or whatever Excecao builds, never a bare DAO exception.
    /// </summary>
    public class ServicoFinanceiro
    {
        /// <summary>
        /// The one data-access object behind every method here, including the private Rel builders.
        /// It is assigned once in the constructor and never reassigned, so every call made through
        /// one service instance reaches the database through the same DAOFinanceiro object.
        /// </summary>
        private DAOFinanceiro dAOFinanceiro;

        /// <summary>
        /// Creates the DAO eagerly. This is the only member with no try/catch, so a failure while
        /// constructing DAOFinanceiro reaches the caller unwrapped, with no ServicoFinanceiro
        /// context message attached.
        /// </summary>
        public ServicoFinanceiro()
        {
            dAOFinanceiro = new DAOFinanceiro();
        }

        #region Caixa

        /// <summary>
        /// Reads one Caixa by caixa id and empresa id. The same DAO call also feeds
        /// getDadosCodBarraByIdDup, preencheDuplicataRel and preencheDupAcertoRel, and the first
        /// two treat a null result as no caixa and skip the Banco lookup that would depend on it.
        /// </summary>
        public BD_Caixa getCaixaByIdCaixaIdEmp(int idCaixa, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCaixaByIdCaixaIdEmp(idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                // The throw applies to the exception object that Excecao.lancarExcecao returns, so
                // the final type and message come from that helper and not from this class.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Despite IdCaixa in its name, this lookup takes no caixa id. It matches on the bank code
        /// string, the empresa and the short geraBoleto flag, and returns a single BD_Caixa, not a
        /// list.
        /// </summary>
        public BD_Caixa getCaixaByIdCaixaCodBancoGeraBoletoEmp(string codBanco, int idEmp, short geraBoleto)
        {
            try
            {
                return dAOFinanceiro.getCaixaByIdCaixaCodBancoGeraBoletoEmp(codBanco, idEmp, geraBoleto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Caixa> getCaixaByTodos(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCaixaByTodos(idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter caixa todos (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Forwards idEmp alone and applies no listaEmpresaValida filter, so the result is exactly
        /// the DAO list for that empresa.
        /// </summary>
        public List<BD_Caixa> getCaixaByIdEmpAtivo(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCaixaByIdEmpAtivo(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Caixa Padrão

        /// <summary>
        /// Takes no arguments and returns every SC_CaixaPadrao row. The wrapping exception is built
        /// from the message text only, without the caught exception as InnerException, so the
        /// original stack trace cannot be reached from what the caller catches.
        /// </summary>
        public List<SC_CaixaPadrao> getCaixaPadraoByTodos()
        {
            try
            {
                return dAOFinanceiro.getCaixaPadraoByTodos();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter a lista de Caixa Padrão (ServicoFinanceiro): " + ex.Message);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Passes saldoAuditadoSomar through unchanged. No sign or zero check is made here, so a
        /// negative or zero amount reaches the DAO as given.
        /// </summary>
        public void updateCaixaSomaSaldoAudByCaixaEmp(int idCaixa, int idEmp, decimal saldoAuditadoSomar)
        {
            try
            {
                dAOFinanceiro.updateCaixaSomaSaldoAudByCaixaEmp(idCaixa, idEmp, saldoAuditadoSomar);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Writes idCaixaPadrao against the params record identified by idParams. Neither id is
        /// checked for existence here; any missing-row handling is left to the DAO.
        /// </summary>
        public void updateCaixaPadraoByIdParams(int idParams, int idCaixaPadrao)
        {
            try
            {
                dAOFinanceiro.updateCaixaPadraoByIdParams(idParams, idCaixaPadrao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Banco
        
        /// <summary>
        /// Reads a Banco scoped to an empresa. The Rel builders call the DAO method directly
        /// instead of this wrapper, so changes to the error handling here do not affect them.
        /// </summary>
        public BD_Banco getBancoByIdBancoIdEmp(int idBanco, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getBancoByIdBancoIdEmp(idBanco, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Query Join
        
        #region Duplicata Cod. Barra
        
        /// <summary>
        /// Builds the barcode bundle as a chain of three lookups: the Duplicata by id, its Caixa,
        /// then that Caixa's Banco. The chain stops at the first missing link. A new
        /// RL_DadosCodBarra is returned even when idDup matches nothing, so callers must test
        /// BD_Duplicata, BD_Caixa and BD_Banco for null rather than the result itself.
        /// </summary>
        public RL_DadosCodBarra getDadosCodBarraByIdDup(int idDup)
        {
            try
            {
                var rl_dupBarra = new RL_DadosCodBarra();
                rl_dupBarra.BD_Duplicata = dAOFinanceiro.getDuplicataByIdDup(idDup);

                // When the duplicata is missing, BD_Caixa and BD_Banco stay null and the empty
                // bundle is still returned.
                if (rl_dupBarra.BD_Duplicata != null)
                {
                    // A duplicata with no IDCAIXA is looked up as caixa 0, because
                    // GetValueOrDefault turns null into 0. The empresa id comes from the
                    // duplicata, so the caixa is searched within the duplicata's own empresa.
                    rl_dupBarra.BD_Caixa = dAOFinanceiro.getCaixaByIdCaixaIdEmp(rl_dupBarra.BD_Duplicata.IDCAIXA.GetValueOrDefault(), rl_dupBarra.BD_Duplicata.IDEMP);

                    // The Banco is looked up with the caixa's IDEMP, not the duplicata's. A null
                    // IDBANCO is queried as bank 0 instead of being skipped, unlike
                    // preencheDuplicataRel, which skips the lookup.
                    if (rl_dupBarra.BD_Caixa != null)
                        rl_dupBarra.BD_Banco = dAOFinanceiro.getBancoByIdBancoIdEmp(rl_dupBarra.BD_Caixa.IDBANCO.GetValueOrDefault(), rl_dupBarra.BD_Caixa.IDEMP);
                }

                return rl_dupBarra;
            }
            catch (Exception ex)
            {
                // Wraps with a barcode-specific prefix and keeps ex as InnerException. ex.Message
                // is also copied into the new message, so logs that print only Message still show
                // the cause.
                throw new Exception("- erro obter dados codigo barras (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        
        #endregion

        #region Duplicata Relacional

        /// <summary>
        /// Turns one BD_Duplicata into an RL_Duplicata and fills related parts on demand.
        /// listaTabelas acts as a whitelist: null loads every part, an empty list loads none, and
        /// each listed TABELAS value loads its part. bD_Duplicata must not be null, because its
        /// IDEMP is read before any check. Each call creates new ServicoGeral and ServicoComercial
        /// objects, so the list methods repeat that setup for every row.
        /// </summary>
        public RL_Duplicata preencheDuplicataRel(BD_Duplicata bD_Duplicata, List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                // These helper services are local to this call and are not kept on the instance,
                // unlike dAOFinanceiro.
                var servGeral = new ServicoGeral();
                var servComercial = new ServicoComercial();
                var rl_duplicata = new RL_Duplicata();
                rl_duplicata.BD_Duplicata = bD_Duplicata;
                
                // The empresa's params are read on every call, before the type check, even for
                // IDTIPODUP 2, where the fetched text is then not used.
                var params1 = servGeral.getParamsByIdEmp(rl_duplicata.BD_Duplicata.IDEMP);

                // Type 2 gets a fixed boleto text that overrides the empresa's configured one. Any
                // other type takes params1.TEXTOPADRAOBOLETO, or null when the empresa has no
                // params record. Example: IDTIPODUP 2 gives 'NÃO RECEBER APÓS O VENCIMENTO'
                // whatever params holds; IDTIPODUP 1 with params text 'ABC' gives 'ABC'; IDTIPODUP
                // 1 with no params gives null.
                if (rl_duplicata.BD_Duplicata.IDTIPODUP == 2)
                    rl_duplicata.TEXTOPADRAOBOLETO = "NÃO RECEBER APÓS O VENCIMENTO";
                else
                    rl_duplicata.TEXTOPADRAOBOLETO = params1 == null ? null : params1.TEXTOPADRAOBOLETO;

                // The empresa is read through rl_duplicata.IDEMP, while the params lookup above
                // reads rl_duplicata.BD_Duplicata.IDEMP.
                if (listaTabelas == null || listaTabelas.Contains(RL_Duplicata.TABELAS.BD_Empresa))
                    rl_duplicata.BD_Empresa = servGeral.getEmpresaByIdEmp(rl_duplicata.IDEMP);

                // BD_Banco depends on BD_Caixa. A list that names BD_Banco but not BD_Caixa loads
                // no bank, because the bank id is read from the loaded caixa.
                if (listaTabelas == null || listaTabelas.Contains(RL_Duplicata.TABELAS.BD_Caixa))
                {
                    rl_duplicata.BD_Caixa = dAOFinanceiro.getCaixaByIdCaixaIdEmp(
                        rl_duplicata.IDCAIXA.GetValueOrDefault(),
                        rl_duplicata.IDEMP);
                    // A caixa with a null IDBANCO leaves BD_Banco null without querying the
                    // database. A missing caixa, with id 0 from GetValueOrDefault, gives a null
                    // BD_Caixa and therefore no bank lookup either.
                    if (rl_duplicata.BD_Caixa != null && rl_duplicata.BD_Caixa.IDBANCO != null)
                    {
                        if (listaTabelas == null || listaTabelas.Contains(RL_Duplicata.TABELAS.BD_Banco))
                            rl_duplicata.BD_Banco = dAOFinanceiro.getBancoByIdBancoIdEmp(
                                rl_duplicata.BD_Caixa.IDBANCO.GetValueOrDefault(),
                                rl_duplicata.IDEMP);
                    }
                }

                if (listaTabelas == null || listaTabelas.Contains(RL_Duplicata.TABELAS.RL_Cliente))
                {
                    // The client is always asked for with only its RL_Endereco part, whatever
                    // listaTabelas contains. Any other RL_Cliente part stays unfilled in this
                    // object.
                    var clientes = new List<RL_Cliente.TABELAS> { RL_Cliente.TABELAS.RL_Endereco };

                    // A duplicata with no IDCLIENTE is queried as client 0. Whether that gives
                    // null or throws is decided inside ServicoComercial.
                    rl_duplicata.RL_Cliente = servComercial.getClienteRelByIdCliente(
                        rl_duplicata.IDCLIENTE.GetValueOrDefault(),
                        clientes);
                }
                    
                // A null IDSTATUSDUP is looked up as status 0, and the returned BD_DupStatus,
                // possibly null, is stored as it comes.
                if (listaTabelas == null || listaTabelas.Contains(RL_Duplicata.TABELAS.BD_DupStatus))
                    rl_duplicata.BD_DupStatus = dAOFinanceiro.getDupStatusByIdStatusDup(
                        rl_duplicata.IDSTATUSDUP.GetValueOrDefault());

                return rl_duplicata;
            }
            catch (Exception ex)
            {
                // Any failure among the lookups, including the NullReferenceException a null
                // bD_Duplicata causes, becomes an Exception prefixed '- erro ao preencher
                // rl_duplicata (ServicoFinanceiro): ' with the original as InnerException.
                throw new Exception("- erro ao preencher rl_duplicata (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fetches one duplicata and expands it. When the expansion fails the prefixes nest, so the
        /// caller sees '- erro ao obter rl_duplicata por idDup (ServicoFinanceiro): - erro ao
        /// preencher rl_duplicata (ServicoFinanceiro): ' followed by the original message. If the
        /// DAO yields null for idDup, the expansion fails on its first dereference instead of
        /// returning null.
        /// </summary>
        public RL_Duplicata getDuplicataRelByIdDup(int idDup, List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var bD_Duplicata = dAOFinanceiro.getDuplicataByIdDup(idDup);

                return preencheDuplicataRel(bD_Duplicata, listaTabelas);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter rl_duplicata por idDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Expands each duplicata that matches the optional orçamento, pedido and nota ids, with
        /// one preencheDuplicataRel call per row in the order the DAO returns them. How null ids
        /// combine in the query is decided by the DAO. Each row can cost up to six extra lookups
        /// (params, empresa, caixa, banco, cliente, status), so large result sets multiply database
        /// round trips.
        /// </summary>
        public List<RL_Duplicata> getDuplicataRelByIdOrcIdPedIdNota(
            int? idOrc, int? idPed, int? idNota, List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_Duplicata>();

                foreach (BD_Duplicata row in dAOFinanceiro.getDuplicataByIdOrcIdPedIdNota(idOrc, idPed, idNota))
                {
                    // A failure on any row aborts the whole call, and the rows already expanded
                    // are discarded with the partial list.
                    var rl_duplicata = preencheDuplicataRel(row, listaTabelas);

                    lista.Add(rl_duplicata);
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Like getDuplicataRelByIdDup, a failing row yields two nested prefixes, this one
                // outside the preencheDuplicataRel prefix.
                throw new Exception("- erro ao obter rl_duplicata por idOrc, idPed, idNota (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same expansion loop as getDuplicataRelByIdOrcIdPedIdNota, with idNotaCompra added to the
        /// DAO criteria. Errors here go through Excecao.lancarExcecao instead of a context prefix,
        /// so that helper receives the preencheDuplicataRel wrapper as ex.
        /// </summary>
        public List<RL_Duplicata> getDuplicataRelByIdOrcIdPedIdNotaIdCompra(int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_Duplicata>();

                foreach (BD_Duplicata row in dAOFinanceiro.getDuplicataByIdOrcIdPedIdNotaIdCompra(idOrc, idPed, idNota, idNotaCompra))
                {
                    var rl_duplicata = preencheDuplicataRel(row, listaTabelas);

                    lista.Add(rl_duplicata);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Extends the criteria with idCTRC; the per-row expansion and the failure behavior match
        /// the previous variant.
        /// </summary>
        public List<RL_Duplicata> getDuplicataRelByIdOrcIdPedIdNotaIdCompraIdCTRC(
            int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRC, 
            List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_Duplicata>();

                foreach (BD_Duplicata row in dAOFinanceiro.getDuplicataByIdOrcIdPedIdNotaIdCompraIdCTRC(idOrc, idPed, idNota, idNotaCompra, idCTRC))
                {
                    var rl_duplicata = preencheDuplicataRel(row, listaTabelas);

                    lista.Add(rl_duplicata);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Despite the getDuplicata prefix, this returns expanded RL_Duplicata objects like the Rel
        /// methods. Its criteria take idCTRCEmitido where the previous variant takes idCTRC.
        /// </summary>
        public List<RL_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompraidCTRCEmitido(
            int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRCEmitido, 
            List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_Duplicata>();

                foreach (BD_Duplicata row in dAOFinanceiro.getDuplicataByIdOrcIdPedIdNotaIdCompraidCTRCEmitido(idOrc, idPed, idNota, idNotaCompra, idCTRCEmitido))
                {
                    var rl_duplicata = preencheDuplicataRel(row, listaTabelas);

                    lista.Add(rl_duplicata);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The widest criteria set, passing both idCTRC and idCTRCEmitido with the other four ids.
        /// Every matching row is expanded with the same listaTabelas.
        /// </summary>
        public List<RL_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompraIdCTRCidCTRCEmitido(
            int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRC, int? idCTRCEmitido, 
            List<RL_Duplicata.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_Duplicata>();

                foreach (BD_Duplicata row in dAOFinanceiro.getDuplicataByIdOrcIdPedIdNotaIdCompraIdCTRCidCTRCEmitido(idOrc, idPed, idNota, idNotaCompra, idCTRC, idCTRCEmitido))
                {
                    var rl_duplicata = preencheDuplicataRel(row, listaTabelas);

                    lista.Add(rl_duplicata);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion
                
        #region Duplicata

        /// <summary>
        /// Plain row fetch with no related parts. Pass the result to preencheDuplicataRel, through
        /// getDuplicataRelByIdDup, when Caixa, Banco, client or status data is needed.
        /// </summary>
        public BD_Duplicata getDuplicataByIdDup(int idDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata por idDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the DAO list for one adiantamento duplicata id. Like the other BD_Duplicata
        /// queries without listaEmpresaValida, no empresa filtering is applied.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdDupAdiantamento(int idDupAdiantamento)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdDupAdiantamento(idDupAdiantamento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lists a client's duplicatas across all empresas. Unlike getDuplicataScriptByIdCliente,
        /// which filters by listaEmpresaValida, this leaves empresa visibility to the caller.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdCliente(int idCliente)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdCliente(idCliente);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata por idCliente (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Scopes the credit query by both client and empresa. The wrap text mentions 'credito',
        /// which tells it apart from the plain by-client failure message.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdClienteCredito(int idCliente, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdClienteCredito(idCliente, idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata credito por idCliente e idEmp (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// No reference date is passed, so the 60-day window is measured against a date chosen
        /// inside the DAO query, and only idEmp narrows the rows from here.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByUltimo60Dias(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByUltimo60Dias(idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata Cliente 60Dias (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Narrows a client's duplicatas by empresa and type id. A failure is rethrown with a
        /// prefix naming all three criteria and the original as InnerException.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByClienteEmpTipoDup(int idCliente, int idEmp, int idTipoDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByClienteEmpTipoDup(idCliente, idEmp, idTipoDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata por idCliente, IdEmp, IdTipoDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds the numero text to the client, empresa and type criteria. Its failure prefix is
        /// word for word the one in getDuplicataByClienteEmpTipoDup, so the Message alone does not
        /// show which of the two failed.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByClienteEmpTipoDupNumero(int idCliente, int idEmp, int idTipoDup, string numero)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByClienteEmpTipoDupNumero(idCliente, idEmp, idTipoDup, numero);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata por idCliente, IdEmp, IdTipoDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the raw BD_Duplicata rows for the same criteria that
        /// getDuplicataRelByIdOrcIdPedIdNota expands. This avoids the per-row lookups when related
        /// parts are not needed.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNota(int? idOrc, int? idPed, int? idNota)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdOrcIdPedIdNota(idOrc, idPed, idNota);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata por idOrc, idPed, idNota (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Takes a non-null nota id. Which rows count as valid is decided in the DAO query, not
        /// here.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdNotaValidas(int idNota)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdNotaValidas(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Counterpart of getDuplicataByIdNotaValidas keyed by orçamento id; which rows count as
        /// valid is again left to the DAO.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcValidas(int idOrc)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdOrcValidas(idOrc);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads duplicatas through the DupRelac link by the destination side. insertDupRelac
        /// creates such links from an origin and a destination id.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDupRelacDestino(int idDupDestino)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByDupRelacDestino(idDupDestino);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata destino por idDupDestino (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The origin-side counterpart of getDuplicataByDupRelacDestino, over the same DupRelac
        /// links.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDupRelacOrigem(int idDupOrigem)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByDupRelacOrigem(idDupOrigem);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicata origem por idDupOrigem (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs the emission-range and baixa-range query across every empresa, then keeps only rows
        /// whose IDEMP is one of listaEmpresaValida. filtraEmpresaDuplicata compares IDEMP
        /// directly, so nothing here is kept for a null empresa, unlike in the Script filters.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDataEmissaoBaixaReceb(
            DateTime dataEmiInicio, DateTime dataEmiFim, DateTime dataBaixaInicio, DateTime dataBaixaFim,
            bool isRecebimento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataByDataEmissaoBaixaReceb(
                    dataEmiInicio, dataEmiFim, dataBaixaInicio, dataBaixaFim, isRecebimento);

                // Filtering happens in memory after the full query, so rows of other empresas are
                // still read from the database and then dropped. A null listaEmpresaValida makes
                // the filter throw, and that exception is rethrown through Excecao.
                lista = filtraEmpresaDuplicata(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// listaIdOrc is a list of nullable ints and is forwarded as is. Null entries and
        /// duplicates are not removed here.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByListaIdOrcBaixadas(List<int?> listaIdOrc)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByListaIdOrcBaixadas(listaIdOrc);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Combines the orçamento id list with a single status id, forwarding both unchanged.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByListaIdOrcStatus(List<int?> listaIdOrc, int idStatusDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByListaIdOrcStatus(listaIdOrc, idStatusDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// dataFim and idEmp go straight to the DAO. How dataFim bounds the rows still to be sent
        /// to the bank is decided in the query.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByNaoEnviadasBanco(DateTime dataFim, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByNaoEnviadasBanco(dataFim, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Forwards a List&lt;int?&gt; of nota ids unchanged, mirroring
        /// getDuplicataByListaIdOrcBaixadas but keyed by nota.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByListaIdNota(List<int?> listaIdNota)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByListaIdNota(listaIdNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Calls the DAO method spelled getDuplicataByListIdDup (List, not Lista), so search for
        /// that name when tracing the query. Takes non-nullable ids.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByListaIdDup(List<int> listaIdDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByListIdDup(listaIdDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads the duplicatas tied to one CTRC id, without empresa filtering and without
        /// expansion.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdCTRC(int idCTRC)
        {
            try
            {
                return dAOFinanceiro.getDuplicataByIdCTRC(idCTRC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Query Script

        /// <summary>
        /// Runs the client query for every empresa, then filters with filtraEmpresaDuplicataScript,
        /// which keeps rows of allowed empresas plus rows whose IDEMP is null.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdCliente(
            int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByIdCliente(idCliente);

                // Example: with allowed empresas {1, 3} and rows whose IDEMP is 1, 2 and null, the
                // rows with 1 and null are returned and the row with 2 is dropped.
                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same flow as getDuplicataScriptByIdCliente but keyed by the document string. No
        /// normalization of cnpjCpf (punctuation, length) is done here before it reaches the DAO.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByCnpjCpf(
            string cnpjCpf, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByCnpjCpf(cnpjCpf);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unfiltered single-row read. The overload that takes listaEmpresaValida applies the
        /// empresa check to this same DAO result.
        /// </summary>
        public SC_Duplicata getDuplicataScriptByIdDup(int idDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reuses the list filter for one row: the row is placed in a one-element list and
        /// FirstOrDefault gives the row when kept, or null when its empresa is not allowed.
        /// Example: allowed {1, 3}; IDEMP 2 gives null, while IDEMP 3 or a null IDEMP gives the
        /// row.
        /// </summary>
        public SC_Duplicata getDuplicataScriptByIdDup
            (int idDup, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var dup = dAOFinanceiro.getDuplicataScriptByIdDup(idDup);
                var lista = new List<SC_Duplicata>();
                lista.Add(dup);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Calls the DAO method spelled getDuplicataScriptByListIdDup and applies no empresa filter
        /// to the rows.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByListaIdDup(List<int> listaIdDup)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByListIdDup(listaIdDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// One-argument form with no empresa filter. The overload that takes listaEmpresaValida
        /// runs the same query and then drops rows of other empresas.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdNota(int idNota)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Failures go through Excecao.lancarExcecaoInnerException instead of lancarExcecao, so the
        /// exception the caller gets may differ in shape from the neighboring Script queries.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Same DAO query as the one-argument getDuplicataScriptByIdNota, followed by the
        /// null-tolerant empresa filter.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdNota(int idNota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByIdNota(idNota);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The numero match itself, exact or partial, is defined by the DAO. Only the empresa
        /// filtering runs here, after the query.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByNumero(
            string numero, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByNumero(numero);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passes the decimal amount unchanged, so any matching tolerance or rounding is left to
        /// the DAO. Results are then filtered by empresa.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByValorBruto(
            Decimal valorBruto, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByValorBruto(valorBruto);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Queries by vendedor id across empresas, then keeps allowed empresas and rows with a null
        /// IDEMP.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdVen(
            int idVen, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByIdVen(idVen);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passes the start and end dates unchanged. Whether the ends are inclusive and whether
        /// times of day count is decided in the DAO.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByPeriodoEmissao(
            DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByPeriodoEmissao(dataInicio, dataFim);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes an explicit idEmp and applies no listaEmpresaValida filter, so the caller must
        /// pass an empresa it may see.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByNumeroIdEmp(string numero, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByNumeroIdEmp(numero, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Combines direction (isRecebimento), status and client in the query, then filters by
        /// empresa as the other Script queries do.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDupCliente(
            bool isRecebimento, int idStatusDup, int idCliente,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByRecebStatusDupCliente(isRecebimento, idStatusDup, idCliente);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same as the previous method without the client criterion, so the unfiltered result
        /// covers every client before the empresa filter.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDup(
            bool isRecebimento, int idStatusDup,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByRecebStatusDup(isRecebimento, idStatusDup);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a due-date range and a NaturezaFinanceira id to the direction and status criteria.
        /// The arguments are forwarded in the order the DAO expects.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDupVencNatFin(
            bool isRecebimento, int idStatusDup,
            DateTime dataVencInicio, DateTime dataVencFim, int idNatFin,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByRecebStatusDupVencNatFin(
                    isRecebimento, idStatusDup, dataVencInicio, dataVencFim, idNatFin);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters by creation period and direction. The null-IDEMP rows kept by the filter are
        /// returned together with the allowed empresas' rows.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByPeriodoCriacaoRecebimento(
            DateTime dataCriacaoInicio, DateTime dataCriacaoFim, bool isRecebimento,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByPeriodoCriacaoRecebimento(
                    dataCriacaoInicio, dataCriacaoFim, isRecebimento);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes only a due-date start, with no end, so the upper bound, if any, comes from the DAO
        /// query.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByAPagarSintetico(
            DateTime dataVencimentoInicio,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByAPagarSintetico(dataVencimentoInicio);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Status plus due-date range, then the empresa filter; the variant that follows adds a
        /// NaturezaFinanceira id.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByOrcamentoCaixa(
            int idStatusDup, DateTime dataVencInicio, DateTime dataVencFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByOrcamentoCaixa(
                        idStatusDup, dataVencInicio, dataVencFim);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same as getDuplicataScriptByOrcamentoCaixa with an extra idNatFin criterion passed last.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByOrcamentoCaixaIdNatFin(
            int idStatusDup, DateTime dataVencInicio, DateTime dataVencFim, int idNatFin,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByOrcamentoCaixaIdNatFin(
                        idStatusDup, dataVencInicio, dataVencFim, idNatFin);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
                
        /// <summary>
        /// Emission period plus type id, then the empresa filter. The dates are forwarded
        /// unchanged.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByPeriodoEmissaoTipoDup(
            DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idTipoDup,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByPeriodoEmissaoTipoDup(
                    dataEmissaoInicio, dataEmissaoFim, idTipoDup);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Status and type only, with no date bounds, so the row count grows with the whole history
        /// before filtering.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByStatusTipoDup(
            int idStatusDup, int idTipoDup,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByStatusTipoDup(
                        idStatusDup, idTipoDup);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads the duplicatas tied to one extrato id, then applies the null-tolerant empresa
        /// filter.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdExtrato(
            int idExtrato, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByIdExtrato(idExtrato);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Scoped by an explicit idEmp and not passed through listaEmpresaValida, like
        /// getDuplicataScriptByNumeroIdEmp.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByBoletosAImprimir(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptByBoletosAImprimir(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes no query parameters; the whole DAO result is narrowed only by the empresa filter.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByResolverNoBanco(
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByResolverNoBanco();

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Baixa date range with a CTRC relation, as the DAO defines it, followed by the empresa
        /// filter.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByBaixadoCTRCRelacionado(
            DateTime dataBaixaInicio, DateTime dataBaixaFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByBaixadoCTRCRelacionado(
                        dataBaixaInicio, dataBaixaFim);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Separate DAO query from getDuplicataScriptByIdCliente but the same filtering, so the two
        /// return the same row type under the same empresa rules.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdClienteBackground(
            int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataScriptByIdClienteBackground(idCliente);

                lista = filtraEmpresaDuplicataScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        
        /// <summary>
        /// Returns SC_DuplicataRecebida rows and so uses filtraEmpresaDuplicataRecebidaScript.
        /// mostrarVendaFranquia is passed to the DAO and is not used in the in-memory filter.
        /// </summary>
        public List<SC_DuplicataRecebida> getDuplicataRecebidaScriptByPeriodoBaixaReceb(
            DateTime dataInicioBaixa, DateTime dataFimBaixa, bool isRecebimento,
            bool mostrarVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataRecebidaScriptByPeriodoBaixaReceb(
                    dataInicioBaixa, dataFimBaixa, isRecebimento, mostrarVendaFranquia);

                lista = filtraEmpresaDuplicataRecebidaScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same as the baixa-period method but bounded by extrato dates; filtering and null-IDEMP
        /// handling are the same.
        /// </summary>
        public List<SC_DuplicataRecebida> getDuplicataRecebidaScriptByPeriodoExtratoReceb(
            DateTime dataInicioExtrato, DateTime dataFimExtrato, bool isRecebimento,
            bool mostrarVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataRecebidaScriptByPeriodoExtratoReceb(
                    dataInicioExtrato, dataFimExtrato, isRecebimento, mostrarVendaFranquia);

                lista = filtraEmpresaDuplicataRecebidaScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
                
        /// <summary>
        /// Remessa rows are selected by an explicit empresa, emission range, caixa and CNAB status.
        /// No listaEmpresaValida filter applies, and cnabStatus is an int here while the update
        /// methods use short.
        /// </summary>
        public List<SC_DuplicataRemessa> getDuplicataScriptRemessaByArquivo(
            int idEmp, DateTime dataEmissaoInicio, DateTime dataEmissaoFim,
            int idCaixa, int cnabStatus)
        {
            try
            {
                return dAOFinanceiro.getDuplicataScriptRemessaByArquivo(
                        idEmp, dataEmissaoInicio, dataEmissaoFim, idCaixa, cnabStatus);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Filtra Empresa

        /// <summary>
        /// Filter for BD_Duplicata lists. The empresa ids are taken from listaEmpresaValida and
        /// each row's IDEMP is compared directly, so this filter has no null-empresa rule.
        /// </summary>
        private List<BD_Duplicata> filtraEmpresaDuplicata
            (List<BD_Duplicata> listaBD_Duplicata,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Duplicate empresa ids are harmless because Contains only asks whether an id is
                // present. Each Contains call scans the whole list, so the cost grows with rows
                // times empresas.
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                // FindAll builds a new list, and the list object the DAO returned is left
                // unchanged. An empty listaEmpresaValida removes every row.
                listaBD_Duplicata = listaBD_Duplicata.FindAll(row => listaIdEmp.Contains(row.IDEMP));

                return listaBD_Duplicata;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps a row when its IDEMP is among the allowed empresas or when IDEMP is null. Rows
        /// with no empresa are therefore visible to every caller of the Script queries.
        /// </summary>
        private List<SC_Duplicata> filtraEmpresaDuplicataScript
            (List<SC_Duplicata> listaSC_Duplicata,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                // GetValueOrDefault maps null to 0, but the '|| row.IDEMP == null' clause keeps
                // null rows even when 0 is not an allowed id. Example: allowed {5}; IDEMP null is
                // kept, IDEMP 0 is dropped, IDEMP 5 is kept.
                listaSC_Duplicata = listaSC_Duplicata.Where(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null).ToList();

                return listaSC_Duplicata;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Applies the same rule as filtraEmpresaDuplicataScript to SC_DuplicataRecebida rows,
        /// using FindAll in place of Where/ToList, with the same result.
        /// </summary>
        private List<SC_DuplicataRecebida> filtraEmpresaDuplicataRecebidaScript(
            List<SC_DuplicataRecebida> listaSC_DuplicataRecebida,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_DuplicataRecebida = listaSC_DuplicataRecebida.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null);

                return listaSC_DuplicataRecebida;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Takes only the duplicata id. The value written for the carta de cobrança flag is set in
        /// the DAO. setDuplicataInadUpdateCartaCobranca is the DuplicataInad counterpart.
        /// </summary>
        public void setDuplicataUpdateCartaCobranca(int idDup)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateCartaCobranca(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike the other setters, this returns a decimal from the DAO, passed back unchanged to
        /// the caller.
        /// </summary>
        public decimal setDuplicataUpdateValorLiquido(int idDup)
        {
            try
            {
                return dAOFinanceiro.setDuplicataUpdateValorLiquido(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idOrc is nullable, so passing null is how a caller asks the DAO to clear the link.
        /// Failures carry an IdOrc-specific prefix.
        /// </summary>
        public void setDuplicataUpdateIdOrc(int idDup, int? idOrc)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateIdOrc(idDup, idOrc);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata IdOrc (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Seven positional arguments, five of them numeric (two ints, three decimals), go to the
        /// DAO in this exact order. Swapping VALORJUROS and VALORDESCONTO would still compile and
        /// write wrong values.
        /// </summary>
        public void setDuplicataUpdateLiquidacao
            (int idDup, int idStatusDup, DateTime? DATABAIXA, decimal VALORBAIXA, decimal VALORJUROS, decimal VALORDESCONTO, int IDTIPOREC)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateLiquidacao(idDup, idStatusDup, DATABAIXA, VALORBAIXA, VALORJUROS, VALORDESCONTO, IDTIPOREC);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same arguments as setDuplicataUpdateLiquidacao minus IDTIPOREC, sent to a separate DAO
        /// method.
        /// </summary>
        public void setDuplicataUpdateBaixaDP
            (int idDup, int idStatusDup, DateTime? DATABAIXA, decimal VALORBAIXA, decimal VALORJUROS, decimal VALORDESCONTO)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateBaixaDP(idDup, idStatusDup, DATABAIXA, VALORBAIXA, VALORJUROS, VALORDESCONTO);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Calls the same DAO method, updateDuplicataIdStatusDupByIdDup, as the public method of
        /// that name further down. The two entry points differ only in name.
        /// </summary>
        public void setDuplicataUpdateIdStatusDup(int idDup, int idStatusDup)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIdStatusDupByIdDup(idDup, idStatusDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes a non-nullable idCaixa, so this setter cannot clear the caixa;
        /// setDuplicataUpdateTelaDetalhes accepts a nullable one.
        /// </summary>
        public void setDuplicataUpdateIdCaixa(int idDup, int idCaixa)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateIdCaixa(idDup, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes the tipo de recebimento id given; it is not checked against
        /// getTipoRecebimentoByTodos here.
        /// </summary>
        public void setDuplicataUpdateIdTipoRec(int idDup, int idTipoRec)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateIdTipoRec(idDup, idTipoRec);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Differs from setDuplicataUpdateBaixaDP by one letter in its name and by taking no juros
        /// or desconto, and it calls a different DAO method. Failures get a 'baixarDP' prefix.
        /// </summary>
        public void setDuplicataUpdateBaixarDP(
            int idDup, int idStatusDup, DateTime? dataBaixa, decimal valorBaixa)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateBaixarDP(idDup, idStatusDup, dataBaixa, valorBaixa);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata baixarDP (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets status, baixa date and an optional orçamento id in one DAO call; the dates and ids
        /// are passed through unchanged.
        /// </summary>
        public void setDuplicataUpdateDefinirCredito(
            int idDup, int idStatusDup, DateTime? dataBaixa, int? idOrc)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateDefinirCredito(idDup, idStatusDup, dataBaixa, idOrc);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata definirCredito (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes the barcode and CNAB numbers for one duplicata.
        /// setDuplicataInadUpdateCodigoBarras calls this same DAO method.
        /// </summary>
        public void setDuplicataUpdateCodigoBarras
            (int idDup, string barrasNumero, string barrasCodigo, string barrasDigitavel, 
            string CNABNumero, string cnabNumeroCorrespondente)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateCodigoBarras(
                    idDup, barrasNumero, barrasCodigo, barrasDigitavel, CNABNumero, cnabNumeroCorrespondente);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata codigoBarras (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// cnabStatus is a nullable short, so null can be written. updateDuplicataCnabStatusByIdDup
        /// takes a non-nullable short and calls a different DAO method.
        /// </summary>
        public void setDuplicataUpdateCnabStatus(int idDup, short? cnabStatus)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateCnabStatus(idDup, cnabStatus);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata cnabStatus (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Passes fifteen values from the detail screen. valorLiquido arrives already computed and
        /// is not derived here from bruto, juros and desconto. The DuplicataInad and
        /// DuplicataCompra variants take the same fifteen arguments in the same order.
        /// </summary>
        public void setDuplicataUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin, 
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia, 
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateTelaDetalhes(idDup, idCaixa, idTipoRec, idStatusCobranca, idNatFin, 
                        valorBruto, valorJuros, valorDesconto, valorLiquido, percJurosDia,
                        textoImpresso,  usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicata telaDetalhes (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Seventeen arguments, including empresa, CNPJ, client and numero, which the non-avulso
        /// update does not take. idEmp is nullable and idCliente is not.
        /// </summary>
        public void setDuplicataUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateTelaDetalhesAvulso(idDup, idCaixa, idNatFin,
                    valorBruto, valorJuros, valorDesconto, valorLiquido,
                    textoImpresso, usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao,
                    idEmp, cnpj, idCliente, numero, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// dataCancel is nullable, so a status change can also clear the cancellation date.
        /// </summary>
        public void setDuplicataUpdateStatusDataCancel(int idDup, int idStatusDup, DateTime? dataCancel)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateStatusDataCancel(idDup, idStatusDup, dataCancel);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes a non-nullable date, so this cannot clear the expected baixa date.
        /// </summary>
        public void setDuplicataUpdateDataPrevBaixa(int idDup, DateTime dataPrevBaixa)
        {
            try
            {
                dAOFinanceiro.setDuplicataUpdateDataPrevBaixa(idDup, dataPrevBaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Calls a different DAO method from updateDuplicataValorDevolucaoByIdDup. No arithmetic is
        /// done here; the amount is forwarded unchanged.
        /// </summary>
        public void updateDuplicataSomaValorDevolucaoByIdDup(int idDup, decimal somaValorDevolucao)
        {
            try
            {
                dAOFinanceiro.updateDuplicataSomaValorDevolucaoByIdDup(idDup, somaValorDevolucao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Failures go through lancarExcecaoInnerException, unlike the Soma variant above, which
        /// uses lancarExcecao.
        /// </summary>
        public void updateDuplicataValorDevolucaoByIdDup(int idDup, decimal valorDevolucao)
        {
            try
            {
                dAOFinanceiro.updateDuplicataValorDevolucaoByIdDup(idDup, valorDevolucao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// idNota is nullable, so passing null asks the DAO to detach the duplicata from its nota.
        /// </summary>
        public void updateDuplicataIdNotaByIdDup(int idDup, int? idNota)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIdNotaByIdDup(idDup, idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sets the printed flag on one duplicata. updateDuplicataIsImpressoByIdNota does the same
        /// for every duplicata of a nota.
        /// </summary>
        public void updateDuplicataIsImpressoByIdDup(int idDup, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIsImpressoByIdDup(idDup, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Moves the duplicatas that match an old nota and a status to idNotaNovo, which may be
        /// null. The DuplicataInad counterpart takes the same three arguments.
        /// </summary>
        public void updateDuplicataIdNotaByIdNotaStatusDup
            (int idNotaAnterior, int idStatusDup, int? idNotaNovo)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIdNotaByIdNotaStatusDup(idNotaAnterior, idStatusDup, idNotaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Only idNota and the new status are passed; which rows count as non-pending is decided by
        /// the DAO.
        /// </summary>
        public void updateDuplicataStatusByNotaNaoPendente(int idNota, int idStatusDupNovo)
        {
            try
            {
                dAOFinanceiro.updateDuplicataStatusByNotaNaoPendente(idNota, idStatusDupNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Applies one status to every id in the list in a single DAO call. An empty or duplicated
        /// list is forwarded unchanged.
        /// </summary>
        public void updateDuplicataStatusByListaIdDup(List<int> listaIdDup, int idStatusDup)
        {
            try
            {
                dAOFinanceiro.updateDuplicataStatusByListaIdDup(listaIdDup, idStatusDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nota-wide form of updateDuplicataIsImpressoByIdDup, also mirrored for DuplicataInad.
        /// </summary>
        public void updateDuplicataIsImpressoByIdNota(int idNota, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIsImpressoByIdNota(idNota, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The rows marked are chosen by a date range, caixa and empresa, the same kind of criteria
        /// getDuplicataScriptRemessaByArquivo uses to list them.
        /// </summary>
        public void updateDuplicataCnabStatusByArquivoEnviado
            (DateTime dataInicio, DateTime dataFim, int idCaixa, int idEmp)
        {
            try
            {
                dAOFinanceiro.updateDuplicataCnabStatusByArquivoEnviado(dataInicio, dataFim, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes only idDup and returns a nullable int from the DAO. The destination status is
        /// chosen there, not computed here.
        /// </summary>
        public int? updateDuplicataIdStatusDupByIdStatusDestino
            (int idDup)
        {
            try
            {
                return dAOFinanceiro.updateDuplicataIdStatusDupByIdStatusDestino(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites juros with the value given; no recalculation of valor líquido happens here.
        /// </summary>
        public void updateDuplicataValorJurosByIdDup(int idDup, decimal valorJuros)
        {
            try
            {
                dAOFinanceiro.updateDuplicataValorJurosByIdDup(
                    idDup, valorJuros);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// dataBaixa is nullable, so passing null clears the baixa date.
        /// </summary>
        public void updateDuplicataDataBaixaByIdDup(int idDup, DateTime? dataBaixa)
        {
            try
            {
                dAOFinanceiro.updateDuplicataDataBaixaByIdDup(
                    idDup, dataBaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes the numero text unchanged. The scalar MaxNumero methods further down can supply
        /// the current maximum a caller builds on.
        /// </summary>
        public void updateDuplicataNumeroByIdDup(int idDup, string numero)
        {
            try
            {
                dAOFinanceiro.updateDuplicataNumeroByIdDup(
                    idDup, numero);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same DAO call as setDuplicataUpdateIdStatusDup above, reached here under the DAO's own
        /// name.
        /// </summary>
        public void updateDuplicataIdStatusDupByIdDup(int idDup, int idStatusDup)
        {
            try
            {
                dAOFinanceiro.updateDuplicataIdStatusDupByIdDup(
                    idDup, idStatusDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes valorCredito for one duplicata. The fourth insertDuplicata overload is the one
        /// that can set it at creation.
        /// </summary>
        public void updateDuplicataValorCreditoByIdDup(int idDup, decimal valorCredito)
        {
            try
            {
                dAOFinanceiro.updateDuplicataValorCreditoByIdDup(
                    idDup, valorCredito);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Non-nullable short counterpart of setDuplicataUpdateCnabStatus, routed to a different
        /// DAO method.
        /// </summary>
        public void updateDuplicataCnabStatusByIdDup(int idDup, short cnabStatus)
        {
            try
            {
                dAOFinanceiro.updateDuplicataCnabStatusByIdDup(
                    idDup, cnabStatus);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites valorDesconto only. scalarDuplicataValorDescontoByIdDup reads it back.
        /// </summary>
        public void updateDuplicataValorDescontoByIdDup(int idDup, decimal valorDesconto)
        {
            try
            {
                dAOFinanceiro.updateDuplicataValorDescontoByIdDup(
                    idDup, valorDesconto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// First of four insertDuplicata overloads. Each later one adds parameters (idNotaCompra
        /// and idCTRC, then idCTRCEmitido, then valorCredito), and all forward positionally to a
        /// DAO overload with the same list. The caller supplies idDup, so the key is not generated
        /// here. Failures in this overload get a context prefix.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel, 
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            string textoImpresso, DateTime dataCriacao, DateTime dataVencimento, DateTime dataEmissao,
            DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel, 
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros, 
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta, 
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin, 
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp)
        {
            try
            {
                dAOFinanceiro.insertDuplicata(
                    idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                    cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                    textoImpresso, dataCriacao, dataVencimento, dataEmissao,
                    dataBaixa, dataPrevBaixa, dataCancel,
                    valorBruto, valorLiquido, valorBaixa, valorJuros,
                    valorDesconto, valorDespesasAcessorias, valorMulta, 
                    valorAdiantamento, valorDevolucao, percJurosDia,
                    idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                    idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                    usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                    isCartaCobranca, idStatusCobranca, idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao inserir duplicata (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Adds idNotaCompra and idCTRC right after idNota; those parameters are the only
        /// difference from the first overload. Errors go through Excecao.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota, 
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp)
        {
            try
            {
                dAOFinanceiro.insertDuplicata(
                    idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                    cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                    idNotaCompra, idCTRC,textoImpresso, dataCriacao, dataVencimento, 
                    dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                    valorBruto, valorLiquido, valorBaixa, valorJuros,
                    valorDesconto, valorDespesasAcessorias, valorMulta,
                    valorAdiantamento, valorDevolucao, percJurosDia,
                    idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                    idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                    usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                    isCartaCobranca, idStatusCobranca, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        
        /// <summary>
        /// Adds idCTRCEmitido as the last parameter. Overload resolution works only when every
        /// argument is supplied, because none has a default value.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp, int? idCTRCEmitido)
        {
            try
            {
                dAOFinanceiro.insertDuplicata(
                    idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                    cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                    idNotaCompra, idCTRC, textoImpresso, dataCriacao, dataVencimento,
                    dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                    valorBruto, valorLiquido, valorBaixa, valorJuros,
                    valorDesconto, valorDespesasAcessorias, valorMulta,
                    valorAdiantamento, valorDevolucao, percJurosDia,
                    idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                    idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                    usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                    isCartaCobranca, idStatusCobranca, idEmp, idCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The only overload carrying valorCredito, placed between valorDevolucao and percJurosDia.
        /// All three are decimals, so an out-of-order call still compiles and stores the values in
        /// the wrong columns.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal valorCredito, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, 
            string usuarioCriacao, DateTime dataAlteracao, string cnpj, bool isCartaCobranca, 
            int idStatusCobranca, int? idEmp, int? idCTRCEmitido)
        {
            try
            {
                dAOFinanceiro.insertDuplicata(
                    idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                    cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                    idNotaCompra, idCTRC, textoImpresso, dataCriacao, dataVencimento,
                    dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                    valorBruto, valorLiquido, valorBaixa, valorJuros,
                    valorDesconto, valorDespesasAcessorias, valorMulta,
                    valorAdiantamento, valorDevolucao, valorCredito, percJurosDia,
                    idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                    idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                    usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                    isCartaCobranca, idStatusCobranca, idEmp, idCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the Duplicata row only. The matching DuplicataInad, DuplicataCompra and
        /// DupAcerto deletes are separate methods that the caller has to invoke.
        /// </summary>
        public void deleteDuplicataByIdDup(int idDup)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Scalar

        /// <summary>
        /// Returns the highest numero as an int? for the given empresa, client, type and nota
        /// numero, or null when the DAO finds none.
        /// </summary>
        public int? scalarDuplicataMaxNumeroByNumeroNota(int idEmp, int idCliente, int idTipoDup, string numeroNota)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataMaxNumeroByNumeroNota(idEmp, idCliente, idTipoDup, numeroNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same query criteria as the int version but returns long?, for numeros beyond the int
        /// range.
        /// </summary>
        public long? scalarDuplicataMaxNumeroByNumeroNotaLong(int idEmp, int idCliente, int idTipoDup, string numeroNota)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataMaxNumeroByNumeroNotaLong(idEmp, idCliente, idTipoDup, numeroNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the count as a plain int, so there is no null case to handle.
        /// </summary>
        public int scalarDuplicataCountByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataCountByIdNotaCompra(idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nullable decimal: null tells a missing value apart from a stored zero.
        /// </summary>
        public decimal? scalarDuplicataValorDescontoByIdDup(int idDup)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataValorDescontoByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads valor líquido without recomputing it, unlike setDuplicataUpdateValorLiquido, which
        /// returns a value after its update.
        /// </summary>
        public decimal? scalarDuplicataValorLiquidoByIdDup(int idDup)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataValorLiquidoByIdDup(idDup);

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the maximum numero as a string, so any numeric increment is left to the caller.
        /// </summary>
        public string scalarDuplicataMaxNumeroByIdEmpVenda(int idEmp)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataMaxNumeroByIdEmpVenda(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// String maximum scoped by empresa, type and direction; the caller parses it if an
        /// increment is needed.
        /// </summary>
        public string scalarDuplicataMaxNumeroByEmpTipoDupRecebimento
            (int idEmp, int idTipoDup, bool isRecebimento)
        {
            try
            {
                return dAOFinanceiro.scalarDuplicataMaxNumeroByEmpTipoDupRecebimento(idEmp, idTipoDup, isRecebimento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region Duplicata Inadimplente

        /// <summary>
        /// Reads BD_DuplicataInad rows for one client without empresa filtering. Failures get a
        /// prefix naming duplicataInad.
        /// </summary>
        public List<BD_DuplicataInad> getDuplicataInadByIdCliente(int idCliente)
        {
            try
            {
                return dAOFinanceiro.getDuplicataInadByIdCliente(idCliente);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter duplicataInad por idCliente (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// dataHoje comes from the caller rather than the clock, so 'today' for the CRM query is
        /// whatever date is passed. The rows then go through filtraEmpresaDuplicataInadScript.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByCRM(
            DateTime dataHoje, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByCRM(dataHoje);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Status and direction only; every empresa's rows are read, then reduced to allowed
        /// empresas and null-IDEMP rows.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByStatusDupReceb(
            int idStatusDup, bool isRecebimento,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByStatusDupReceb(
                    idStatusDup, isRecebimento);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
                
        /// <summary>
        /// isPodeBaixar is a plain bool forwarded to the DAO; what qualifies a row is defined in
        /// the query.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByPodeBaixarReceb(
            bool isPodeBaixar, bool isRecebimento,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByPodeBaixarReceb(
                    isPodeBaixar, isRecebimento);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes both an explicit idEmp and listaEmpresaValida. The query narrows to idEmp first,
        /// so an idEmp outside the allowed list gives only rows whose IDEMP is null.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByStatusDupRecebEmp(
            int idStatusDup, bool isRecebimento, int idEmp, bool mostrarVendaFranquia,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByStatusDupRecebEmp(
                    idStatusDup, isRecebimento, idEmp, mostrarVendaFranquia);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        
        /// <summary>
        /// Adds a tipo de recebimento id to the status and direction criteria, followed by the
        /// usual empresa filter.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByTipoRecStatusReceb(
            int idStatusDup, bool isRecebimento, int idTipoRec,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByTipoRecStatusReceb(
                    idStatusDup, isRecebimento, idTipoRec);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        
        /// <summary>
        /// Client-scoped variant of the status and direction query, filtered by empresa afterwards.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByClienteStatusReceb(
            int idStatusDup, bool isRecebimento, int idCliente,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByClienteStatusReceb(
                    idStatusDup, isRecebimento, idCliente);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The most specific Inad query: status, direction, client, empresa, due-date range and the
        /// franchise flag, all passed positionally in the DAO's order.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByClienteStatusRecebEmpPeriodoVenc(
            int idStatusDup, bool isRecebimento, int idCliente, int idEmp,
            DateTime dataInicioVenc, DateTime dataFimVenc, bool mostrarVendaFranquia, 
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByClienteStatusRecebEmpPeriodoVenc(
                            idStatusDup, isRecebimento, idCliente, idEmp, dataInicioVenc, dataFimVenc, mostrarVendaFranquia);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
                
        /// <summary>
        /// Due-date range with status and direction, for all clients, then the empresa filter.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencStatusReceb(
            int idStatusDup, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim, 
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByPeriodoVencStatusReceb(
                            idStatusDup, isRecebimento, dataVencInicio, dataVencFim);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds idEmp and mostrarVendaFranquia to the previous variant. The same
        /// idEmp-versus-allowed-list interplay as in getDuplicataInadScriptByStatusDupRecebEmp
        /// applies.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencStatusRecebEmp(
            int idStatusDup, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim,
            int idEmp, bool mostrarVendaFranquia, 
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByPeriodoVencStatusRecebEmp(
                            idStatusDup, isRecebimento, dataVencInicio, dataVencFim, 
                            idEmp, mostrarVendaFranquia);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Scoped by an explicit idEmp and not filtered through listaEmpresaValida.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByLiquidacao(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getDuplicataInadScriptByLiquidacao(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// General delinquency list as of the dataHoje the caller supplies, filtered by empresa.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadGeral(
            DateTime dataHoje, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadGeral(dataHoje);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Per-client form of the general delinquency query; dataHoje is again supplied by the
        /// caller.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadCliente
            (DateTime dataHoje, int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadCliente(dataHoje, idCliente);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Uses a due-date range instead of a 'today' date, so the caller sets both ends of the
        /// window.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadPeriodoVenc
            (DateTime dataInicioVenc, DateTime dataFimVenc, 
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadPeriodoVenc(dataInicioVenc, dataFimVenc);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike the other Inad Script methods, listaEmpresaValida sits in the middle of the
        /// parameters. idStatusCobrancaPorLoja is sent to the DAO as its third argument after
        /// dataHoje and idVen.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadVendedor
            (DateTime dataHoje, int idVen, List<BD_Empresa> listaEmpresaValida, 
            int idStatusCobrancaPorLoja)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadVendedor(
                    dataHoje, idVen, idStatusCobrancaPorLoja);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same shape as getDuplicataInadScriptByInadGeral with a different DAO query.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadJudicial
            (DateTime dataHoje, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadJudicial(dataHoje);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a status de cobrança id to the date-based delinquency query.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadStatusCobr(
            DateTime dataHoje, int idStatusCobranca,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadStatusCobr(dataHoje, idStatusCobranca);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The caller passes dataOntem (named for the previous day); this method does not compute
        /// it from dataHoje.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadCartaCobranca(
            DateTime dataOntem, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByInadCartaCobranca(dataOntem);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Client-scoped form of getDuplicataInadScriptByPodeBaixarReceb.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByClientePodeBaixar(
            bool isPodeBaixar, bool isRecebimento, int idCliente,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByClientePodeBaixar(
                    isPodeBaixar, isRecebimento, idCliente);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Tipo de recebimento form of the pode-baixar query.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByTipoRecPodeBaixar(
            bool isPodeBaixar, bool isRecebimento, int idTipoRec,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByTipoRecPodeBaixar(
                    isPodeBaixar, isRecebimento, idTipoRec);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Due-date range form of the pode-baixar query; the dates are passed unchanged.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencPodeBaixar(
            bool isPodeBaixar, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDuplicataInadScriptByPeriodoVencPodeBaixar(
                    isPodeBaixar, isRecebimento, dataVencInicio, dataVencFim);

                lista = filtraEmpresaDuplicataInadScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Scalar

        /// <summary>
        /// Unlike the Script queries, the empresa restriction here goes into the DAO query instead
        /// of being applied in memory. The empresa ids are converted to int? because that is the
        /// list type the DAO method takes. Example: empresas with IDEMP 1 and 4 become a
        /// List&lt;int?&gt; holding 1 and 4.
        /// </summary>
        public decimal? scalarDuplicataInadSumValorBruto
            (int idStatusDup, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Cast<int?> boxes each int and unboxes it as a nullable int; no null entries can
                // come out of this conversion.
                var listaIdEmpresa = listaEmpresaValida.Select(row => row.IDEMP).Cast<int?>().ToList();

                return dAOFinanceiro.scalarDuplicataInadSumValorBruto(idStatusDup, listaIdEmpresa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same conversion as scalarDuplicataInadSumValorBruto, with a vendedor id passed first.
        /// </summary>
        public decimal? scalarDuplicataInadSumValorBrutoVen
            (int idVen, int idStatusDup, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmpresa = listaEmpresaValida.Select(row => row.IDEMP).Cast<int?>().ToList();

                return dAOFinanceiro.scalarDuplicataInadSumValorBrutoVen(idVen, idStatusDup, listaIdEmpresa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Duplicata Inadimplente - Script

        /// <summary>
        /// Reads SC_DupInadAcertoCarro rows by departure date and filters them with
        /// filtraEmpresaDupInadAcertoCarroScript, which keeps null-IDEMP rows.
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByDataSaida(
            DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDupInadAcertoCarroByDataSaida(dataSaida);

                lista = filtraEmpresaDupInadAcertoCarroScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The two confirmaEntrega ints are forwarded in order; what each one selects is defined in
        /// the DAO query.
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByConfirma
            (int confirmaEntrega1, int confirmaEntrega2, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDupInadAcertoCarroByConfirma(confirmaEntrega1, confirmaEntrega2);

                lista = filtraEmpresaDupInadAcertoCarroScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same row type and filter as getDupInadAcertoCarroByDataSaida, with a different DAO query
        /// on the same date parameter.
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByDPsAntigas
            (DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getDupInadAcertoCarroByDPsAntigas(dataSaida);

                lista = filtraEmpresaDupInadAcertoCarroScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Filtra Empresa

        /// <summary>
        /// Same null-tolerant rule as filtraEmpresaDuplicataScript, applied to SC_DuplicataInad
        /// rows.
        /// </summary>
        private List<SC_DuplicataInad> filtraEmpresaDuplicataInadScript
            (List<SC_DuplicataInad> listaSC_DuplicataInad,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_DuplicataInad = listaSC_DuplicataInad.Where(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null).ToList();

                return listaSC_DuplicataInad;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same rule again for SC_DupInadAcertoCarro rows: allowed empresas plus null IDEMP.
        /// </summary>
        private List<SC_DupInadAcertoCarro> filtraEmpresaDupInadAcertoCarroScript
            (List<SC_DupInadAcertoCarro> listaSC_DupInadAcertoCarro,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_DupInadAcertoCarro = listaSC_DupInadAcertoCarro.Where(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null).ToList();

                return listaSC_DupInadAcertoCarro;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// DuplicataInad counterpart of setDuplicataUpdateCartaCobranca. Updating one table does
        /// not update the other, so callers that keep both in step call both.
        /// </summary>
        public void setDuplicataInadUpdateCartaCobranca(int idDup)
        {
            try
            {
                dAOFinanceiro.setDuplicataInadUpdateCartaCobranca(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Failures are prefixed with text naming duplicataCompra, so the Message does not identify
        /// this as the DuplicataInad method.
        /// </summary>
        public void setDuplicataInadUpdateCnabStatus(int idDup, short? cnabStatus)
        {
            try
            {
                dAOFinanceiro.setDuplicataInadUpdateCnabStatus(idDup, cnabStatus);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar duplicataCompra cnabStatus (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same fifteen arguments as setDuplicataUpdateTelaDetalhes, sent to the DuplicataInad DAO
        /// method. Failures get a DuplicataInad prefix.
        /// </summary>
        public void setDuplicataInadUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
            try
            {
                dAOFinanceiro.setDuplicataInadUpdateTelaDetalhes(idDup, idCaixa, idTipoRec, idStatusCobranca, idNatFin,
                        valorBruto, valorJuros, valorDesconto, valorLiquido, percJurosDia,
                        textoImpresso, usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar DuplicataInad telaDetalhes (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Seventeen-argument avulso form for DuplicataInad; its order matches
        /// setDuplicataUpdateTelaDetalhesAvulso.
        /// </summary>
        public void setDuplicataInadUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, 
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.setDuplicataInadUpdateTelaDetalhesAvulso(idDup, idCaixa, idNatFin, 
                    valorBruto, valorJuros, valorDesconto, valorLiquido, 
                    textoImpresso, usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao,
                    idEmp, cnpj, idCliente, numero, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void setDuplicataInadUpdateCodigoBarras
            (int idDup, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string CNABNumero, string cnabNumeroCorrespondente)
        {
            try
            {
                //Utiliza o mesmo METODO da DUPLICATA
                dAOFinanceiro.setDuplicataUpdateCodigoBarras(
                    idDup, barrasNumero, barrasCodigo, barrasDigitavel, CNABNumero, cnabNumeroCorrespondente);
            }
            catch (Exception ex)
            {
                // Since the DAO method is shared with Duplicata, a failure here comes from the
                // same code path as setDuplicataUpdateCodigoBarras.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Non-nullable date, as in the Duplicata version, so the expected baixa date cannot be
        /// cleared here.
        /// </summary>
        public void setDuplicataInadUpdateDataPrevBaixa(int idDup, DateTime dataPrevBaixa)
        {
            try
            {
                dAOFinanceiro.setDuplicataInadUpdateDataPrevBaixa(idDup, dataPrevBaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Printed flag for one DuplicataInad row; the per-nota form follows below.
        /// </summary>
        public void updateDuplicataInadIsImpressoByIdDup(int idDup, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.updateDuplicataInadIsImpressoByIdDup(idDup, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Mirrors updateDuplicataIdNotaByIdNotaStatusDup and, like it, reports failures through
        /// lancarExcecaoInnerException.
        /// </summary>
        public void updateDuplicataInadIdNotaByIdNotaStatusDup
            (int idNotaAnterior, int idStatusDup, int? idNotaNovo)
        {
            try
            {
                dAOFinanceiro.updateDuplicataInadIdNotaByIdNotaStatusDup(idNotaAnterior, idStatusDup, idNotaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// DuplicataInad form of updateDuplicataStatusByNotaNaoPendente, with the same two
        /// arguments.
        /// </summary>
        public void updateDuplicataInadStatusByNotaNaoPendente(int idNota, int idStatusDupNovo)
        {
            try
            {
                dAOFinanceiro.updateDuplicataInadStatusByNotaNaoPendente(idNota, idStatusDupNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nota-wide printed-flag update for DuplicataInad rows.
        /// </summary>
        public void updateDuplicataInadIsImpressoByIdNota(int idNota, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.updateDuplicataInadIsImpressoByIdNota(idNota, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes numero on the DuplicataInad row only; updateDuplicataNumeroByIdDup covers the
        /// Duplicata table.
        /// </summary>
        public void updateDuplicataInadNumeroByIdDup(int idDup, string numero)
        {
            try
            {
                dAOFinanceiro.updateDuplicataInadNumeroByIdDup(
                    idDup, numero);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Insert

        /// <summary>
        /// Receives only idDup, so the inserted row's values are read by the DAO from data
        /// identified by that id and are not passed in. Failures get a duplicataInad insert prefix.
        /// </summary>
        public void insertDuplicataInadByDuplicata(int idDup)
        {
            try
            {
                dAOFinanceiro.insertDuplicataInadByDuplicata(idDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao inserir duplicataInad (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes by duplicata id; the three deletes below remove DuplicataInad rows by nota or
        /// CTRC instead.
        /// </summary>
        public void deleteDuplicataInadByIdDup(int idDup)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataInadByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao deletar duplicataInad idDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Removes a nota's DuplicataInad rows whose status is not pending; the status test lives
        /// in the DAO.
        /// </summary>
        public void deleteDuplicataInadByIdNotaDiferentePendente(int idNota)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataInadByIdNotaDiferentePendente(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Removes every DuplicataInad row of the nota, with no status condition passed.
        /// </summary>
        public void deleteDuplicataInadByIdNota(int idNota)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataInadByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Deletes by emitted-CTRC id, parallel to the nota-based delete.
        /// </summary>
        public void deleteDuplicataInadByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataInadByIdCTRCEmitido(idCTRCEmitido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Duplicata Compra

        #region Update

        /// <summary>
        /// DuplicataCompra form of the fifteen-argument detail update. Failures are prefixed with
        /// text naming DuplicataCompra telaDetalhes.
        /// </summary>
        public void setDuplicataCompraUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
            try
            {
                dAOFinanceiro.setDuplicataCompraUpdateTelaDetalhes(idDup, idCaixa, idTipoRec, idStatusCobranca, idNatFin,
                        valorBruto, valorJuros, valorDesconto, valorLiquido, percJurosDia,
                        textoImpresso, usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar DuplicataCompra telaDetalhes (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Avulso detail update for DuplicataCompra, with the same seventeen arguments as the
        /// Duplicata and DuplicataInad versions.
        /// </summary>
        public void setDuplicataCompraUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, 
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                dAOFinanceiro.setDuplicataCompraUpdateTelaDetalhesAvulso(idDup, idCaixa, idNatFin,
                    valorBruto, valorJuros, valorDesconto, valorLiquido,
                    textoImpresso, usuarioAlteracao, dataVencimento, dataPrevBaixa, dataAlteracao,
                    idEmp, cnpj, idCliente, numero, isImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Insert

        /// <summary>
        /// Like insertDuplicataInadByDuplicata, only idDup is passed, and the DAO builds the row
        /// from it.
        /// </summary>
        public void insertDuplicataCompraByDuplicata(int idDup)
        {
            try
            {
                dAOFinanceiro.insertDuplicataCompraByDuplicata(idDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao inserir duplicataCompra (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Deletes the DuplicataCompra row for one id; the Duplicata row itself is not touched
        /// here.
        /// </summary>
        public void deleteDuplicataCompraByIdDup(int idDup)
        {
            try
            {
                dAOFinanceiro.deleteDuplicataCompraByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao deletar DuplicataCompra idDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #endregion

        #region ComissaoRepresentante

        #region Script

        /// <summary>
        /// Reads commission rows for one vendedor and date range, then filters with
        /// filtraEmpresaComissaoRepresentante, which drops null-IDEMP rows instead of keeping them.
        /// </summary>
        public List<SC_ComissaoRepresentante> getComissaoRepresentanteScriptByIdven(
            int idVen, DateTime dataInicio, DateTime dataFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getComissaoRepresentanteScriptByIdven(
                    idVen, dataInicio, dataFim);

                lista = filtraEmpresaComissaoRepresentante(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Filtra Empresa

        /// <summary>
        /// Unlike the Script filters, there is no null clause here: a null IDEMP becomes 0 and is
        /// kept only if an allowed empresa has IDEMP 0. Example: allowed {1, 2}; rows 1, 3 and null
        /// keep only row 1.
        /// </summary>
        private List<SC_ComissaoRepresentante> filtraEmpresaComissaoRepresentante
            (List<SC_ComissaoRepresentante> listaSC_Comissao,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_Comissao = listaSC_Comissao.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()));

                return listaSC_Comissao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #endregion

        #region CondPagamento

        /// <summary>
        /// Lists sales payment conditions for one empresa. The wrapping prefix ends in
        /// '(ServicoComercial)', so search for that text when tracing these failures.
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpVenda(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoByIdEmpVenda(idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter lista de condição de pagamento por empresa (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Purchase-side counterpart of getCondPagamentoByIdEmpVenda; errors go through Excecao.
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpCompra(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoByIdEmpCompra(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sorts in memory by DESCRICAO with the default string comparer, which is
        /// culture-sensitive and places null descriptions first. Rows with equal descriptions keep
        /// the DAO's order, because OrderBy is stable.
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByTodas()
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoByTodas().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Single CondPagamento by id; scalarCondPagamentoDescByIdCondPag reads just its
        /// description.
        /// </summary>
        public BD_CondPagamento getCondPagamentoByIdCondPag(int idCondPag)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoByIdCondPag(idCondPag);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adiantamento payment conditions for one empresa, straight from the DAO.
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpAdiantamentos(int idEmp)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoByIdEmpAdiantamentos(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #region Script

        /// <summary>
        /// Takes no arguments; the non-adiantamento selection is done in the DAO query.
        /// </summary>
        public List<SC_CondPagamentoClienteApp> getCondPagamentoScriptClienteAppByNaoAdiantamento()
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoScriptClienteAppByNaoAdiantamento();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Scalar

        /// <summary>
        /// Returns only the description string, avoiding the full row.
        /// </summary>
        public string scalarCondPagamentoDescByIdCondPag(int idCondPag)
        {
            try
            {
                return dAOFinanceiro.scalarCondPagamentoDescByIdCondPag(idCondPag);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns a nullable bool, so callers have to handle the null case in addition to true and
        /// false.
        /// </summary>
        public bool? scalarCondPagamentoIsAprazoEntregaByIdCondPag(int idCondPag)
        {
            try
            {
                return dAOFinanceiro.scalarCondPagamentoIsAprazoEntregaByIdCondPag(idCondPag);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region CondPagamentoPrazo

        /// <summary>
        /// Lists every prazo row for a payment condition. The wrapping prefix names
        /// ServicoComercial, like getCondPagamentoByIdEmpVenda.
        /// </summary>
        public List<BD_CondPagamentoPrazo> getCondPagamentoPrazoByIdCondPag(int idCondPag)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoPrazoByIdCondPag(idCondPag);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cond. pagamento prazo por idCondPag (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Picks one prazo by condition id and sequence number; the pair identifies the row.
        /// </summary>
        public BD_CondPagamentoPrazo getCondPagamentoPrazoByIdCondPagNseq(int idCondPag, int nseqCondPag)
        {
            try
            {
                return dAOFinanceiro.getCondPagamentoPrazoByIdCondPagNseq(idCondPag, nseqCondPag);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region DupStatus

        /// <summary>
        /// Public wrapper over the DAO call that preencheDuplicataRel also makes directly for
        /// BD_DupStatus.
        /// </summary>
        public BD_DupStatus getDupStatusByIdStatusDup(int idStatusDup)
        {
            try
            {
                return dAOFinanceiro.getDupStatusByIdStatusDup(idStatusDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region TipoRecebimento

        /// <summary>
        /// Full list of tipos de recebimento, wrapped with a TipoRecebimento prefix on failure.
        /// </summary>
        public List<BD_TipoRecebimento> getTipoRecebimentoByTodos()
        {
            try
            {
                return dAOFinanceiro.getTipoRecebimentoByTodos();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter TipoRecebimento todos (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Single tipo de recebimento by id; errors go through Excecao.
        /// </summary>
        public BD_TipoRecebimento getTipoRecebimentoByIdTipoRec(int idTipoRec)
        {
            try
            {
                return dAOFinanceiro.getTipoRecebimentoByIdTipoRec(idTipoRec);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region DupStatusCobranca

        /// <summary>
        /// Full list of DupStatusCobranca rows; no filtering or sorting is done here.
        /// </summary>
        public List<BD_DupStatusCobranca> getDupStatusCobrancaByTodos()
        {
            try
            {
                return dAOFinanceiro.getDupStatusCobrancaByTodos();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter DupStatusCobranca todos (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        #endregion

        #region NaturezaFinanceira

        /// <summary>
        /// Every NaturezaFinanceira row, active or not; getNaturezaFinanceiraByAtivo narrows by the
        /// ativo short value.
        /// </summary>
        public List<BD_NaturezaFinanceira> getNaturezaFinanceiraByTodos()
        {
            try
            {
                return dAOFinanceiro.getNaturezaFinanceiraByTodos();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter NaturezaFinanceira todos (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// ativo is a short passed unchanged, so the values it can take are defined by the data,
        /// not checked here.
        /// </summary>
        public List<BD_NaturezaFinanceira> getNaturezaFinanceiraByAtivo(short ativo)
        {
            try
            {
                return dAOFinanceiro.getNaturezaFinanceiraByAtivo(ativo);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter NaturezaFinanceira ativo (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Single NaturezaFinanceira by numeric id; getNaturezaFinanceiraByCodigo looks one up by
        /// its string code instead.
        /// </summary>
        public BD_NaturezaFinanceira getNaturezaFinanceiraByIdNatFin(int idNatFin)
        {
            try
            {
                return dAOFinanceiro.getNaturezaFinanceiraByIdNatFin(idNatFin);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter NaturezaFinanceira por IdNatFin (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps each NaturezaFinanceira matching ativo and movimento in an RL_NaturezaFinanceira
        /// with only BD_NaturezaFinanceira set. No related lookups are made, so the RL objects
        /// carry nothing beyond the row.
        /// </summary>
        public List<RL_NaturezaFinanceira> getNaturezaFinanceiraRelByAtivoMovimento(short ativo, short movimento)
        {
            try
            {
                var lista = new List<RL_NaturezaFinanceira>();

                foreach (BD_NaturezaFinanceira bD_NaturezaFinanceira in dAOFinanceiro.getNaturezaFinanceiraByAtivoMovimento(ativo, movimento))
                {
                    // One RL object per row, in DAO order. An empty DAO result gives an empty
                    // list, not null.
                    var rl_NaturezaFinanceira = new RL_NaturezaFinanceira { BD_NaturezaFinanceira = bD_NaturezaFinanceira };

                    lista.Add(rl_NaturezaFinanceira);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter RL_NaturezaFinanceira ativo/movimento (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The code string is forwarded unchanged, with no trimming or case handling.
        /// </summary>
        public BD_NaturezaFinanceira getNaturezaFinanceiraByCodigo(string codigo)
        {
            try
            {
                return dAOFinanceiro.getNaturezaFinanceiraByCodigo(codigo);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter NaturezaFinanceira por codigo (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Changes only the ativo value; the detail update below rewrites code, descriptions, ativo
        /// and movimento together.
        /// </summary>
        public void setNaturezaFinanceiraUpdateAtivo(int idNatFin, short ativo)
        {
            try
            {
                dAOFinanceiro.setNaturezaFinanceiraUpdateAtivo(idNatFin, ativo);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar NaturezaFinanceira ativo (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The wrapping prefix names DAOFinanceiro, unlike the other NaturezaFinanceira methods,
        /// whose prefixes name ServicoFinanceiro.
        /// </summary>
        public void setNaturezaFinanceiraUpdateTelaDetalhes(int idNatFin, string codigo,
            string descricao, string descricaoAux, short ativo, short movimento)
        {
            try
            {
                dAOFinanceiro.setNaturezaFinanceiraUpdateTelaDetalhes
                    (idNatFin, codigo, descricao, descricaoAux, ativo, movimento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar NaturezaFinanceira tela de detalhes (DAOFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The insert takes no id, so the key is produced on the DAO side. Its failure prefix reads
        /// the same as setNaturezaFinanceiraUpdateTelaDetalhes, so the Message does not show
        /// whether an insert or an update failed.
        /// </summary>
        public void insertNaturezaFinanceira(string codigo, string descricao, string descricaoAux,
            short ativo, short movimento)
        {
            try
            {
                dAOFinanceiro.insertNaturezaFinanceira
                    (codigo, descricao, descricaoAux, ativo, movimento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar NaturezaFinanceira tela de detalhes (DAOFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #region DupAcerto

        /// <summary>
        /// Reads one DupAcerto by duplicata id and sequence number; those two values identify it,
        /// as in deleteDupAcertoByIdDupNseqAcerto.
        /// </summary>
        public BD_DupAcerto getDupAcertoByIdDupNseqAcerto(int idDup, int nSeqAcerto)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoByIdDupNseqAcerto(idDup, nSeqAcerto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All acertos of one duplicata for one acerto type; deleteDupAcertoByIdDupIdAcertoTipo
        /// removes the same set.
        /// </summary>
        public List<BD_DupAcerto> getDupAcertoByIdDupAcertoTipo(int idDup, int idAcertoTipo)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoByIdDupAcertoTipo(idDup, idAcertoTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Acertos attached to one extrato, as plain rows without related parts.
        /// </summary>
        public List<BD_DupAcerto> getDupAcertoByIdExtrato(int idExtrato)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region DupAcerto Relacional

        /// <summary>
        /// Builds an RL_DupAcerto for one row and returns null when given null, so callers must
        /// expect nulls. BD_ExtratoStatus and BD_Caixa are loaded only when BD_Extrato is requested
        /// and found, because both take their ids from the extrato. A null listaTabelas loads every
        /// part.
        /// </summary>
        private RL_DupAcerto preencheDupAcertoRel(BD_DupAcerto bD_DupAcerto, List<RL_DupAcerto.TABELAS> listaTabelas)
        {
            try
            {
                RL_DupAcerto rl_dupAcerto = null;

                if (bD_DupAcerto != null)
                {
                    rl_dupAcerto = new RL_DupAcerto();

                    rl_dupAcerto.BD_DupAcerto = bD_DupAcerto;

                    // A null IDACERTOTIPO is looked up as acerto type 0.
                    if (listaTabelas == null ||
                        listaTabelas.Contains(RL_DupAcerto.TABELAS.BD_DupAcertoTipo))
                        rl_dupAcerto.BD_DupAcertoTipo =
                            dAOFinanceiro.getDupAcertoTipoByIdAcertoTipo(rl_dupAcerto.BD_DupAcerto.IDACERTOTIPO.GetValueOrDefault());

                    if (listaTabelas == null ||
                        listaTabelas.Contains(RL_DupAcerto.TABELAS.BD_Extrato))
                    {
                        // A null IDEXTRATO is queried as extrato 0; a null result leaves the two
                        // dependent parts unset.
                        rl_dupAcerto.BD_Extrato = dAOFinanceiro.getExtratoByIdExtrato(rl_dupAcerto.BD_DupAcerto.IDEXTRATO.GetValueOrDefault());

                        if (rl_dupAcerto.BD_Extrato != null)
                        {
                            if (listaTabelas == null || listaTabelas.Contains(RL_DupAcerto.TABELAS.BD_ExtratoStatus))
                                rl_dupAcerto.BD_ExtratoStatus =
                                    dAOFinanceiro.getExtratoStatusByIdStatusExtrato(
                                    rl_dupAcerto.BD_Extrato.IDSTATUSEXTRATO.GetValueOrDefault());
                        }

                        if (rl_dupAcerto.BD_Extrato != null)
                        {
                            // The caixa comes from the extrato's IDCAIXA and IDEMP, not from the
                            // acerto, and null values are queried as 0.
                            if (listaTabelas == null || listaTabelas.Contains(RL_DupAcerto.TABELAS.BD_Caixa))
                                rl_dupAcerto.BD_Caixa =
                                    dAOFinanceiro.getCaixaByIdCaixaIdEmp(rl_dupAcerto.BD_Extrato.IDCAIXA.GetValueOrDefault(),
                                                                         rl_dupAcerto.BD_Extrato.IDEMP.GetValueOrDefault());
                        }
                    }
                }

                // Still null when the input row was null; otherwise holds whichever parts
                // listaTabelas allowed.
                return rl_dupAcerto;

            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher rl_dupacerto (ServicoFinanceiro): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Expands each acerto of a duplicata with preencheDupAcertoRel in DAO order. A failure on
        /// any row discards the list and nests two prefixes, the RL_DupAcerto-by-idDup one outside
        /// the preencher one.
        /// </summary>
        public List<RL_DupAcerto> getDupAcertoRelByIdDup(int idDup, List<RL_DupAcerto.TABELAS> listaTabelas)
        {
            try
            {
                var lista = new List<RL_DupAcerto>();

                foreach (BD_DupAcerto bD_DupAcerto in dAOFinanceiro.getDupAcertoByIdDup(idDup))
                {
                    var rl_dupAcerto = preencheDupAcertoRel(bD_DupAcerto, listaTabelas);

                    lista.Add(rl_dupAcerto);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter RL_DupAcerto por idDup (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// SC_DupAcerto rows for one extrato; getDupAcertoByIdExtrato returns the BD form of the
        /// same link.
        /// </summary>
        public List<SC_DupAcerto> getDupAcertoScriptByIdExtrato(int idExtrato)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoScriptByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// isPendencia is a bool here, while insertDupAcerto and the update methods carry pendência
        /// as a byte.
        /// </summary>
        public List<SC_DupAcerto> getDupAcertoScriptByFechamentoAcerto(bool isPendencia)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoScriptByFechamentoAcerto(isPendencia);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Scalar

        /// <summary>
        /// Returns the current maximum sequence number for a duplicata as a non-nullable int. A
        /// caller choosing the next idSeqAcerto for insertDupAcerto can build on it.
        /// </summary>
        public int scalarDupAcertoMaxNSeqAcerto(int idDup)
        {
            try
            {
                return dAOFinanceiro.scalarDupAcertoMaxNSeqAcerto(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Counts the acertos linked to an extrato, for example before calling
        /// deleteExtratoByIdExtrato.
        /// </summary>
        public int scalarDupAcertoCountByIdExtrato(int idExtrato)
        {
            try
            {
                return dAOFinanceiro.scalarDupAcertoCountByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// The caller supplies the sequence number (idSeqAcerto), the pendência byte and the
        /// optional extrato and caixa ids. Cheque fields and chequevencimento can be null for
        /// non-cheque acertos.
        /// </summary>
        public void insertDupAcerto(
            int iddup, int idSeqAcerto, int idAcertoTipo, decimal valor, string chequenumero,
            string chequebanco, string chequeagencia, DateTime? chequevencimento,
            int? idextrato, byte ispendencia, int? idCaixa)
        {
            try
            {
                dAOFinanceiro.insertDupAcerto(iddup, idSeqAcerto, idAcertoTipo, valor,
                    chequenumero, chequebanco, chequeagencia, chequevencimento,
                    idextrato, ispendencia, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Bulk update keyed by tipo de recebimento, extrato, caixa and empresa, with pendência as
        /// a byte. The adiantamento and non-adiantamento variants take identical arguments and call
        /// separate DAO methods.
        /// </summary>
        public void updateDupAcertoByCarrosAdiantamento(
            byte isPendencia, int idTipoRec, int idExtrato,
            int idCaixa, int idEmp)
        {
            try
            {
                dAOFinanceiro.updateDupAcertoByCarrosAdiantamento(
                    isPendencia, idTipoRec, idExtrato, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same arguments as the adiantamento variant. Failures go through
        /// lancarExcecaoInnerException instead of lancarExcecao.
        /// </summary>
        public void updateDupAcertoByCarrosNaoAdiantamento(
            byte isPendencia, int idTipoRec, int idExtrato,
            int idCaixa, int idEmp)
        {
            try
            {
                dAOFinanceiro.updateDupAcertoByCarrosNaoAdiantamento(
                    isPendencia, idTipoRec, idExtrato, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }


        /// <summary>
        /// Single-acerto form keyed by duplicata id and sequence number. It takes no pendência or
        /// tipo de recebimento, unlike the bulk form.
        /// </summary>
        public void updateDupAcertoByIndividualAdiantamento
            (int idDup, int nSeqAcerto,
            int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                dAOFinanceiro.updateDupAcertoByIndividualAdiantamento(
                    idDup, nSeqAcerto, idExtrato, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Non-adiantamento counterpart of the individual update, with the same five arguments.
        /// </summary>
        public void updateDupAcertoByIndividualNaoAdiantamento
            (int idDup, int nSeqAcerto,
            int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                dAOFinanceiro.updateDupAcertoByIndividualNaoAdiantamento(
                    idDup, nSeqAcerto, idExtrato, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Moves a duplicata's acertos from idExtratoVelho to idExtratoNovo and sets idCaixaNovo.
        /// Both new values are nullable, so null asks the DAO to detach them.
        /// </summary>
        public void updateDupAcertoExtratoCaixaByDupExtrato(int idDup, int idExtratoVelho, int? idExtratoNovo,
            int? idCaixaNovo)
        {
            try
            {
                dAOFinanceiro.updateDupAcertoExtratoCaixaByDupExtrato(
                    idDup, idExtratoVelho, idExtratoNovo, idCaixaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Removes a single acerto. The other acertos keep their sequence numbers; nothing
        /// renumbers them here.
        /// </summary>
        public void deleteDupAcertoByIdDupNseqAcerto(int idDup, int nSeqAcerto)
        {
            try
            {
                dAOFinanceiro.deleteDupAcertoByIdDupNseqAcerto(idDup, nSeqAcerto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Removes every acerto of one type for a duplicata in one DAO call.
        /// </summary>
        public void deleteDupAcertoByIdDupIdAcertoTipo(int idDup, int idAcertoTipo)
        {
            try
            {
                dAOFinanceiro.deleteDupAcertoByIdDupIdAcertoTipo(idDup, idAcertoTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion

        #region DupAcertoTipo

        /// <summary>
        /// Public wrapper for the type lookup that preencheDupAcertoRel makes directly through the
        /// DAO.
        /// </summary>
        public BD_DupAcertoTipo getDupAcertoTipoByIdAcertoTipo(int idAcertoTipo)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoTipoByIdAcertoTipo(idAcertoTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lists the acerto types by the permiteLancamento bool passed through.
        /// </summary>
        public List<BD_DupAcertoTipo> getDupAcertoTipoByPermiteLanc(bool permiteLancamento)
        {
            try
            {
                return dAOFinanceiro.getDupAcertoTipoByPermiteLanc(permiteLancamento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region DupRelac

        /// <summary>
        /// Records a link from an origin duplicata to a destination duplicata.
        /// getDuplicataByDupRelacOrigem and getDuplicataByDupRelacDestino read these links back.
        /// </summary>
        public void insertDupRelac(int idDupOrigem, int idDupDestino)
        {
            try
            {
                dAOFinanceiro.insertDupRelac(idDupOrigem, idDupDestino);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao inserir DupRelac (ServicoFinanceiro): " + ex.Message, ex);
            }
        }
        #endregion

        #region Extrato

        #region Get

        /// <summary>
        /// Public wrapper for the extrato lookup that preencheDupAcertoRel also makes through the
        /// DAO.
        /// </summary>
        public BD_Extrato getExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                return dAOFinanceiro.getExtratoByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters with filtraEmpresaExtrato, which keeps extratos whose IDEMP is null as well as
        /// those of allowed empresas.
        /// </summary>
        public List<BD_Extrato> getExtratoByIdExtratoTransf(int idExtratoTranf,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoByIdExtratoTransf(idExtratoTranf);

                lista = filtraEmpresaExtrato(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The one-year-back date is supplied by the caller; nothing here computes it from the
        /// current date.
        /// </summary>
        public List<BD_Extrato> getExtratoByAvulsoData(DateTime dataUmAnoAtras)
        {
            try
            {
                return dAOFinanceiro.getExtratoByAvulsoData(dataUmAnoAtras);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Explicit empresa and status, with no listaEmpresaValida filtering.
        /// </summary>
        public List<BD_Extrato> getExtratoByIdEmpIdStatusExtrato(int idEmp, int idStatusExtrato)
        {
            try
            {
                return dAOFinanceiro.getExtratoByIdEmpIdStatusExtrato(idEmp, idStatusExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// Open entrada extratos for one caixa and empresa, taken directly from the DAO with no
        /// empresa filter.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByEmAbertoEntrada(
            int idCaixa, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByEmAbertoEntrada(idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Saída counterpart of getExtratoScriptByEmAbertoEntrada, with the same two keys.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByEmAbertoSaida(int idCaixa, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByEmAbertoSaida(idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Audited entradas within a compensation-date range for one caixa and empresa.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByAuditadoEntradaPeriodoComp(
            int idCaixa, int idEmp, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByAuditadoEntradaPeriodoComp(idCaixa, idEmp, dataInicio, dataFim);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Audited saídas with the same caixa, empresa and date-range keys as the entrada version.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByAuditadoSaidaPeriodoComp(
            int idCaixa, int idEmp, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByAuditadoSaidaPeriodoComp(idCaixa, idEmp, dataInicio, dataFim);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Synthetic daily flow over all empresas, narrowed afterwards by
        /// filtraEmpresaExtratoScript, which keeps null-IDEMP rows.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioSintetico(DateTime dataCompInicio, DateTime dataCompFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByFluxoDiarioSintetico(
                    dataCompInicio, dataCompFim);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Per-caixa daily flow with an explicit empresa, so no in-memory filter is applied.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioCaixa(DateTime dataCompInicio, DateTime dataCompFim,
            int idCaixa, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByFluxoDiarioCaixa(dataCompInicio, dataCompFim, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Per-NaturezaFinanceira daily flow with an explicit empresa, also unfiltered here.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioNatFin(
            DateTime dataCompInicio, DateTime dataCompFim, int idNatFin, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getExtratoScriptByFluxoDiarioNatFin(dataCompInicio, dataCompFim, idNatFin, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Extratos within a date range across empresas, then the null-tolerant extrato filter.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByPeriodoData(
            DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByPeriodoData(dataInicio, dataFim);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds an auxiliary NaturezaFinanceira description string to the period query; the string
        /// is passed as is.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByPeriodoDataNatFinAux
            (DateTime dataInicio, DateTime dataFim, string descAuxNaturezaFin, 
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByPeriodoDataNatFinAux(
                    dataInicio, dataFim, descAuxNaturezaFin);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// movimento is an int here, while NaturezaFinanceira calls carry movimento as a short. The
        /// values are forwarded unchanged.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoComp
            (int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoComp(
                        movimento, idStatusExtrato, dataCompInicio, dataCompFim);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a caixa id to the movimento, status and period query, then filters by empresa.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompCaixa(
            int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim,
            int idCaixa, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoCompCaixa(
                    movimento, idStatusExtrato, dataCompInicio, dataCompFim, idCaixa);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a NaturezaFinanceira id to the same base query.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompNatFin(
            int movimento, int idStatusExtrato,
            DateTime dataCompInicio, DateTime dataCompFim, int idNatFin,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoCompNatFin(
                    movimento, idStatusExtrato, dataCompInicio, dataCompFim, idNatFin);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a client id to the same base query.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompCliente(
            int movimento, int idStatusExtrato,
            DateTime dataCompInicio, DateTime dataCompFim, int idCliente,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoCompCliente(
                    movimento, idStatusExtrato, dataCompInicio, dataCompFim, idCliente);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Matches a decimal valor, forwarded unchanged, within the movimento, status and period
        /// criteria.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompValor(
            int movimento, int idStatusExtrato,
            DateTime dataCompInicio, DateTime dataCompFim, decimal valor,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoCompValor(
                    movimento, idStatusExtrato, dataCompInicio, dataCompFim, valor);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Matches on historico text; how the text is compared is defined in the DAO query.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompHist(
            int movimento, int idStatusExtrato,
            DateTime dataCompInicio, DateTime dataCompFim, string historico,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getExtratoScriptByMovStatusExtPeriodoCompHist(
                    movimento, idStatusExtrato, dataCompInicio, dataCompFim, historico);

                lista = filtraEmpresaExtratoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }


        #region Filtra Empresa

        /// <summary>
        /// Keeps BD_Extrato rows of allowed empresas and those with a null IDEMP, using
        /// Where/ToList so a new list is returned.
        /// </summary>
        private List<BD_Extrato> filtraEmpresaExtrato
            (List<BD_Extrato> listaBD_Extrato,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaBD_Extrato = listaBD_Extrato.Where(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null).ToList();

                return listaBD_Extrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same rule for SC_Extrato rows using FindAll. The result is a new list in both cases.
        /// </summary>
        private List<SC_Extrato> filtraEmpresaExtratoScript
            (List<SC_Extrato> listaSC_Extrato,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_Extrato = listaSC_Extrato.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()) || row.IDEMP == null);

                return listaSC_Extrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region Insert

        /// <summary>
        /// The caller supplies idExtrato as well as every status and date, so this method generates
        /// no key. Most values are nullable, letting an extrato be recorded without caixa, value or
        /// dates.
        /// </summary>
        public void insertExtrato
            (int? idEmp, int idExtrato, short idStatusExportacao, string historico, int? idCaixa, decimal? valor,
            DateTime? data, DateTime? dataCompensacao, DateTime? dataExportacao, int? idExtratoTransf,
            int? idNatFin, int? idTipoRec, bool isAvulso, string cnpjEmitente, int idStatusExtrato,
            DateTime? dataAuditoria)
        {
            try
            {
                dAOFinanceiro.insertExtrato(idEmp, idExtrato, idStatusExportacao, historico, idCaixa, valor, 
                    data, dataCompensacao, dataExportacao, idExtratoTransf, idNatFin, idTipoRec,
                    isAvulso, cnpjEmitente, idStatusExtrato, dataAuditoria);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Rewrites the editable detail fields together; status and dates other than data are
        /// handled by the updates below.
        /// </summary>
        public void updateExtratoDetalhes(int idExtrato, string historico, int? idCaixa, decimal? valor,
            DateTime? data, int? idNatFin, string cnpjEmitente)
        {
            try
            {
                dAOFinanceiro.updateExtratoDetalhes(idExtrato, historico, idCaixa, valor, 
                    data, idNatFin, cnpjEmitente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Sets or clears (null) the transfer link of one extrato. updateExtratoTransfByIdTransf
        /// changes the link for every extrato that holds a given transfer id.
        /// </summary>
        public void updateExtratoIdTransfByIdExtrato(int idExtrato, int? idExtratoTransf)
        {
            try
            {
                dAOFinanceiro.updateExtratoIdTransfByIdExtrato(idExtrato, idExtratoTransf);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Forwards to the DAO method named updateExtratoByIdExtrato; the public name adds
        /// 'Diario'. Status, compensation date and audit date are all nullable.
        /// </summary>
        public void updateExtratoDiarioByIdExtrato
            (int idExtrato, int? idStatusExtrato, DateTime? dataCompensacao, DateTime? dataAuditoria)
        {
            try
            {
                dAOFinanceiro.updateExtratoByIdExtrato(idExtrato, idStatusExtrato, dataCompensacao, dataAuditoria);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Relinks by the transfer id instead of by extrato id, and reports failures through
        /// lancarExcecaoInnerException.
        /// </summary>
        public void updateExtratoTransfByIdTransf(int idTransfVelho, int? idTransfNovo)
        {
            try
            {
                dAOFinanceiro.updateExtratoTransfByIdTransf(idTransfVelho, idTransfNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Passes the amount to subtract unchanged; no range or sign check happens here.
        /// </summary>
        public void updateExtratoDiminuirValorByIdExtrato(int idExtrato, decimal valorDiminuir)
        {
            try
            {
                dAOFinanceiro.updateExtratoDiminuirValorByIdExtrato(idExtrato, valorDiminuir);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overload that also writes the export date; the one below changes only the export status.
        /// </summary>
        public void updateExtratoExportacaoByIdExtrato(int idExtrato, short idStatusExportacao, DateTime? dataExportacao)
        {
            try
            {
                dAOFinanceiro.updateExtratoExportacaoByIdExtrato(idExtrato, idStatusExportacao, dataExportacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateExtratoExportacaoByIdExtrato(int idExtrato, short idStatusExportacao)
        {
            try
            {
                dAOFinanceiro.updateExtratoExportacaoByIdExtrato(idExtrato, idStatusExportacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites the value with the one given, while updateExtratoDiminuirValorByIdExtrato
        /// subtracts from it.
        /// </summary>
        public void updateExtratoValorExtratoByIdExtrato(int idExtrato, decimal valorExtrato)
        {
            try
            {
                dAOFinanceiro.updateExtratoValorExtratoByIdExtrato(idExtrato, valorExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes a non-nullable date; use updateExtratoDiarioByIdExtrato to pass null.
        /// </summary>
        public void updateExtratoDataCompensacaoByIdExtrato(int idExtrato, DateTime dataCompensacao)
        {
            try
            {
                dAOFinanceiro.updateExtratoDataCompensacaoByIdExtrato(idExtrato, dataCompensacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Delete

        /// <summary>
        /// Failures go through lancarExcecaoInnerException. Related acertos are not removed here.
        /// </summary>
        public void deleteExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                dAOFinanceiro.deleteExtratoByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        #region Duplicata Relacional - ExtratoExportacao

        #region Script

        /// <summary>
        /// Export rows for a compensation range, caixa and empresa, returned without empresa
        /// filtering.
        /// </summary>
        public List<SC_ExtratoExportacao> getExtratoExportacaoByPeriodoCompCaixaEmp(
            DateTime dataCompInicio, DateTime dataCompFim, int idCaixa, int idEmp)
        {
            try
            {
                return dAOFinanceiro.getExtratoExportacaoByPeriodoCompCaixaEmp(
                    dataCompInicio, dataCompFim, idCaixa, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Filtra Empresa

        /// <summary>
        /// Has no null-IDEMP clause, so null maps to 0 and is kept only when 0 is an allowed
        /// empresa id.
        /// </summary>
        private List<SC_ExtratoExportacao> filtraEmpresaExtratoExportacaoScript
            (List<SC_ExtratoExportacao> listaSC_ExtratoExportacao,
             List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_ExtratoExportacao = listaSC_ExtratoExportacao.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault()));

                return listaSC_ExtratoExportacao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region Fechamento de Caixa

        /// <summary>
        /// Records a caixa closing with the result, cash amount and user given; no balance is
        /// calculated here.
        /// </summary>
        public void insertFechamentoCaixa(int idEmp, DateTime dataHora, decimal resultado,
            decimal numerario, int idCaixa, string usuario)
        {
            try
            {
                dAOFinanceiro.insertFechamentoCaixa(
                    idEmp, dataHora, resultado, numerario, idCaixa, usuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Lancamento Extrato

        /// <summary>
        /// Lists the SC_LancamentoExtrato rows for one extrato straight from the DAO.
        /// </summary>
        public List<SC_LancamentoExtrato> getLancamentoExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                return dAOFinanceiro.getLancamentoExtratoByIdExtrato(idExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ComissaoVendedor

        /// <summary>
        /// idEmp is nullable, so null passes the request to the DAO without an empresa restriction.
        /// </summary>
        public List<SC_ComissaoVendedor> getComissaoVendedor(
            int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            try
            {
                return dAOFinanceiro.getComissaoVendedor(
                    idVen, dataInicioTermino, dataFimTermino, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Analytic counterpart of getComissaoVendedor. Its failures go through
        /// lancarExcecaoInnerException.
        /// </summary>
        public List<SC_ComissaoVendedorAnalitico> getComissaoVendedorAnalitico(
            int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            try
            {
                return dAOFinanceiro.getComissaoVendedorAnalitico(
                    idVen, dataInicioTermino, dataFimTermino, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        #region NotaFiscal

        /// <summary>
        /// Takes no arguments, so which notas are set as paid is decided entirely by the DAO.
        /// </summary>
        public void setNotasPagas()
        {
            try
            {
                dAOFinanceiro.setNotasPagas();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Credito

        #region Get

        /// <summary>
        /// Credits for one empresa and client, taken directly from the DAO.
        /// </summary>
        public List<BD_Credito> getCreditoByIdEmpIdCliente(int idEmp, int idCliente)
        {
            try
            {
                return dAOFinanceiro.getCreditoByIdEmpIdCliente(idEmp, idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// All credits across empresas, then filtered by filtrarEmpresaCreditoScript, which
        /// compares IDEMP directly with no null clause.
        /// </summary>
        public List<SC_Credito> getCreditoScriptByTodos(
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.getCreditoScriptByTodos();

                lista = filtrarEmpresaCreditoScript(lista, listaEmpresaValida);

                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Filtra Empresa

        /// <summary>
        /// An empty listaEmpresaValida removes every row.
        /// </summary>
        private List<SC_Credito> filtrarEmpresaCreditoScript(
            List<SC_Credito> listaSC_Extrato,
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_Extrato = listaSC_Extrato.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP));

                return listaSC_Extrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Insert

        /// <summary>
        /// Returns the int the DAO produces for the new credit. Unlike insertExtrato and
        /// insertDuplicata, no id is passed in.
        /// </summary>
        public int InsertCredito
            (int idEmp, int idCliente, decimal valorCredito, DateTime dataCriacao, 
            string descricao, string codUsuarioCriacao)
        {
            try
            {
                return dAOFinanceiro.InsertCredito(
                        idEmp, idCliente, valorCredito, dataCriacao,
                        descricao, codUsuarioCriacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region CnabNumeroCorrespondente

        #region Keys

        /// <summary>
        /// Reads one CnabNumeroCorrespondente range by its id.
        /// </summary>
        public BD_CnabNumeroCorrespondente GetDupCnabNumeroCorrespondenteById(int idNumeroCorrespondente)
        {
            try
            {
                return dAOFinanceiro.GetDupCnabNumeroCorrespondenteById(idNumeroCorrespondente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns one available range for an empresa and bank. The availability test is defined in
        /// the DAO.
        /// </summary>
        public BD_CnabNumeroCorrespondente GetDupCnabNumeroCorrespondenteByDisponivel(int idEmp, int idBanco)
        {
            try
            {
                return dAOFinanceiro.GetDupCnabNumeroCorrespondenteByDisponivel(idEmp, idBanco);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All ranges of an empresa and bank.
        /// </summary>
        public List<BD_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteByIdEmpIdBanco(int idEmp, int idBanco)
        {
            try
            {
                return dAOFinanceiro.GetDupCnabNumeroCorrespondenteByIdEmpIdBanco(idEmp, idBanco);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Script

        /// <summary>
        /// Keyed by caixa instead of bank and returns SC rows; the DAO method has the same spelling
        /// as this name.
        /// </summary>
        public List<SC_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteyIdEmpIdCaixa(int idEmp, int idCaixa)
        {
            try
            {
                return dAOFinanceiro.GetDupCnabNumeroCorrespondenteyIdEmpIdCaixa(idEmp, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        /// <summary>
        /// Reads every range, then keeps those whose IDEMP is in listaEmpresaValida using
        /// FiltrarCnabNumeroCorrespondente.
        /// </summary>
        public List<BD_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteByTodos(
            List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var lista = dAOFinanceiro.GetDupCnabNumeroCorrespondenteByTodos();

                return FiltrarCnabNumeroCorrespondente(lista, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }


        /// <summary>
        /// Compares IDEMP directly with no null clause, so only ranges of allowed empresas remain.
        /// </summary>
        private List<BD_CnabNumeroCorrespondente> FiltrarCnabNumeroCorrespondente(
                List<BD_CnabNumeroCorrespondente> listaBD_CnabNumero,
                List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaBD_CnabNumero = listaBD_CnabNumero.FindAll(
                    row => listaIdEmp.Contains(row.IDEMP));

                return listaBD_CnabNumero;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

        #region Update


        /// <summary>
        /// Writes numeroAtual as a long unchanged; nothing here checks that it lies between the
        /// range's start and end.
        /// </summary>
        public void UpdateDupCnabNumeroCorrespondenteAtualById(int idNumeroCorrespondente, long numeroAtual)
        {
            try
            {
                dAOFinanceiro.UpdateDupCnabNumeroCorrespondenteAtualById(idNumeroCorrespondente, numeroAtual);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Rewrites a range's start and end. It does not check that numeroInicio is at most
        /// numeroFim, nor that ranges overlap.
        /// </summary>
        public void UpdateDupCnabNumeroCorrespondenteInicioFimById(int idNumeroCorrespondente, long numeroInicio, long numeroFim)
        {
            try
            {
                dAOFinanceiro.UpdateDupCnabNumeroCorrespondenteInicioFimById(idNumeroCorrespondente, numeroInicio, numeroFim);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region Insert


        /// <summary>
        /// Creates a range for an empresa and bank from the two long bounds; the record's id is not
        /// passed in.
        /// </summary>
        public void InsertDupCnabNumeroCorrespondente(int idEmp, int idBanco, long numeroInicio, long numeroFim)
        {
            try
            {
                dAOFinanceiro.InsertDupCnabNumeroCorrespondente(idEmp, idBanco, numeroInicio, numeroFim);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Delete


        /// <summary>
        /// Deletes a range by id, whether or not numbers from it are still in use.
        /// </summary>
        public void DeleteDupCnabNumeroCorrespondente(int idNumeroCorrespondente)
        {
            try
            {
                dAOFinanceiro.DeleteDupCnabNumeroCorrespondente(idNumeroCorrespondente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
    }
}
