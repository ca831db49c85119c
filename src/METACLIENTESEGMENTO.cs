/*
 * Entity giving a required VALORMETA amount to one IDSEGMENTO within one IDMETAVENDEDOR, with
 * navigations to CLIENTESEGMENTO and METAVENDEDOR.
 */
namespace CamadaDados
{
    public partial class METACLIENTESEGMENTO
    {
        public int IDMETASEGMENTO { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSEGMENTO { get; set; }
        public decimal VALORMETA { get; set; }

        public virtual CLIENTESEGMENTO CLIENTESEGMENTO { get; set; }
        public virtual METAVENDEDOR METAVENDEDOR { get; set; }
    }
}
