/*
 * Pairs a series string with an integer number and has no navigation links.
 */
namespace CamadaDados
{
    public class NOTARECNUM
    {
        public string SERIE { get; set; }
        public int NUMERO { get; set; }
    }
}
