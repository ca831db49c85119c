/*
 * Tests the static connection layer against the database each test opens through a BancoTeste in a
 * using block. The checks cover encoding of the connection text, which database is really opened,
 * how an empty or missing connection file and a zero timeout are handled, the exception wrapper,
 * and whether every entity set queries without error. Because ConexaoEntity holds static state,
 * the assembly-level attribute keeps the tests in this assembly from running at the same time.
 */
using System;
using System.IO;
using System.Linq;
using CamadaDados.DAO;
using Xunit;

// ConexaoEntity é estático: os testes não rodam em paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamadaDados.Tests
{
    public class ConexaoTests
    {
        [Fact]
        public void ArquivoConexao_CodificacaoVoltaAoTextoOriginal()
        {
            const string conexao = "Data Source=/tmp/x/UNIPROD.db";
            // Round trip with the same key on both calls: NotEqual shows that the stored form
            // differs from the plain text, and Equal shows that decoding gives it back exactly.
            string codificada = Criptografia.EncriptarTexto(conexao, "CHAVE_ARQUIVO_CONEXAO");

            Assert.NotEqual(conexao, codificada);
            Assert.Equal(conexao, Criptografia.DecriptarTexto(codificada, "CHAVE_ARQUIVO_CONEXAO"));
        }

        [Fact]
        public void Conexao_ArquivoVenceOBancoPedido_EGravacaoVoltaNasTresFormas()
        {
            using (var banco = new BancoTeste())
            {
                // Asking for DEV still leaves CONFIG active, so the connection named in the file
                // wins over the requested database.
                ConexaoEntity.trocaBancoDados("DEV");
                Assert.Equal("CONFIG", ConexaoEntity.BancoDadosAtivo);
                Assert.Equal("Data Source=" + banco.Arquivo, ConexaoEntity.GetArquivoConexao());

                // The row is written through the modification context. Both the shared context and
                // a newly created one must then see it, which proves that all three open the same
                // file.
                ConexaoEntity.uNIPRODEntitiesModificacao.FERIADO.Add(new FERIADO { DIA = 7, MES = 9, ANO = 2026, DESCRICAO = "Independência" });
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                Assert.Equal("Independência", ConexaoEntity.uNIPRODEntities.FERIADO.Single(f => f.MES == 9).DESCRICAO);
                using (var outra = ConexaoEntity.criarInstanciaUNIPRODEntities())
                {
                    Assert.Equal(1, outra.FERIADO.Count(f => f.ANO == 2026));
                }
            }
        }

        [Fact]
        public void Conexao_ArquivoVazioOuAusenteDaNulo_ETimeoutZeroVira60()
        {
            using (var banco = new BancoTeste())
            {
                // A timeout of zero is not kept; it becomes 60.
                ConexaoEntity.iniciaConexao(0);
                Assert.Equal(60, ConexaoEntity.TimeOut);

                // An empty file and a missing file must both give null rather than throw.
                File.WriteAllText(ConexaoEntity.CaminhoArquivoConexao, "");
                Assert.Null(ConexaoEntity.GetArquivoConexao());
                File.Delete(ConexaoEntity.CaminhoArquivoConexao);
                Assert.Null(ConexaoEntity.GetArquivoConexao());
            }
        }

        [Fact]
        public void Excecao_NomeiaOMetodoQueFalhou()
        {
            using (var banco = new BancoTeste())
            {
                // lancarExcecao returns the wrapped exception instead of throwing it, and its
                // message must carry both the calling method's name and the inner message.
                var erro = Excecao.lancarExcecao(new InvalidOperationException("falhou"));
                Assert.Contains("Excecao_NomeiaOMetodoQueFalhou", erro.Message);
                Assert.Contains("falhou", erro.Message);
            }
        }
    
        [Fact]
        public void Contexto_TodoConjuntoConsultaNoBancoDoSchema()
        {
            using (var banco = new BancoTeste())
            using (var contexto = ConexaoEntity.criarInstanciaUNIPRODEntities())
            {
                // Reflection picks every DbSet<T> property of the context. Take(1) forces each one
                // to run a real query, so any set whose mapping does not match the schema fails
                // here, and on the new database each result is empty.
                foreach (var conjunto in typeof(UNIPRODEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.DbSet<>)))
                {
                    // The cast works through interface covariance, because each DbSet<T> of an
                    // entity class is an IQueryable<T>.
                    var consulta = (IQueryable<object>)conjunto.GetValue(contexto);
                    Assert.Empty(consulta.Take(1).ToList());
                }
            }
        }
    }
}
