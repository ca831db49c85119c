namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICMS tax situation code with its flags.
    /// </summary>
    public class BD_TipoCSTICMS
    {
        public string CODCSTICMS { get; set; }
        public string DESCRICAO { get; set; }
        public bool TEMICMSEFETIVO { get; set; }
        public bool TEMICMSRETIDO { get; set; }
        public bool TEMICMSST { get; set; }
    }
}
