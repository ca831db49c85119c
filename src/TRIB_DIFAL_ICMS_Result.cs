/*
 * Result row holding a nullable IDDIFALICMS and five nullable decimals, ALIQUOTAINTERNADESTINO
 * through VALORPARTDESTINO. Any of them may be null, so check HasValue before using a value.
 */
using System;

namespace CamadaDados
{
    public class TRIB_DIFAL_ICMS_Result
    {
        public Nullable<int> IDDIFALICMS { get; set; }
        public Nullable<decimal> ALIQUOTAINTERNADESTINO { get; set; }
        public Nullable<decimal> ALIQUOTAPARTORIGEM { get; set; }
        public Nullable<decimal> VALORPARTORIGEM { get; set; }
        public Nullable<decimal> ALIQUOTAPARTDESTINO { get; set; }
        public Nullable<decimal> VALORPARTDESTINO { get; set; }
    }
}
