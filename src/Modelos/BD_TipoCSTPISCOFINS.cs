namespace CamadaDados.Modelos
{
    /// <summary>
    /// PIS/COFINS tax situation code.
    /// </summary>
    public class BD_TipoCSTPISCOFINS
    {
        public string CODCSTPISCOFINS { get; set; }
        public string DESCRICAO { get; set; }
        public string GRUPOPISCOFINS { get; set; }
    }
}
