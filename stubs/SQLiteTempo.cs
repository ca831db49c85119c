// Substituto do SQL Server: o SQL Server tem o tipo time (TimeSpan no EF); o provedor do SQLite não.
// Estes serviços passam tudo ao provedor do SQLite, com um tipo "time" a mais no manifesto dele, para
// as colunas de horas ficarem no modelo; as horas são gravadas como texto hh:mm:ss e o leitor que o
// interceptador de SQLiteConfiguracao põe no lugar do SQLite as devolve como TimeSpan. Não é código
// do projeto.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using System.IO;
using System.Xml;

namespace CamadaDados
{
    internal class ServicosComTempo : DbProviderServices
    {
        private readonly DbProviderServices sqlite;

        public ServicosComTempo(DbProviderServices sqlite) { this.sqlite = sqlite; }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifesto, DbCommandTree arvore)
        {
            return sqlite.CreateCommandDefinition(((ManifestoComTempo)manifesto).Sqlite, HorasComoTexto(arvore));
        }

        // O gerador de INSERT/UPDATE do SQLite não faz parâmetro de Edm.Time: as horas vão como texto hh:mm:ss.
        private static DbCommandTree HorasComoTexto(DbCommandTree arvore)
        {
            if (arvore is DbInsertCommandTree insercao)
                return new DbInsertCommandTree(insercao.MetadataWorkspace, insercao.DataSpace, insercao.Target, ComoTexto(insercao.SetClauses), insercao.Returning);
            if (arvore is DbUpdateCommandTree alteracao)
                return new DbUpdateCommandTree(alteracao.MetadataWorkspace, alteracao.DataSpace, alteracao.Target, alteracao.Predicate, ComoTexto(alteracao.SetClauses), alteracao.Returning);
            return arvore;
        }

        private static ReadOnlyCollection<DbModificationClause> ComoTexto(IList<DbModificationClause> clausulas)
        {
            return clausulas.Cast<DbSetClause>().Select(c => c.Value is DbConstantExpression k && k.Value is TimeSpan horas
                ? DbExpressionBuilder.SetClause(c.Property, DbExpression.FromString(horas.ToString("c"))) : c).Cast<DbModificationClause>().ToList().AsReadOnly();
        }

        public override DbCommandDefinition CreateCommandDefinition(DbCommand prototipo) { return sqlite.CreateCommandDefinition(prototipo); }

        protected override string GetDbProviderManifestToken(DbConnection conexao) { return sqlite.GetProviderManifestToken(conexao); }

        protected override DbProviderManifest GetDbProviderManifest(string token) { return new ManifestoComTempo(sqlite.GetProviderManifest(token)); }
    }

    /// <summary>O manifesto do SQLite com mais um tipo, "time", para o Edm.Time.</summary>
    internal class ManifestoComTempo : DbXmlEnabledProviderManifest
    {
        public DbProviderManifest Sqlite { get; }

        public ManifestoComTempo(DbProviderManifest sqlite) : base(ComTempo(sqlite)) { Sqlite = sqlite; }

        private static XmlReader ComTempo(DbProviderManifest sqlite)
        {
            string nome = "System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml";
            string xml = new StreamReader(sqlite.GetType().Assembly.GetManifestResourceStream(nome)).ReadToEnd();
            return XmlReader.Create(new StringReader(xml.Replace("</Types>", "<Type Name=\"time\" PrimitiveTypeKind=\"Time\"><FacetDescriptions><Precision DefaultValue=\"7\" Constant=\"true\" /></FacetDescriptions></Type></Types>")));
        }

        public override TypeUsage GetEdmType(TypeUsage tipoBanco)
        {
            if (tipoBanco.EdmType.Name == "time")
                return TypeUsage.CreateTimeTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Time), 7);
            return Sqlite.GetEdmType(tipoBanco);
        }

        public override TypeUsage GetStoreType(TypeUsage tipoEdm)
        {
            if (tipoEdm.EdmType is PrimitiveType primitivo && primitivo.PrimitiveTypeKind == PrimitiveTypeKind.Time)
                return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType["time"]);
            // O tipo que o SQLite dá, com as mesmas facetas, mas o deste manifesto (o mapeamento compara os tipos).
            TypeUsage tipo = Sqlite.GetStoreType(tipoEdm);
            return TypeUsage.Create(StoreTypeNameToStorePrimitiveType[tipo.EdmType.Name], tipo.Facets);
        }

        protected override XmlReader GetDbInformation(string tipoInformacao) { return Sqlite.GetInformation(tipoInformacao); }
    }
}

