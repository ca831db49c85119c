namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICMS tax situation code with its description and the ICMS kinds it carries.
    /// </summary>
    public class SC_TipoCSTICMS
    {
        public string CODCSTICMS { get; set; }
        public string DESCCSTICMS { get; set; }
        public bool TEMICMSST { get; set; }
        public bool TEMICMSEFETIVO { get; set; }
        public bool TEMICMSRETIDO { get; set; }
    }
}
