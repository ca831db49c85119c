/*
 * Plain data holder with no logic; ATIVO and IDTIPO may be null.
 */
namespace CamadaDados.Modelos
{
    public class BD_Operador
    {
        public int IDOPERADOR { get; set; }

        public string NOME { get; set; }

        public bool? ATIVO { get; set; }

        public int? IDTIPO { get; set; }
    }
}
