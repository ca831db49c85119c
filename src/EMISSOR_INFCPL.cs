/*
 * Holds the infCpl free text for one movement, joined by IDMOV.
 */
namespace CamadaDados
{
    public partial class EMISSOR_INFCPL
    {
        public string infCpl { get; set; }
        public int IDMOV { get; set; }
    }
}
