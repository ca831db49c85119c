/*
 * Two lookup records of identical shape, each an integer key, a DESCRICAO text and a nullable
 * ATIVO flag.
 */
namespace CamadaDados.Modelos
{
    public class BD_VisitaTipo
    {
        public int IDTIPOVISITA { get; set; }
        public string DESCRICAO { get; set; }
        public bool? ATIVO { get; set; }
    }

    public class BD_VisitaTipoResumo
    {
        public int IDTIPORESUMO { get; set; }
        public string DESCRICAO { get; set; }
        public bool? ATIVO { get; set; }
    }
}
