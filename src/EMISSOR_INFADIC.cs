/*
 * Holds the infAdFisco text for one movement, joined by IDMOV.
 */
namespace CamadaDados
{
    public partial class EMISSOR_INFADIC
    {
        public string infAdFisco { get; set; }
        public int IDMOV { get; set; }
    }
}
