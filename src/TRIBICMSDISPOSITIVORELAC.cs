/*
 * Link row that pairs one IDICMSALIQ with one IDDISPOSITIVOLEGAL. It carries references to both
 * the TRIBICMSALIQ and the TRIBDISPOSITIVOLEGAL.
 */
namespace CamadaDados
{
    public partial class TRIBICMSDISPOSITIVORELAC
    {
        public int IDICMSDISPOSITIVORELAC { get; set; }
        public int IDICMSALIQ { get; set; }
        public int IDDISPOSITIVOLEGAL { get; set; }

        public virtual TRIBDISPOSITIVOLEGAL TRIBDISPOSITIVOLEGAL { get; set; }
        public virtual TRIBICMSALIQ TRIBICMSALIQ { get; set; }
    }
}
