/*
 * Holds only the NUMEROCTE and SERIECODIGO pair, with the same names and types found on
 * CTRCEMITIDO.
 */
namespace CamadaDados
{
    public partial class CTRCEMITIDORECNUM
    {
        public int NUMEROCTE { get; set; }
        public string SERIECODIGO { get; set; }
    }
}
