/*
 * Lists notes for route building, romaneio screens and stock write-off screens. Each public method
 * starts from one of two base filters, adds its own conditions and passes the IQueryable to
 * preencherNotaScriptMontagemRota. One base filter takes notes leaving on a given day and the
 * other takes notes whose dispatch is still open. Both require RELCANCELADO 0 and exclude service
 * types. The preencher method runs a single query and copies the rows into SC_NotaMontagemRota in
 * memory. It then fills each row's step description and sequence from MOVTEMPOSCONFIRMA, one
 * lookup per note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SCRIPT MONTAGEM ROTA

        /// <summary>
        /// Script da montagem de rota: endereço de entrega, carro, transportadora e a linha de
        /// tempos atual (IDMOVTEMPOS 0 quando a nota não tem). DESCSIMPLESCONFIRMAENTREGA e
        /// SEQUENCIA vêm da tabela de etapas MOVTEMPOSCONFIRMA. O
        /// número da transportadora é texto no registro: a cópia converte depois da consulta.
        /// </summary>
        private List<SC_NotaMontagemRota> preencherNotaScriptMontagemRota(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            // Errors go through Excecao.lancarExcecao here and again in the public caller that
            // catches them.
            try
            {
                // The database evaluates this projection. IDMOVTEMPOS is cast to int? so that a
                // note without a MOVTEMPOS row materializes as null instead of failing. Values
                // that need conversion or a default are taken raw here and adjusted in the
                // in-memory copy below.
                var lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                             select new
                             {
                                 DESCCARRO = row.NOTA.CARRO.DESCRICAO,
                                 NOMEFANTASIACLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                                 UFENTREGA = row.ENDERECOENTREGA.UF,
                                 CIDADEENTREGA = row.ENDERECOENTREGA.CIDADE.NOME,
                                 BAIRROENTREGA = row.ENDERECOENTREGA.BAIRRO.NOME,
                                 RUAENTREGA = row.ENDERECOENTREGA.RUA,
                                 NUMEROENTREGA = row.ENDERECOENTREGA.NUMERO,
                                 VOLUME = row.NOTA.VOLUME,
                                 IDMOVTEMPOS = (int?)row.MOVTEMPOS.IDTEMPOS,
                                 CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                                 FORMAPG = row.MOVTEMPOS.FORMAPG,
                                 IDEMP = row.NOTA.IDEMP,
                                 IDNOTA = row.NOTA.IDNOTA,
                                 IDCLIENTE = row.NOTA.IDCLIENTE,
                                 IDCARRO = row.NOTA.IDCARRO,
                                 IDTRA = row.NOTA.IDTRA,
                                 NUMERONOTA = row.NOTA.NUMERONOTA,
                                 INFOENTREGA = row.NOTA.INFOENTREGA,
                                 DATASAIDA = row.NOTA.DATASAIDA,
                                 DATAEMISSAO = row.NOTA.DATAEMISSAO,
                                 DATACRIACAO = row.NOTA.DATACRIACAO,
                                 DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                                 VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                                 VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                                 PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                                 ISROMANEIOIMPRESSO = row.NOTA.ISROMANEIOIMPRESSO,
                                 NOMEFANTTRANSP = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                                 UFTRANSP = row.NOTA.TRANSPORTADORA.UF,
                                 CIDADETRANSP = row.NOTA.TRANSPORTADORA.CIDADE,
                                 BAIRROTRANSP = row.NOTA.TRANSPORTADORA.BAIRRO,
                                 RUATRANSP = row.NOTA.TRANSPORTADORA.RUA,
                                 NUMEROTRANSP = row.NOTA.TRANSPORTADORA.NUMERO
                             }).ToList();

                // This runs in memory on the loaded rows: a null IDMOVTEMPOS becomes 0, and
                // NUMEROTRANSP is turned into text, with null staying null. Neither call has to be
                // translatable to SQL.
                List<SC_NotaMontagemRota> listaRota = lista.Select(row => new SC_NotaMontagemRota()
                {
                    DESCCARRO = row.DESCCARRO,
                    NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                    UFENTREGA = row.UFENTREGA,
                    CIDADEENTREGA = row.CIDADEENTREGA,
                    BAIRROENTREGA = row.BAIRROENTREGA,
                    RUAENTREGA = row.RUAENTREGA,
                    NUMEROENTREGA = row.NUMEROENTREGA,
                    VOLUME = row.VOLUME,
                    IDMOVTEMPOS = row.IDMOVTEMPOS.GetValueOrDefault(),
                    CONFIRMAENTREGA = row.CONFIRMAENTREGA,
                    FORMAPG = row.FORMAPG,
                    IDEMP = row.IDEMP,
                    IDNOTA = row.IDNOTA,
                    IDCLIENTE = row.IDCLIENTE,
                    IDCARRO = row.IDCARRO,
                    IDTRA = row.IDTRA,
                    NUMERONOTA = row.NUMERONOTA,
                    INFOENTREGA = row.INFOENTREGA,
                    DATASAIDA = row.DATASAIDA,
                    DATAEMISSAO = row.DATAEMISSAO,
                    DATACRIACAO = row.DATACRIACAO,
                    DATAENTREGAREAL = row.DATAENTREGAREAL,
                    VALORFINANCEIRO = row.VALORFINANCEIRO,
                    VALORLIQUIDO = row.VALORLIQUIDO,
                    PESOLIQUIDO = row.PESOLIQUIDO,
                    ISROMANEIOIMPRESSO = row.ISROMANEIOIMPRESSO,
                    NOMEFANTTRANSP = row.NOMEFANTTRANSP,
                    UFTRANSP = row.UFTRANSP,
                    CIDADETRANSP = row.CIDADETRANSP,
                    BAIRROTRANSP = row.BAIRROTRANSP,
                    RUATRANSP = row.RUATRANSP,
                    NUMEROTRANSP = row.NUMEROTRANSP?.ToString()
                }).ToList();
                // Each note is looked up by its CONFIRMAENTREGA and FORMAPG pair. This list takes
                // the step's DESCRICAOSIMPLES, while the delivered-notes and search lists take
                // DESCRICAO. If no step matches, both fields stay null.
                foreach (SC_NotaMontagemRota nota in listaRota)
                {
                    BD_MovTemposConfirma etapa = getMovTemposConfirmaByConfirmaFormaPG(nota.CONFIRMAENTREGA, nota.FORMAPG);
                    nota.DESCSIMPLESCONFIRMAENTREGA = etapa?.DESCRICAOSIMPLES;
                    nota.SEQUENCIA = etapa?.SEQUENCIA;
                }
                return listaRota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas válidas com saída no dia de dataSaida (a hora não conta), que não são de serviço.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaMontagemRotaByDiaSaida(UNIPRODEntities contexto, DateTime dataSaida)
        {
            // Builds a half-open day range. A dataSaida of 15:30 becomes the range from 00:00 that
            // day up to, but not including, 00:00 the next day. So a note leaving at 23:59:59 is
            // included and one leaving at 00:00 the next day is not. Both bounds are computed
            // before the query and passed in as values.
            DateTime inicioDia = dataSaida.Date;
            DateTime fimDia = inicioDia.AddDays(1);
            return contexto.NOTA.Where(row => row.DATASAIDA >= inicioDia && row.DATASAIDA < fimDia
                                            && row.STATUSMOV.RELCANCELADO == 0 && row.TIPOMOVIMENTO.ISNOTASERVICO == false);
        }

        /// <summary>
        /// Notas válidas, que não são de serviço e cuja expedição não foi finalizada.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaMontagemRotaExpedicaoEmAberto(UNIPRODEntities contexto)
        {
            // This filter has no date, so a note with open dispatch keeps appearing, whatever day
            // it left, until ISFINALIZADOEXPEDICAO is set to true.
            return contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.TIPOMOVIMENTO.ISNOTASERVICO == false
                                            && row.ISFINALIZADOEXPEDICAO != true);
        }

        /// <summary>
        /// Montagem da rota do dia: notas que saem em dataSaida com entrega própria (transportadora
        /// com RESPLOGISTICA e ENTREGAPROPRIA 1).
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByMontagemRota(DateTime dataSaida)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note counts as own delivery only when RESPLOGISTICA is set and ENTREGAPROPRIA
                // is exactly 1. A note whose transportadora has no RESPLOGISTICA is left out,
                // whatever its ENTREGAPROPRIA value.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaByDiaSaida(contexto, dataSaida)
                    .Where(row => row.TRANSPORTADORA.RESPLOGISTICA != null && row.TRANSPORTADORA.ENTREGAPROPRIA == 1);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Relatório da rota do dia: notas que saem em dataSaida já com carro.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRelatorioRota(DateTime dataSaida)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note with no carro is left out. No condition on the transportadora or the
                // delivery type applies here.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaByDiaSaida(contexto, dataSaida).Where(row => row.IDCARRO != null);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Romaneios da expedição: notas que não são de balcão, com expedição em aberto.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosExpedicao()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // ISBALCAO != true is the opposite of the == true test used by the balcão methods,
                // which split open-dispatch notes between this list and theirs.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.ISBALCAO != true);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Romaneios do balcão: notas de balcão com expedição em aberto.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosBalcaoBriroVia()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Selects the same notes as getNotaScriptMontagemRotaByBaixaEstoqueBalcao.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.ISBALCAO == true);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Romaneios do balcão de um carro (idCarro nulo: notas sem carro) cuja linha de tempos
        /// atual está na etapa confirmaEntrega.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosBalcaoBriroViaCarro(int? idCarro, int confirmaEntrega)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note's current tempos row is the one with the highest IDTEMPOS among its
                // TMOVTEMPOS rows, ignoring rows with CONFIRMAENTREGA_REENTREGA. The note is kept
                // only if that row's CONFIRMAENTREGA equals confirmaEntrega. For example, take
                // rows 10 (step 1), 12 (step 2) and 15 (reentrega): the current row is 12, so the
                // note appears only for confirmaEntrega 2. A note with no qualifying row gets a
                // null Max, matches no row and is left out.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto)
                    .Where(row => row.ISBALCAO == true && row.IDCARRO == idCarro
                               && contexto.TMOVTEMPOS.Any(atual => atual.CONFIRMAENTREGA == confirmaEntrega
                                    && atual.IDTEMPOS == contexto.TMOVTEMPOS.Where(tempos => tempos.IDMOV == row.IDNOTA && tempos.CONFIRMAENTREGA != CONFIRMAENTREGA_REENTREGA)
                                                                           .Max(tempos => (int?)tempos.IDTEMPOS)));
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Romaneios separados: notas que saem em dataSaida com o romaneio já impresso.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosSeparados(DateTime dataSaida)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Only romaneios already printed for that day appear. ISBALCAO is not tested, so
                // balcão and non-balcão notes both appear.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaByDiaSaida(contexto, dataSaida).Where(row => row.ISROMANEIOIMPRESSO == true);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Baixa de estoque das notas em separação: não são de balcão, romaneio impresso e
        /// expedição em aberto.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueSeparando()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both conditions are needed. A non-balcão note that is not yet printed appears in
                // getNotaScriptMontagemRotaByRomaneiosExpedicao but not here.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.ISBALCAO != true && row.ISROMANEIOIMPRESSO == true);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Baixa de estoque do balcão: notas de balcão com expedição em aberto.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueBalcao()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same filter as getNotaScriptMontagemRotaByRomaneiosBalcaoBriroVia.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.ISBALCAO == true);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Baixa de estoque do balcão de um carro (idCarro nulo: notas sem carro).
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueBalcaoCarro(int? idCarro)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // This is getNotaScriptMontagemRotaByRomaneiosBalcaoBriroViaCarro without the step
                // condition, so it also keeps notes that have no tempos row.
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.ISBALCAO == true && row.IDCARRO == idCarro);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Pendências da baixa de estoque: notas com expedição em aberto que já saíram antes de
        /// hoje.
        /// </summary>
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoquePendencias()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Today is midnight of the current local day. Run at 09:00, a note that left
                // yesterday at 18:00 is pending, and one that left today at 07:00 is not. A null
                // DATASAIDA never satisfies the comparison, and balcão and non-balcão notes are
                // both included.
                DateTime hoje = DateTime.Today;
                IQueryable<NOTA> listaNota = filtrarNotaMontagemRotaExpedicaoEmAberto(contexto).Where(row => row.DATASAIDA < hoje);
                return preencherNotaScriptMontagemRota(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
