namespace CamadaDados
{
    using System;
    using System.Data;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;
    using System.Linq;

    /// <summary>
    /// Procedimentos da chave de acesso (44 dígitos, mesmo leiaute na NF-e e no CT-e): cUF (2), AAMM da
    /// emissão (4), CNPJ do emitente (14), modelo (2), série (3), número (9), forma de emissão (1), código
    /// numérico (8) e dígito verificador (1, módulo 11).
    /// </summary>
    public partial class UNIPRODEntities
    {
        /// <summary>
        /// Procedimento CHAVEACESSOCTE: a chave de acesso nova do CT-e (modelo 57) da empresa emitente, feita só
        /// das cinco entradas e do cadastro da empresa: cUF do estado do endereço principal (IDENDTIPO 1) do
        /// cliente da empresa (na falta do código do estado, os dois primeiros dígitos do código IBGE da cidade),
        /// AAMM da data de emissão, CNPJ do cliente da empresa (só os dígitos), série, número, forma de emissão
        /// (idTipoEmis) e, como código numérico, dia, hora, minuto e segundo da emissão (ddHHmmss). Nenhuma linha
        /// quando a empresa não existe.
        /// </summary>
        public virtual ObjectResult<string> CHAVEACESSOCTE(Nullable<int> idTipoEmis, Nullable<int> numeroCTe, Nullable<DateTime> dataEmissao, Nullable<int> serie, Nullable<int> idEmpEmitente)
        {
            // Endereço principal por left join pelo menor id do tipo (o SQLite não aceita o APPLY de um
            // FirstOrDefault na projeção).
            var emitente = (from emp in EMPRESAs
                            where emp.IDEMP == idEmpEmitente
                            let idEndereco = ENDERECOes.Where(end => end.IDCLIENTE == emp.IDCLIENTE && end.IDENDTIPO == 1).Min(end => (int?)end.IDENDERECO)
                            join endereco in ENDERECOes on idEndereco equals (int?)endereco.IDENDERECO into listaEndereco
                            from endereco in listaEndereco.DefaultIfEmpty()
                            select new
                            {
                                CNPJ = emp.CLIENTEEMPRESA.CNPJCPF,
                                UF = endereco.ESTADO.CODIBGE,
                                CIDADE = endereco.CIDADE.CODIBGE
                            }).FirstOrDefault();

            string chave = null;
            if (emitente != null)
            {
                DateTime data = dataEmissao.GetValueOrDefault();
                string cUF = emitente.UF ?? digitosChaveAcesso(emitente.CIDADE, 7).Substring(0, 2);
                chave = digitosChaveAcesso(cUF, 2)
                    + data.ToString("yyMM")
                    + digitosChaveAcesso(emitente.CNPJ, 14)
                    + "57"
                    + digitosChaveAcesso(serie.GetValueOrDefault().ToString(), 3)
                    + digitosChaveAcesso(numeroCTe.GetValueOrDefault().ToString(), 9)
                    + digitosChaveAcesso(idTipoEmis.GetValueOrDefault().ToString(), 1)
                    + data.ToString("ddHHmmss");
                chave += digitoVerificadorChaveAcesso(chave);
            }

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<string>(
                "SELECT @chave WHERE @chave IS NOT NULL",
                new SQLiteParameter("@chave", DbType.String) { Value = (object)chave ?? DBNull.Value });
        }

        /// <summary>
        /// Procedimento PROC_MODIFICARCHAVE: troca a forma de emissão (tpEmis, 35º dígito) da chave de acesso da
        /// nota pelo tipo dado (um dígito: 1 normal, 2 a 9 as contingências), refaz o dígito verificador, grava a
        /// chave na nota e devolve a chave gravada; a chave fica com os mesmos 44 dígitos. Um tipo que não é um
        /// dígito, ou uma nota sem chave de 44 dígitos, deixa a chave como está. Nenhuma linha quando a nota não
        /// existe.
        /// </summary>
        public virtual ObjectResult<string> PROC_MODIFICARCHAVE(Nullable<int> idNota, string tipo)
        {
            ObjectContext contexto = ((IObjectContextAdapter)this).ObjectContext;
            string chave = contexto.ExecuteStoreQuery<string>(
                "SELECT CHAVEACESSO FROM NOTA WHERE IDNOTA = @nota",
                new SQLiteParameter("@nota", DbType.Int32) { Value = (object)idNota ?? DBNull.Value }).FirstOrDefault();

            if (chave != null && chave.Length == 44 && chave.All(char.IsDigit) && tipo != null && tipo.Length == 1 && char.IsDigit(tipo[0]))
            {
                chave = chave.Substring(0, 34) + tipo + chave.Substring(35, 8);
                chave += digitoVerificadorChaveAcesso(chave);
            }

            return contexto.ExecuteStoreQuery<string>(
                "UPDATE NOTA SET CHAVEACESSO = @chave WHERE IDNOTA = @nota; " +
                "SELECT CHAVEACESSO FROM NOTA WHERE IDNOTA = @nota",
                new SQLiteParameter("@chave", DbType.String) { Value = (object)chave ?? DBNull.Value },
                new SQLiteParameter("@nota", DbType.Int32) { Value = (object)idNota ?? DBNull.Value });
        }

        /// <summary>
        /// Dígito verificador da chave de acesso (43 primeiros dígitos): pesos 2 a 9 da direita para a
        /// esquerda, recomeçando em 2; resto da soma por 11 igual a 0 ou 1 dá 0, senão 11 menos o resto.
        /// </summary>
        private static string digitoVerificadorChaveAcesso(string chave)
        {
            int soma = 0;
            int peso = 2;
            for (int i = chave.Length - 1; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return (resto < 2 ? 0 : 11 - resto).ToString();
        }

        /// <summary>
        /// Só os dígitos do texto, os últimos "tamanho" deles, com zeros à esquerda.
        /// </summary>
        private static string digitosChaveAcesso(string texto, int tamanho)
        {
            string digitos = new string((texto ?? "").Where(char.IsDigit).ToArray());
            if (digitos.Length > tamanho)
            {
                digitos = digitos.Substring(digitos.Length - tamanho);
            }
            return digitos.PadLeft(tamanho, '0');
        }
    }
}
