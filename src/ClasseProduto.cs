namespace CamadaDados
{
    /// <summary>
    /// Classes de produto (PRODCLASSE.IDCLASSE) que o código compara: a fila de produção deixa de
    /// fora a 9 (balcão) e a 10 (terceirizada).
    /// </summary>
    internal static class ClasseProduto
    {
        public const int TERCEIRIZADA = 10;
    }
}
