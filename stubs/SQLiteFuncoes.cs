// Substituto do SQL Server: funções do SQL Server que o SQL do projeto chama e o SQLite não tem,
// registradas no SQLite. Não é código do projeto.
using System;
using System.Data.SQLite;

namespace CamadaDados
{
    /// <summary>GETDATE(): data e hora atuais desta máquina.</summary>
    [SQLiteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class SQLiteGetDate : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }
}
