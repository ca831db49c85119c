namespace CamadaDados.Modelos
{
    /// <summary>
    /// DIFAL additional information row; IDMOV and VALOR may be null.
    /// </summary>
    public class BD_EmissorInfAdicDifal
    {
        public int TIPO { get; set; }
        public string DESCRICAO { get; set; }
        public int? IDMOV { get; set; }
        public decimal? VALOR { get; set; }
    }
}
