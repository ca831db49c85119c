/*
 * Pairs IDCIDADE with IDEMP and holds one CIDADE and one EMPRESA reference.
 */
namespace CamadaDados
{
    public partial class CIDADEEMPRESA
    {
        public int IDCIDADEEMPRESA { get; set; }
        public int IDCIDADE { get; set; }
        public int IDEMP { get; set; }
    
        public virtual CIDADE CIDADE { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
    }
}
