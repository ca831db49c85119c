/*
 * Plain data holder; ATIVA is a byte, not a bool, so any value 0 to 255 fits.
 */
namespace CamadaDados.Modelos
{
    public class BD_Permissao
    {
        public int IDPERMISSAO { get; set; }

        public string DESCRICAO { get; set; }

        public string LOCAL { get; set; }

        public byte ATIVA { get; set; }
    }
}
