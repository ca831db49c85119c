/*
 * Id and description lookup referenced by BD_Cliente.IDTIPOCADASTRO.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteTipoCadastro
    {
        public int IDTIPOCADASTRO { get; set; }
        public string DESCRICAO { get; set; }




    }
}
