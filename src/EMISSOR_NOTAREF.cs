/*
 * Links two movements through IDMOVDEVOLUCAO and IDMOVORIGEM instead of the single IDMOV the other
 * EMISSOR_ classes use. It also carries refNFe beside a separate CNPJ, mod, serie and nNF group,
 * and FATDUPLO as a nullable short.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_NOTAREF
    {
        public string refNFe { get; set; }
        public string cUF { get; set; }
        public string uff { get; set; }
        public string ufc { get; set; }
        public string UFp { get; set; }
        public Nullable<int> idcc { get; set; }
        public Nullable<int> idec { get; set; }
        public Nullable<int> idef { get; set; }
        public Nullable<int> idep { get; set; }
        public Nullable<int> idor { get; set; }
        public string AAMM { get; set; }
        public string CNPJ { get; set; }
        public Nullable<int> mod { get; set; }
        public string serie { get; set; }
        public string nNF { get; set; }
        public int IDMOVDEVOLUCAO { get; set; }
        public int IDMOVORIGEM { get; set; }
        public string CODTMV { get; set; }
        public Nullable<short> FATDUPLO { get; set; }
    }
}
