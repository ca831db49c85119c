using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region MOVTEMPOS - MOVIMETACAO DOS HORARIOS

        /// <summary>
        /// Código de CONFIRMAENTREGA da linha de tempos que ficou para trás quando a nota voltou
        /// para reentrega: as consultas "NaoReentrega" pegam as outras linhas da nota.
        /// </summary>
        private const short CONFIRMAENTREGA_REENTREGA = 9;

        /// <summary>
        /// Copia a linha de TMOVTEMPOS para BD_MovTempos (IDTEMPOS é o IDMOVTEMPOS, IDMOV é a
        /// nota). Entidade nula devolve nulo.
        /// </summary>
        private BD_MovTempos getMovTemposByPK(TMOVTEMPOS movTemposEntity)
        {
            try
            {
                BD_MovTempos bD_MovTempos = null;
                if (movTemposEntity != null)
                {
                    bD_MovTempos = new BD_MovTempos
                    {
                        IDMOVTEMPOS = movTemposEntity.IDTEMPOS,
                        IDNOTA = movTemposEntity.IDMOV,
                        CONFIRMAENTREGA = movTemposEntity.CONFIRMAENTREGA.GetValueOrDefault(),
                        FORMAPG = movTemposEntity.FORMAPG.GetValueOrDefault(),
                        NUMCOLETA = movTemposEntity.NumColeta,
                        COLETOR = movTemposEntity.Coletor,
                        DATASAIDA = movTemposEntity.DATASAIDA,
                        DATAINICIO = movTemposEntity.DATAINICIO,
                        DATACOMPETENCIA = movTemposEntity.DATACOMPETENCIA,
                        DATATERMINO = movTemposEntity.DATATERMINO,
                        DATAINICIOCOLETA = movTemposEntity.DATAINICIOCOLETA,
                        DATATERMINOCOLETA = movTemposEntity.DATATERMINOCOLETA
                    };
                }
                return bD_MovTempos;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Linhas de tempos da nota que não são a de reentrega, a mais recente primeiro.
        /// </summary>
        private IQueryable<TMOVTEMPOS> filtrarMovTemposByIdNotaNaoReentrega(int idNota)
        {
            return ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                .Where(row => row.IDMOV == idNota && row.CONFIRMAENTREGA != CONFIRMAENTREGA_REENTREGA)
                .OrderByDescending(row => row.IDTEMPOS);
        }

        /// <summary>
        /// Para cada nota da lista, a sua linha de tempos mais recente que não é a de reentrega
        /// (notas sem linha ficam fora do dicionário). Uma consulta só, escolhida em memória.
        /// </summary>
        private Dictionary<int, TMOVTEMPOS> getMovTemposNaoReentregaByListaIdNota(List<int> listaIdNota)
        {
            return ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                .Where(row => listaIdNota.Contains(row.IDMOV) && row.CONFIRMAENTREGA != CONFIRMAENTREGA_REENTREGA)
                .ToList()
                .GroupBy(row => row.IDMOV)
                .ToDictionary(grupo => grupo.Key, grupo => grupo.OrderByDescending(row => row.IDTEMPOS).First());
        }

        public BD_MovTempos getMovTemposByIdNotaNaoReentrega(int idNota)
        {
            try
            {
                return getMovTemposByPK(filtrarMovTemposByIdNotaNaoReentrega(idNota).FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_MovTempos> getMovTemposByIdNota(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                    .Where(row => row.IDMOV == idNota)
                    .OrderBy(row => row.IDTEMPOS)
                    .ToList()
                    .Select(row => getMovTemposByPK(row))
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Rotas antigas ainda em aberto: tempos com saída até dataSaidaFim, ainda não entregues
        /// (CONFIRMAENTREGA até 7; acima de 7 é entregue) e que não são de reentrega, de notas das
        /// empresas da lista.
        /// </summary>
        public List<BD_MovTempos> getMovTemposByRotaAntigaEmAberto(DateTime dataSaidaFim, List<int> listaIdEmp)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                    .Where(row => row.DATASAIDA != null && row.DATASAIDA <= dataSaidaFim
                        && (row.CONFIRMAENTREGA == null || row.CONFIRMAENTREGA <= 7)
                        && ConexaoEntity.uNIPRODEntities.NOTA.Any(nota => nota.IDNOTA == row.IDMOV && listaIdEmp.Contains(nota.IDEMP)))
                    .OrderBy(row => row.DATASAIDA)
                    .ToList()
                    .Select(row => getMovTemposByPK(row))
                    .ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// A tabela de etapas da confirmação (MOVTEMPOSCONFIRMA) não está no modelo: lida por SQL
        /// com parâmetros. Nenhuma linha para o par devolve nulo.
        /// </summary>
        public BD_MovTemposConfirma getMovTemposConfirmaByConfirmaFormaPG(short confirmaEntrega, short formaPG)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.Database.SqlQuery<BD_MovTemposConfirma>(
                    "SELECT CONFIRMAENTREGA, FORMAPG, DESCRICAO, DESCRICAOSIMPLES, STATUS, SEQUENCIA, CONFIRMAESTOQUE " +
                    "FROM MOVTEMPOSCONFIRMA WHERE CONFIRMAENTREGA = @p0 AND FORMAPG = @p1",
                    confirmaEntrega, formaPG).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Etapa da linha de tempos de um script; nulo quando a nota não tem linha de tempos.
        /// </summary>
        internal BD_MovTemposConfirma getMovTemposConfirmaByConfirmaFormaPG(short? confirmaEntrega, short? formaPG)
        {
            return confirmaEntrega == null || formaPG == null ? null : getMovTemposConfirmaByConfirmaFormaPG(confirmaEntrega.Value, formaPG.Value);
        }

        /// <summary>
        /// Quantas linhas de tempos de notas da transportadora estão na etapa dada e saíram no dia
        /// de dataSaida (a hora não conta).
        /// </summary>
        public int scalarMovTemposCountByIdTraConfirmaDataSaida(int idTra, int confirmaEntrega, DateTime dataSaida)
        {
            try
            {
                DateTime inicioDia = dataSaida.Date;
                DateTime fimDia = inicioDia.AddDays(1);
                return ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                    .Count(row => row.CONFIRMAENTREGA == confirmaEntrega
                        && row.DATASAIDA >= inicioDia && row.DATASAIDA < fimDia
                        && ConexaoEntity.uNIPRODEntities.NOTA.Any(nota => nota.IDNOTA == row.IDMOV && nota.IDTRA == idTra));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Etapa da linha de tempos; nulo quando a linha não existe ou não tem etapa.
        /// </summary>
        public int? scalarMovTemposConfirmaByIdMovTempos(int idMovTempos)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntities.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                return movTemposEntity == null ? null : (int?)movTemposEntity.CONFIRMAENTREGA;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Grava a linha de tempos da nota e devolve o IDMOVTEMPOS gerado. FORMAPG é 1 a prazo e 0
        /// à vista. As datas de início, competência, término e da coleta não têm coluna em
        /// TMOVTEMPOS e não são gravadas.
        /// </summary>
        public int insertMovTempos(int idNota, DateTime? dataInicio, DateTime? dataCompetencia, DateTime? DataTermino,
                                    string numColeta, DateTime? dataInicioColeta, DateTime? dataTerminoColeta, string nomeColetor,
                                    short confirmaEntrega, bool isAPrazo, DateTime? dataSaida)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = new TMOVTEMPOS
                {
                    CODCOLIGADA = 1,
                    IDMOV = idNota,
                    NumColeta = numColeta,
                    Coletor = nomeColetor,
                    CONFIRMAENTREGA = confirmaEntrega,
                    FORMAPG = (short)(isAPrazo ? 1 : 0),
                    DATASAIDA = dataSaida,
                    DATAINICIO = dataInicio,
                    DATACOMPETENCIA = dataCompetencia,
                    DATATERMINO = DataTermino,
                    DATAINICIOCOLETA = dataInicioColeta,
                    DATATERMINOCOLETA = dataTerminoColeta
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.TMOVTEMPOS.Add(movTemposEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                return movTemposEntity.IDTEMPOS;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposConfirmaByIdNotaNaoReentrega(int idNota, short confirmaEntrega)
        {
            try
            {
                foreach (TMOVTEMPOS movTemposEntity in filtrarMovTemposByIdNotaNaoReentrega(idNota).ToList())
                {
                    movTemposEntity.CONFIRMAENTREGA = confirmaEntrega;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposDataSaidaByIdNotaNaoReentrega(int idNota, DateTime dataSaida)
        {
            try
            {
                foreach (TMOVTEMPOS movTemposEntity in filtrarMovTemposByIdNotaNaoReentrega(idNota).ToList())
                {
                    movTemposEntity.DATASAIDA = dataSaida;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposConfirmaByIdMovTempos(int idMovTempos, short confirmaEntrega)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntities.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                if (movTemposEntity != null)
                {
                    movTemposEntity.CONFIRMAENTREGA = confirmaEntrega;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposDadosColetaByIdMovTempos(int idMovTempos, string codigoColeta, string nomeColetor)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntities.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                if (movTemposEntity != null)
                {
                    movTemposEntity.NumColeta = codigoColeta;
                    movTemposEntity.Coletor = nomeColetor;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposIdCarroByIdMovTempos(int idMovTempos, int? idCarro)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntities.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                if (movTemposEntity != null)
                {
                    movTemposEntity.IDCARRO = idCarro;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// formaPG verdadeiro é a prazo (1), falso à vista (0), como no insert.
        /// </summary>
        public void updateMovTemposFormaPGByIdMovTempos(int idMovTempos, bool formaPG)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntities.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                if (movTemposEntity != null)
                {
                    movTemposEntity.FORMAPG = (short)(formaPG ? 1 : 0);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateMovTemposDataCompetenciaByIdMovTempos(int idMovTempos, DateTime? dataCompetencia)
        {
            try
            {
                TMOVTEMPOS movTemposEntity = ConexaoEntity.uNIPRODEntitiesModificacao.TMOVTEMPOS.FirstOrDefault(row => row.IDTEMPOS == idMovTempos);
                if (movTemposEntity != null)
                {
                    movTemposEntity.DATACOMPETENCIA = dataCompetencia;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
