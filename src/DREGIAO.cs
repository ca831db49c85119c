/*
 * Holds an int CODCOLIGADA, a short IDREGIAO, the CODREGIAO string and DESCRICAO text. It has no
 * references.
 */
namespace CamadaDados
{
    public partial class DREGIAO
    {
        public int CODCOLIGADA { get; set; }
        public short IDREGIAO { get; set; }
        public string CODREGIAO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
