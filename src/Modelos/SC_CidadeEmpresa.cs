namespace CamadaDados.Modelos
{
    /// <summary>
    /// City of a state with the company that serves it; the company fields are null when none does.
    /// </summary>
    public class SC_CidadeEmpresa
    {
        public int? IDCIDADEEMPRESA { get; set; }
        public int IDCIDADE { get; set; }
        public int? IDEMP { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string NOMEEMPRESA { get; set; }
    }
}
