using System;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region RECNUM
        // Números de nota liberados de uma série, para serem usados de novo (o menor primeiro).

        public void insertRecNum(string serie, int numero)
        {
            try
            {
                NOTARECNUM entity = new NOTARECNUM
                {
                    SERIE = serie,
                    NUMERO = numero
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTARECNUM.Add(entity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Tira o número liberado quando ele volta a ser usado; sem o par série e número, nada
        /// acontece.
        /// </summary>
        public void deleteRecNumBySerieNumero(string serie, int numero)
        {
            try
            {
                NOTARECNUM entity = ConexaoEntity.uNIPRODEntities.NOTARECNUM.FirstOrDefault(row => row.SERIE == serie && row.NUMERO == numero);
                if (entity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.NOTARECNUM.Remove(entity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O menor número liberado da série; nulo quando a série não tem nenhum.
        /// </summary>
        public int? scalarRecNumMinNumeroBySerie(string serie)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.NOTARECNUM
                    .Where(row => row.SERIE == serie)
                    .Select(row => (int?)row.NUMERO)
                    .Min();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CHAVE ACESSO

        /// <summary>
        /// Monta a chave de acesso da NF-e (44 dígitos) com o que o banco guarda:
        /// cUF (código IBGE do estado do endereço principal do cliente da empresa), AAMM da
        /// emissão, CNPJ do cliente da empresa, modelo 55, série padrão do tipo de movimento
        /// (tipo = IDTIPOMOV), número da nota, forma de emissão 1 (normal), código numérico (o
        /// dígito de fatDuplo seguido dos 7 últimos dígitos de numeroOrigem, para que as duas
        /// notas de um faturamento duplo da mesma origem tenham chaves diferentes) e o dígito
        /// verificador (módulo 11). Nulo quando a empresa não existe.
        /// </summary>
        public string scalarChaveAcessoGerarNova(int tipo, string numeroNota, string numeroOrigem, int fatDuplo, DateTime dataEmissao, int idEmp)
        {
            try
            {
                var emitente = ConexaoEntity.uNIPRODEntities.EMPRESAs
                    .Where(row => row.IDEMP == idEmp)
                    .Select(row => new
                    {
                        CNPJ = row.CLIENTEEMPRESA.CNPJCPF,
                        CUF = row.CLIENTEEMPRESA.ENDERECOes.Where(end => end.IDENDTIPO == 1).Select(end => end.ESTADO.CODIBGE).FirstOrDefault()
                    }).FirstOrDefault();
                if (emitente == null)
                {
                    return null;
                }
                string serie = ConexaoEntity.uNIPRODEntities.TIPOMOVIMENTO
                    .Where(row => row.IDTIPOMOV == tipo)
                    .Select(row => row.CODSERIEPADRAO).FirstOrDefault();

                string chave = digitosChaveAcessoNota(emitente.CUF, 2)
                    + dataEmissao.ToString("yyMM")
                    + digitosChaveAcessoNota(emitente.CNPJ, 14)
                    + "55"
                    + digitosChaveAcessoNota(serie, 3)
                    + digitosChaveAcessoNota(numeroNota, 9)
                    + "1"
                    + digitosChaveAcessoNota((Math.Abs(fatDuplo) % 10).ToString(), 1)
                    + digitosChaveAcessoNota(numeroOrigem, 7);

                // Dígito verificador: pesos 2 a 9 da direita para a esquerda; resto 0 ou 1 dá 0.
                int soma = 0;
                int peso = 2;
                for (int i = chave.Length - 1; i >= 0; i--)
                {
                    soma += (chave[i] - '0') * peso;
                    peso = peso == 9 ? 2 : peso + 1;
                }
                int resto = soma % 11;
                return chave + (resto < 2 ? 0 : 11 - resto).ToString();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Só os dígitos do texto, os últimos "tamanho" deles, com zeros à esquerda.
        /// </summary>
        private static string digitosChaveAcessoNota(string texto, int tamanho)
        {
            string digitos = new string((texto ?? "").Where(char.IsDigit).ToArray());
            if (digitos.Length > tamanho)
            {
                digitos = digitos.Substring(digitos.Length - tamanho);
            }
            return digitos.PadLeft(tamanho, '0');
        }

        #endregion
    }
}
