/*
 * Same shape as METACLIENTESEGMENTO, except that the amount is tied to IDCLASSE through a
 * PRODCLASSE navigation.
 */
namespace CamadaDados
{
    public partial class METAPRODCLASSE
    {
        public int IDMETACLASSE { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDCLASSE { get; set; }
        public decimal VALORMETA { get; set; }

        public virtual METAVENDEDOR METAVENDEDOR { get; set; }
        public virtual PRODCLASSE PRODCLASSE { get; set; }
    }
}
