/*
 * Stores a per-company product price as a non-nullable decimal that defaults to 0m, tied by IDEMP
 * and IDPROD to EMPRESA and PRODUTO.
 */
namespace CamadaDados
{
    public partial class PRECOPRODUTOFRANQUIA
    {
        public int IDEMP { get; set; }
        public int IDPROD { get; set; }
        public decimal PRECOFRANQUIA { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
