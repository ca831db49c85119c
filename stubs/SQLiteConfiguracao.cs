// Substituto do SQL Server: o banco UNIPROD era SQL Server, que não existe nesta máquina. Esta
// configuração do Entity Framework 6 entrega o contexto ao SQLite (System.Data.SQLite.EF6), e o
// EF a encontra por estar no mesmo assembly do contexto. Não é código do projeto.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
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
            SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new ResolvedorFabrica());
            SQLiteFunction.RegisterFunction(typeof(SQLiteGetDate));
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
