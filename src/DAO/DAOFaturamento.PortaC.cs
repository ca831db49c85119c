using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region PORTA C

        /// <summary>
        /// Notas da empresa emitidas no período (as duas datas incluídas), canceladas também, com
        /// as duplicatas da nota (IDNOTA) que não estão canceladas: a soma (VALORDP) e o maior
        /// número (MAXNUMERODP). Com isContabil, só notas de status que entram na contabilidade
        /// (STATUSMOV.RELCONTABIL = 1). TIPOTRANSP é o código do tipo de movimento e CODNAT o
        /// código da natureza da nota. Nenhuma coluna do modelo dá CORTEXTO: fica nulo.
        /// </summary>
        public List<SC_PortaC> getPortaC(DateTime dataInicio, DateTime dataFim, int idEmp, bool isContabil)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.IDEMP == idEmp && row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim);
                if (isContabil)
                {
                    listaNota = listaNota.Where(row => row.STATUSMOV.RELCONTABIL == 1);
                }
                return listaNota
                    .Select(row => new
                    {
                        NOTA = row,
                        LISTADP = contexto.DUPLICATA.Where(dup => dup.IDNOTA == row.IDNOTA && dup.DUPSTATUS.RELCANCELADO != true)
                    })
                    .Select(row => new SC_PortaC
                    {
                        IDNOTA = row.NOTA.IDNOTA,
                        IDCLIENTE = row.NOTA.IDCLIENTE,
                        NUMERONOTA = row.NOTA.NUMERONOTA,
                        CHAVEACESSO = row.NOTA.CHAVEACESSO,
                        VALORBRUTO = row.NOTA.VALORBRUTO,
                        VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                        VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                        PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                        SERIE = row.NOTA.SERIE,
                        MAXNUMERODP = row.LISTADP.Max(dup => dup.NUMERO),
                        RELCANCELADO = row.NOTA.STATUSMOV.RELCANCELADO,
                        TIPOTRANSP = row.NOTA.TIPOMOVIMENTO.CODTIPOMOV,
                        CODNAT = contexto.DNATUREZA.Where(nat => nat.IDNAT == row.NOTA.IDNAT).Select(nat => nat.CODNAT).FirstOrDefault(),
                        DESCCONDPAGAMENTO = row.NOTA.CONDPAGAMENTO.DESCRICAO,
                        VALORDP = row.LISTADP.Sum(dup => dup.VALORBRUTO),
                        NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                        UF = row.NOTA.CLIENTE.ENDERECOes.Where(end => end.IDENDTIPO == 1).Select(end => end.UF).FirstOrDefault(),
                        STATUSTRANSMISSAO = row.NOTA.NOTASTATUSTRANSMISSAO.DESCRICAO,
                        JATRANSMITIDA = row.NOTA.NOTASTATUSTRANSMISSAO.ISTRANSMITIDO == true,
                        USATRIBUTO = row.NOTA.TIPOMOVIMENTO.USATRIBUTO,
                        GERABOLETO = row.NOTA.TIPOMOVIMENTO.GERABOLETO,
                        ISDEVOLUCAO = row.NOTA.TIPOMOVIMENTO.ISDEVOLUCAO
                    })
                    .OrderBy(row => row.SERIE).ThenBy(row => row.IDNOTA)
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region SEQUENCIAL NOTA

        /// <summary>
        /// Os números das notas da empresa e da série emitidas no ano, em ordem numérica (todas as
        /// notas, canceladas também: o número foi usado).
        /// </summary>
        public List<string> getSequenciaNumeroNota(int ano, int idEmp, string serie)
        {
            try
            {
                DateTime inicioAno = new DateTime(ano, 1, 1);
                DateTime inicioAnoSeguinte = inicioAno.AddYears(1);
                return ConexaoEntity.uNIPRODEntities.NOTA
                    .Where(row => row.IDEMP == idEmp && row.SERIE == serie && row.NUMERONOTA != null
                        && row.DATAEMISSAO >= inicioAno && row.DATAEMISSAO < inicioAnoSeguinte)
                    .Select(row => row.NUMERONOTA)
                    .ToList()
                    .OrderBy(numero => { long valor; return long.TryParse(numero, out valor) ? valor : long.MaxValue; })
                    .ThenBy(numero => numero)
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
