namespace CamadaDados.Modelos
{
    /// <summary>
    /// Maps a CSTAT value to a transmission status.
    /// </summary>
    public class BD_NotaStatusTransmissaoCSTAT
    {
        public int CSTAT { get; set; }
        public int IDSTATUSTRANSMISSAO { get; set; }
        public string DESCRICAO { get; set; }
        public bool ISCONTINGENCIA { get; set; }
    }
}
