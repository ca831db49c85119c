/*
 * Plain record of a blocked entry: an origin id and description plus a user code.
 */
namespace CamadaDados
{
    public partial class REGISTROBLOQUEADO
    {
        public int IDORIGEM { get; set; }
        public string DESCORIGEM { get; set; }
        public string CODUSUARIO { get; set; }
    }
}
