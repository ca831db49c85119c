using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Compra

        // DUPLICATACOMPRA só guarda IDDUP, IDCLIENTE e IDCTRCEMITIDO: das telas de detalhes, só o
        // cliente da duplicata avulsa tem coluna nela.

        /// <summary>
        /// Duplicata de compra lida de novo do banco, rastreada para edição; null quando não existe.
        /// </summary>
        private DUPLICATACOMPRA getDuplicataCompraEntityEdicaoByIdDup(int idDup)
        {
            return ConexaoEntity.uNIPRODEntities.DUPLICATACOMPRA.FirstOrDefault(row => row.IDDUP == idDup);
        }

        #region Update

        /// <summary>
        /// Nenhum campo da tela de detalhes tem coluna em DUPLICATACOMPRA: não há o que gravar.
        /// </summary>
        public void setDuplicataCompraUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
        }

        /// <summary>
        /// Da tela de detalhes da duplicata avulsa, grava o cliente (a única coluna que a tabela tem).
        /// </summary>
        public void setDuplicataCompraUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                DUPLICATACOMPRA duplicataCompra = getDuplicataCompraEntityEdicaoByIdDup(idDup);
                if (duplicataCompra != null)
                {
                    duplicataCompra.IDCLIENTE = idCliente;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Copia a duplicata para DUPLICATACOMPRA com o mesmo IDDUP (as colunas em comum: IDDUP,
        /// IDCLIENTE, IDCTRCEMITIDO). Por SQL com parâmetro pelo mesmo motivo de
        /// insertDuplicataInadByDuplicata. Duplicata que não existe não grava nada.
        /// </summary>
        public void insertDuplicataCompraByDuplicata(int idDup)
        {
            try
            {
                ConexaoEntity.uNIPRODEntitiesModificacao.Database.ExecuteSqlCommand(
                    "INSERT INTO DUPLICATACOMPRA (IDDUP, IDCLIENTE, IDCTRCEMITIDO) " +
                    "SELECT IDDUP, IDCLIENTE, IDCTRCEMITIDO FROM DUPLICATA WHERE IDDUP = @p0",
                    idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Delete

        public void deleteDuplicataCompraByIdDup(int idDup)
        {
            try
            {
                DUPLICATACOMPRA duplicataCompra = getDuplicataCompraEntityEdicaoByIdDup(idDup);
                if (duplicataCompra != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATACOMPRA.Remove(duplicataCompra);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #endregion
    }
}
