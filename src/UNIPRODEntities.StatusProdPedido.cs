namespace CamadaDados
{
    using System;
    using System.Data;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;

    public partial class UNIPRODEntities
    {
        /// <summary>
        /// Procedimento StatusProdPedido: refaz a situação de produção do pedido (PEDIDO.IDSTATUSPROD,
        /// PEDSTATUSPROD) a partir das situações de produção dos seus itens (PEDIDOITEM.CODSTATUSPROD,
        /// PEDITEMSTATUSPROD). Os itens em arte (F, G), programação (H) e produção (J) ainda estão
        /// abertos; K (produzido) e L já saíram da produção. Com todos os itens fora da produção o
        /// pedido fica FINALIZADO (3); com algum item em produção (J) ou produzido (K), EMPRODUCAO (2);
        /// senão, na situação mínima de um pedido liberado (iDSTATUSPRODMINIMO, 1 em DAOComercial).
        /// Ficam como estão: o pedido sem itens, o pedido ainda na situação de entrada
        /// (iDSTATUSPRODENTRADA, 0 em DAOComercial: liberá-lo para a produção é um passo do usuário),
        /// o pedido sem situação e o que já passou de FINALIZADO. Devolve as linhas gravadas (0 ou 1).
        /// </summary>
        public virtual int StatusProdPedido(Nullable<int> iDPED, Nullable<int> iDSTATUSPRODMINIMO, Nullable<int> iDSTATUSPRODENTRADA)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreCommand(
                "UPDATE PEDIDO SET IDSTATUSPROD = CASE " +
                "WHEN NOT EXISTS (SELECT 1 FROM PEDIDOITEM i WHERE i.IDPED = PEDIDO.IDPED AND i.CODSTATUSPROD NOT IN ('K', 'L')) THEN @finalizado " +
                "WHEN EXISTS (SELECT 1 FROM PEDIDOITEM i WHERE i.IDPED = PEDIDO.IDPED AND i.CODSTATUSPROD IN ('J', 'K')) THEN @emProducao " +
                "ELSE @minimo END " +
                "WHERE IDPED = @pedido AND IDSTATUSPROD IS NOT NULL AND IDSTATUSPROD <> @entrada AND IDSTATUSPROD <= @finalizado " +
                "AND EXISTS (SELECT 1 FROM PEDIDOITEM i WHERE i.IDPED = PEDIDO.IDPED)",
                new SQLiteParameter("@pedido", DbType.Int32) { Value = (object)iDPED ?? DBNull.Value },
                new SQLiteParameter("@minimo", DbType.Int32) { Value = (object)iDSTATUSPRODMINIMO ?? DBNull.Value },
                new SQLiteParameter("@entrada", DbType.Int32) { Value = (object)iDSTATUSPRODENTRADA ?? DBNull.Value },
                new SQLiteParameter("@emProducao", DbType.Int32) { Value = (int)STATUSPROD.EMPRODUCAO },
                new SQLiteParameter("@finalizado", DbType.Int32) { Value = (int)STATUSPROD.FINALIZADO });
        }
    }
}
