namespace CamadaDados
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;

    public partial class UNIPRODEntities
    {
        /// <summary>
        /// Procedimento RETORNARGAUTOINC: soma um ao contador AUTOINC do código e devolve o novo valor
        /// (nenhuma linha quando o código não existe).
        /// </summary>
        public virtual ObjectResult<int?> RETORNARGAUTOINC(string cODAUTOINC)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<int?>(
                "UPDATE AUTOINC SET VALORAUTOINC = VALORAUTOINC + 1 WHERE CODAUTOINC = @codigo; " +
                "SELECT VALORAUTOINC FROM AUTOINC WHERE CODAUTOINC = @codigo",
                new SQLiteParameter("@codigo", cODAUTOINC));
        }

        /// <summary>
        /// Procedimento RETORNARGAUTOINC_CODSERIE: o mesmo, pelo contador da série.
        /// </summary>
        public virtual ObjectResult<int?> RETORNARGAUTOINC_CODSERIE(string cODSERIE)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<int?>(
                "UPDATE AUTOINC SET VALORAUTOINC = VALORAUTOINC + 1 WHERE CODSERIE = @serie; " +
                "SELECT VALORAUTOINC FROM AUTOINC WHERE CODSERIE = @serie",
                new SQLiteParameter("@serie", cODSERIE));
        }
    }
}
