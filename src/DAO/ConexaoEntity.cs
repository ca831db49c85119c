/*
 * Keeps one shared Entity Framework context and the connection string it uses, with a timeout that
 * new contexts copy. The getters start things lazily: reading the context or the string when it is
 * unset calls iniciaConexao. That call builds a new context, sets its command timeout, and then
 * calls trocaBancoDados to pick the string. The string comes from the encrypted connection file
 * when that file has content, and otherwise from the environment key. The read getter first drops
 * unchanged tracked entities, while the modification getter returns the context as it is.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.IO;

namespace CamadaDados.DAO
{
    /// <summary>
    /// All state is static, so every caller in the process shares the same context and connection
    /// string.
    /// </summary>
    public class ConexaoEntity
    {

        private static string stringConexaoTemp;
        private static UNIPRODEntities entityContex;

        internal static string stringConexao
        {
            get
            {
                // An empty value starts the whole chain, and trocaBancoDados then fills this field
                // again through the setter.
                if (String.IsNullOrEmpty(stringConexaoTemp))
                {
                    iniciaConexao();
                }
                return stringConexaoTemp;
            }
            set
            {
                stringConexaoTemp = value;
            }
        }

        internal static UNIPRODEntities uNIPRODEntities
        {
            get
            {
                if (entityContex == null)
                {
                    iniciaConexao();
                }
                else
                {
                    // Entries() does not return detached entries, so this selects only Unchanged
                    // ones. Detaching them makes later queries load fresh rows, while pending
                    // inserts, edits and deletes are kept. ToList takes a copy first, because
                    // changing the state would alter the tracker while it is being walked.
                    foreach( var entry in entityContex.ChangeTracker.Entries().Where(e => e.State != EntityState.Added &&
                                                                              e.State != EntityState.Modified && e.State != EntityState.Deleted).ToList())
                    {
                        entry.State = EntityState.Detached;
                    }
                }
                return entityContex;
            }
            
        }

        /// <summary>
        /// Set only by iniciaConexao, and copied into the contexts that
        /// criarInstanciaUNIPRODEntities creates.
        /// </summary>
        internal static int TimeOut { get; private set; }


        /// <summary>
        /// Unlike uNIPRODEntities, this leaves every tracked entry in place, so loaded entities can
        /// be edited and saved.
        /// </summary>
        internal static UNIPRODEntities uNIPRODEntitiesModificacao
        {
            get
            {
                if (entityContex == null)
                {
                    iniciaConexao();
                }
                return entityContex;
            }
        }

        /// <summary>
        /// Holds the environment key, or "CONFIG" when the string came from the file. iniciaConexao
        /// passes it back to trocaBancoDados on the next start.
        /// </summary>
        public static string BancoDadosAtivo { get; set; }

        private static string ChaveArquivoConexao
        {
            get
            {
                return "CHAVE_ARQUIVO_CONEXAO";
            }
        }

        public static string CaminhoArquivoConexao
        {
            get
            {
                return "C:\\Empresa Exemplo\\Foco\\ConexaoBanco.config";
            }
        }

        public static void trocaBancoDados(String bancoDados)
        {
            try
            {
                String stringConexaoAux = "";
                // A file with content takes priority over the bancoDados argument.
                var arquivoConexao = GetArquivoConexao();

                if (!String.IsNullOrEmpty(arquivoConexao))
                {
                    stringConexaoAux = arquivoConexao;
                    BancoDadosAtivo = "CONFIG";
                }
                else 
                {
                    // Any key that is not matched, including "CONFIG" once the file is gone, falls
                    // to default and gets the same catalog as "PROD".
                    BancoDadosAtivo = bancoDados;
                    switch (bancoDados)
                    {
                        case "PROD":
                            stringConexaoAux = "Data Source=192.168.1.156\\FOCOSERVER;Initial Catalog=UNIPROD;User ID=sa;Password=SENHA_BANCO";
                            break;
                        case "HOMOL":
                            stringConexaoAux = "Data Source=192.168.1.156\\FOCOSERVER;Initial Catalog=UNIHOMOL;User ID=sa;Password=SENHA_BANCO";
                            break;
                        case "DEV":
                            stringConexaoAux = "Data Source=192.168.1.156\\FOCOSERVER;Initial Catalog=UNIDEV;User ID=sa;Password=SENHA_BANCO";
                            break;
                        default:
                            stringConexaoAux = "Data Source=192.168.1.156\\FOCOSERVER;Initial Catalog=UNIPROD;User ID=sa;Password=SENHA_BANCO";
                            break;
                    }
                }
                
                stringConexao = stringConexaoAux;
                // A context is only created here when none exists yet. Such a context keeps the
                // default timeout, because iniciaConexao is the only place that sets one.
                if (entityContex == null)
                {
                    entityContex = new UNIPRODEntities();
                }
                entityContex.Database.Connection.ConnectionString = stringConexao;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao trocar banco de dados (ConexaoEntity): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Each call replaces the shared context, so entities tracked by the old one are no longer
        /// reachable through the getters.
        /// </summary>
        public static void iniciaConexao(int? timeoutSegundos)
        {
            try
            {
                entityContex = new UNIPRODEntities();

                // Null, zero or negative values become 60 seconds. For example, 0 gives 60, and 30
                // gives 30.
                if (timeoutSegundos == null || timeoutSegundos <= 0)
                {
                    entityContex.Database.CommandTimeout = 60;
                    TimeOut = 60;
                }
                else
                {
                    entityContex.Database.CommandTimeout = timeoutSegundos;
                    TimeOut = (int)timeoutSegundos;
                }

                // On the first start this falls back to "PROD", and after that it reuses the last
                // chosen key.
                if (String.IsNullOrEmpty(BancoDadosAtivo))
                {
                    trocaBancoDados("PROD");
                }
                else 
                {
                    trocaBancoDados(BancoDadosAtivo);
                }
                
            }
            catch(Exception ex){
                throw new Exception("- erro ao iniciar conexão com timeout (ConexaoEntity): " + ex.Message, ex);
            }
        }

        public static void iniciaConexao()
        {
            try
            {
                iniciaConexao(null);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao iniciar conexão (ConexaoEntity): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a separate context that does not share tracking with the static one. Reading
        /// stringConexao can first set up the shared context.
        /// </summary>
        internal static UNIPRODEntities criarInstanciaUNIPRODEntities()
        {
            try
            {
                UNIPRODEntities instancia = new UNIPRODEntities();
                instancia.Database.Connection.ConnectionString = stringConexao;
                instancia.Database.CommandTimeout = TimeOut;
                return instancia;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public static void CriarArquivoConexao(string stringConexao)
        {
            try
            {
                // The text is encrypted with ChaveArquivoConexao, and any existing file at that
                // path is replaced.
                string conexaoEncriptada = Criptografia.EncriptarTexto(stringConexao, ChaveArquivoConexao);
                File.WriteAllText(CaminhoArquivoConexao, conexaoEncriptada);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public static string GetArquivoConexao()
        {
            try
            {
                if (File.Exists(CaminhoArquivoConexao))
                {
                    string conexaoEncriptada = File.ReadAllText(CaminhoArquivoConexao);
                    // A missing or empty file returns null, which makes trocaBancoDados use the
                    // environment key instead.
                    if (!String.IsNullOrEmpty(conexaoEncriptada))
                    {
                        string conexaoDecriptada = Criptografia.DecriptarTexto(conexaoEncriptada, ChaveArquivoConexao);
                        return conexaoDecriptada;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
    }
}
