/*
 * Entity pairing IDPROD and IDEDICAO with a required decimal quantity, plus navigations to the
 * EDICAO and PRODUTO rows.
 */
namespace CamadaDados
{
    public partial class ESTOQUEMINIMO
    {
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public decimal QUANTESTOQUEMINIMO { get; set; }

        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
