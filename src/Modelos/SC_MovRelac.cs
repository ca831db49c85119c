namespace CamadaDados.Modelos
{
    /// <summary>
    /// Link between an origin and a destination movement (quote, order or invoice), with the number
    /// and cancelled flag of each side.
    /// </summary>
    public class SC_MovRelac
    {
        public int IDORIGEM { get; set; }
        public string NUMEROORIGEM { get; set; }
        public int? RELCANCELADOORIGEM { get; set; }

        public int IDDESTINO { get; set; }
        public string NUMERODESTINO { get; set; }
        public int? RELCANCELADODESTINO { get; set; }
    }
}
