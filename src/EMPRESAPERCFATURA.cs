/*
 * Holds a non-nullable PERCFATURA for each IDEMP and IDSUBCATEGORIA pair, with references to
 * EDICAO and PRODSUBCATEGORIA.
 */
namespace CamadaDados
{
    public partial class EMPRESAPERCFATURA
    {
        public int IDEMP { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public decimal PERCFATURA { get; set; }
    
        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODSUBCATEGORIA PRODSUBCATEGORIA { get; set; }
    }
}
