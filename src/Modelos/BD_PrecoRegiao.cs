/*
 * Plain data holder pairing an integer IDREGIAOPRECO with NOMEREGIAO.
 */
namespace CamadaDados.Modelos
{
    public class BD_PrecoRegiao
    {
        public int IDREGIAOPRECO { get; set; }

        public string NOMEREGIAO { get; set; }
    }
}
