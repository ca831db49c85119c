namespace CamadaDados.Modelos
{
    /// <summary>
    /// Link between a city and the company that serves it.
    /// </summary>
    public class BD_CidadeEmpresa
    {
        public int IDCIDADEEMPRESA { get; set; }
        public int IDCIDADE { get; set; }
        public int IDEMP { get; set; }
    }
}
