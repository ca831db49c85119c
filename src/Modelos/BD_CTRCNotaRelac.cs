/*
 * Relates an IDCTRC to nullable IDNOTA and IDNOTACOMPRA ids and to a NOTACHAVEACESSO string.
 */
namespace CamadaDados.Modelos
{
    public class BD_CTRCNotaRelac
    {
        public int IDCTRCNOTARELAC { get; set; }
        public int IDCTRC { get; set; }
        public int? IDNOTA { get; set; }
        public int? IDNOTACOMPRA { get; set; }
        public string NOTACHAVEACESSO { get; set; }
    }
}
