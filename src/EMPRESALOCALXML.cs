/*
 * Holds the LOCALXML string for the company with this IDEMP. It also holds an EMPRESA reference,
 * which in turn holds one EMPRESALOCALXML.
 */
namespace CamadaDados
{
    public partial class EMPRESALOCALXML
    {
        public int IDEMP { get; set; }
        public string LOCALXML { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
    }
}
