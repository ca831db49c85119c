/*
 * Same shape again, with the VALORMETA amount tied to IDSUBCATEGORIA under an IDMETAVENDEDOR and a
 * PRODSUBCATEGORIA navigation.
 */
namespace CamadaDados
{
    public partial class METAPRODSUBCATEGORIA
    {
        public int IDMETASUBCATEGORIA { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public decimal VALORMETA { get; set; }

        public virtual METAVENDEDOR METAVENDEDOR { get; set; }
        public virtual PRODSUBCATEGORIA PRODSUBCATEGORIA { get; set; }
    }
}
