// Substituto do SQL Server: funções do SQL Server que o SQL do projeto chama e o SQLite não tem,
// registradas no SQLite. Não é código do projeto.
using System;
using System.Data.SQLite;
using System.Globalization;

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

    /// <summary>
    /// CHARINDEX(procurado, texto), que o provedor manda para Contains: a posição (a partir de 1) do
    /// primeiro procurado no texto, 0 se não há, sem distinguir maiúsculas, como a collation padrão do
    /// SQL Server.
    /// </summary>
    [SQLiteFunction(Name = "CHARINDEX", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class SQLiteCharIndex : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] is DBNull || args[1] is DBNull)
                return DBNull.Value;
            return CultureInfo.InvariantCulture.CompareInfo.IndexOf(Convert.ToString(args[1]), Convert.ToString(args[0]), CompareOptions.IgnoreCase) + 1;
        }
    }
}