namespace CamadaDados
{
    using System.Collections;
    using System.Data;

    /// <summary>
    /// O leitor do SQLite com as colunas declaradas TIME como TimeSpan: o SQLite as lê como data de
    /// hoje com a hora; fica a hora (o time do SQL Server vai de 00:00 a 23:59:59).
    /// </summary>
    internal class LeitorComTempo : DbDataReader
    {
        private readonly DbDataReader leitor;

        public LeitorComTempo(DbDataReader leitor) { this.leitor = leitor; }

        private bool EhTempo(int i) { return string.Equals(leitor.GetDataTypeName(i), "TIME", StringComparison.OrdinalIgnoreCase); }

        public override object GetValue(int i)
        {
            object valor = leitor.GetValue(i);
            return valor is DateTime data && EhTempo(i) ? data.TimeOfDay : valor;
        }

        public override int GetValues(object[] valores)
        {
            int n = Math.Min(valores.Length, FieldCount);
            for (int i = 0; i < n; i++) valores[i] = GetValue(i);
            return n;
        }

        public override Type GetFieldType(int i) { return EhTempo(i) ? typeof(TimeSpan) : leitor.GetFieldType(i); }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string nome] { get { return GetValue(GetOrdinal(nome)); } }
        public override int Depth { get { return leitor.Depth; } }
        public override int FieldCount { get { return leitor.FieldCount; } }
        public override bool HasRows { get { return leitor.HasRows; } }
        public override bool IsClosed { get { return leitor.IsClosed; } }
        public override int RecordsAffected { get { return leitor.RecordsAffected; } }
        public override bool GetBoolean(int i) { return leitor.GetBoolean(i); }
        public override byte GetByte(int i) { return leitor.GetByte(i); }
        public override long GetBytes(int i, long inicio, byte[] destino, int pos, int n) { return leitor.GetBytes(i, inicio, destino, pos, n); }
        public override char GetChar(int i) { return leitor.GetChar(i); }
        public override long GetChars(int i, long inicio, char[] destino, int pos, int n) { return leitor.GetChars(i, inicio, destino, pos, n); }
        public override string GetDataTypeName(int i) { return leitor.GetDataTypeName(i); }
        public override DateTime GetDateTime(int i) { return leitor.GetDateTime(i); }
        public override decimal GetDecimal(int i) { return leitor.GetDecimal(i); }
        public override double GetDouble(int i) { return leitor.GetDouble(i); }
        public override float GetFloat(int i) { return leitor.GetFloat(i); }
        public override Guid GetGuid(int i) { return leitor.GetGuid(i); }
        public override short GetInt16(int i) { return leitor.GetInt16(i); }
        public override int GetInt32(int i) { return leitor.GetInt32(i); }
        public override long GetInt64(int i) { return leitor.GetInt64(i); }
        public override string GetName(int i) { return leitor.GetName(i); }
        public override int GetOrdinal(string nome) { return leitor.GetOrdinal(nome); }
        public override string GetString(int i) { return leitor.GetString(i); }
        public override bool IsDBNull(int i) { return leitor.IsDBNull(i); }
        public override bool NextResult() { return leitor.NextResult(); }
        public override bool Read() { return leitor.Read(); }
        public override void Close() { leitor.Close(); }
        public override DataTable GetSchemaTable() { return leitor.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return ((IEnumerable)leitor).GetEnumerator(); }
        protected override void Dispose(bool disposing) { if (disposing) leitor.Dispose(); base.Dispose(disposing); }
    }
}
