namespace CamadaDados
{
    /// <summary>
    /// Constantes que o código compara com linhas de tabelas de situação.
    /// </summary>
    internal static partial class Enumerados
    {
        /// <summary>
        /// Situações do conhecimento de frete recebido (CTRCSTATUS.IDSTATUSCTRC).
        /// </summary>
        public enum CTRCStatus
        {
            /// <summary>Situação com que o conhecimento entra ao ser importado: a primeira da tabela.</summary>
            IMPORTADO = 1
        }
    }
}
