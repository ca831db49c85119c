namespace CamadaDados.Modelos
{
    /// <summary>
    /// Ink to separate for an order item, one row per ink of the item's edition.
    /// </summary>
    public class SC_TintaSeparar
    {
        public int IDTINTA { get; set; }
        public string DESCTINTA { get; set; }
        public int IDEDICAO { get; set; }
        public int? CODARQUIVO { get; set; }
        public string DESCEDICAO { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEFANTASIACLIENTEARQUIVO { get; set; }
        public int IDEMP { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string INFOPRODUCAO { get; set; }
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public decimal? QUANTIDADE { get; set; }
    }
}
