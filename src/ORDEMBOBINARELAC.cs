/*
 * Links a production order entry, given by IDORDEM and IDORDEMLANC, to a product, an edition and
 * an IDBOB value, with navigation references for all but IDBOB.
 */
namespace CamadaDados
{
    public class ORDEMBOBINARELAC
    {
        public int IDORDEM { get; set; }
        public int IDORDEMLANC { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
    
        public virtual EDICAO EDICAO { get; set; }
        public virtual ORDEMPRODLANC ORDEMPRODLANC { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
