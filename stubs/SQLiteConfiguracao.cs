// Substituto do SQL Server: o banco UNIPROD era SQL Server, que não existe nesta máquina. Esta
// configuração do Entity Framework 6 entrega o contexto ao SQLite (System.Data.SQLite.EF6), e o
// EF a encontra por estar no mesmo assembly do contexto. Não é código do projeto.
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Interception;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace CamadaDados
{
    public class SQLiteConfiguracao : DbConfiguration
    {
        public SQLiteConfiguracao()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", new ServicosComTempo((DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices))));
            SetProviderFactoryResolver(new ResolvedorFabrica());
            SQLiteFunction.RegisterFunction(typeof(SQLiteGetDate));
            SQLiteFunction.RegisterFunction(typeof(SQLiteCharIndex));
            AddInterceptor(new DecimalComoNumero());
        }

        // O SQLite recebe um parâmetro decimal como texto, e lá '-1' = -1 é falso; no SQL Server ele é
        // número. Os decimais vão como número (double). As colunas TIME voltam como TimeSpan
        // (LeitorComTempo).
        private class DecimalComoNumero : DbCommandInterceptor
        {
            private static void Converter(DbCommand command)
            {
                foreach (DbParameter parametro in command.Parameters)
                {
                    if (parametro.Value is decimal valor)
                    {
                        parametro.DbType = DbType.Double;
                        parametro.Value = (double)valor;
                    }
                }
            }

            public override void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { Converter(command); }
            public override void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext)
            {
                if (interceptionContext.Result != null) interceptionContext.Result = new LeitorComTempo(interceptionContext.Result);
            }
            public override void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { Converter(command); }
            public override void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { Converter(command); }
        }

        // No Mono, a SQLiteConnection do netstandard não diz sua fábrica ao EF.
        private class ResolvedorFabrica : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                return connection is SQLiteConnection ? SQLiteFactory.Instance : DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
