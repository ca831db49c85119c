using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Inadimplente - Script (Acerto de Carros)

        // As listas do acerto de carros são das duplicatas a receber em aberto (status que pode ser
        // baixado) ligadas a uma nota; a etapa de entrega e o carro vêm da linha de tempos mais
        // recente da nota (TMOVTEMPOS), o carro da nota quando a linha não tem carro.

        /// <summary>
        /// Monta SC_DupInadAcertoCarro de cada duplicata da consulta que tem nota, com empresa,
        /// transportadora, cliente e dados da nota numa consulta só; o endereço de entrega
        /// (IDENDTIPO 3) e a linha de tempos mais recente são lidos à parte (o provedor SQLite não
        /// traduz FirstOrDefault dentro da projeção, que vira APPLY). DESCRICAOSTATUSENTREGA é a
        /// etapa (MOVTEMPOSCONFIRMA) da linha de tempos, lida por getMovTemposConfirmaByConfirmaFormaPG.
        /// </summary>
        private List<SC_DupInadAcertoCarro> preencheDupInadAcertoCarroScript(UNIPRODEntities contexto, IQueryable<DUPLICATAINAD> listaDuplicataInadEntity)
        {
            try
            {
                List<SC_DupInadAcertoCarro> lista = (
                    from row in listaDuplicataInadEntity
                    join nota in contexto.NOTA on row.IDNOTA equals (int?)nota.IDNOTA
                    orderby nota.IDTRA, row.DATAVENCIMENTO, row.IDDUP
                    select new SC_DupInadAcertoCarro
                    {
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        NOMETRANSPORTADORA = nota.TRANSPORTADORA.NOMEFANTASIA,
                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                        IDEMP = row.IDEMP,
                        IDDUP = row.IDDUP,
                        IDCLIENTE = row.IDCLIENTE,
                        NUMERO = row.NUMERO,
                        VALORBRUTO = row.VALORBRUTO,
                        VALORLIQUIDO = row.VALORLIQUIDO,
                        DATAVENCIMENTO = row.DATAVENCIMENTO,
                        IDNOTA = nota.IDNOTA,
                        IDTRA = nota.IDTRA ?? 0,
                        IDCARRO = nota.IDCARRO,
                        NUMERONOTA = nota.NUMERONOTA,
                        DATASAIDA = nota.DATASAIDA,
                        DATAENTREGAREAL = nota.DATAENTREGAREAL
                    }
                ).ToList();

                if (lista.Count > 0)
                {
                    List<int> listaIdCliente = lista.Where(dup => dup.IDCLIENTE != null).Select(dup => dup.IDCLIENTE.Value).Distinct().ToList();
                    var enderecos = contexto.ENDERECOes.Where(end => end.IDENDTIPO == 3 && listaIdCliente.Contains(end.IDCLIENTE.Value))
                                            .OrderBy(end => end.IDENDERECO)
                                            .Select(end => new { end.IDCLIENTE, end.TELEFONE1, NOMEBAIRRO = end.BAIRRO.NOME, NOMECIDADE = end.CIDADE.NOME, end.UF }).ToList();
                    List<int> listaIdNota = lista.Select(dup => dup.IDNOTA).Distinct().ToList();
                    var tempos = contexto.TMOVTEMPOS.Where(movTempos => listaIdNota.Contains(movTempos.IDMOV))
                                         .OrderByDescending(movTempos => movTempos.IDTEMPOS)
                                         .Select(movTempos => new { movTempos.IDMOV, movTempos.CONFIRMAENTREGA, movTempos.FORMAPG, movTempos.IDCARRO }).ToList();
                    foreach (SC_DupInadAcertoCarro dup in lista)
                    {
                        var enderecoEnt = enderecos.FirstOrDefault(end => end.IDCLIENTE == dup.IDCLIENTE);
                        if (enderecoEnt != null)
                        {
                            dup.TELEFONE1ENT = enderecoEnt.TELEFONE1;
                            dup.NOMEBAIRROENT = enderecoEnt.NOMEBAIRRO;
                            dup.NOMECIDADEENT = enderecoEnt.NOMECIDADE;
                            dup.UFENT = enderecoEnt.UF;
                        }
                        var temposNota = tempos.FirstOrDefault(movTempos => movTempos.IDMOV == dup.IDNOTA);
                        if (temposNota != null)
                        {
                            dup.CONFIRMAENTREGA = temposNota.CONFIRMAENTREGA;
                            dup.IDCARRO = temposNota.IDCARRO ?? dup.IDCARRO;
                            dup.DESCRICAOSTATUSENTREGA = new DAOFaturamento().getMovTemposConfirmaByConfirmaFormaPG(temposNota.CONFIRMAENTREGA, temposNota.FORMAPG)?.DESCRICAO;
                        }
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas das notas que saíram no dia de dataSaida (a hora não conta).
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByDataSaida(DateTime dataSaida)
        {
            try
            {
                DateTime inicioDia = dataSaida.Date;
                DateTime fimDia = inicioDia.AddDays(1);
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDupInadAcertoCarroScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, true, true)
                    .Where(row => contexto.NOTA.Any(nota => nota.IDNOTA == row.IDNOTA && nota.DATASAIDA >= inicioDia && nota.DATASAIDA < fimDia)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas cuja nota está, na linha de tempos mais recente, numa das duas etapas de
        /// entrega (CONFIRMAENTREGA) dadas.
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByConfirma(int confirmaEntrega1, int confirmaEntrega2)
        {
            try
            {
                List<short?> listaConfirmaEntrega = new List<short?> { (short)confirmaEntrega1, (short)confirmaEntrega2 };
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDupInadAcertoCarroScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, true, true)
                    .Where(row => contexto.TMOVTEMPOS.Any(movTempos => movTempos.IDMOV == row.IDNOTA && listaConfirmaEntrega.Contains(movTempos.CONFIRMAENTREGA)
                        && !contexto.TMOVTEMPOS.Any(posterior => posterior.IDMOV == movTempos.IDMOV && posterior.IDTEMPOS > movTempos.IDTEMPOS))));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas antigas: as das notas que saíram antes do dia de dataSaida e seguem em aberto.
        /// </summary>
        public List<SC_DupInadAcertoCarro> getDupInadAcertoCarroByDPsAntigas(DateTime dataSaida)
        {
            try
            {
                DateTime inicioDia = dataSaida.Date;
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDupInadAcertoCarroScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, true, true)
                    .Where(row => contexto.NOTA.Any(nota => nota.IDNOTA == row.IDNOTA && nota.DATASAIDA < inicioDia)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
