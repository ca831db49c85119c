/*
 * Plain BD_Setor record holding IDSETOR, NOME and a CODUSUARIOLIDER user code.
 */
namespace CamadaDados.Modelos
{
    public class BD_Setor
    {
        public int IDSETOR { get; set; }
        public string NOME { get; set; }
        public string CODUSUARIOLIDER { get; set; }
    }
}
