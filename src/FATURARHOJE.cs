/*
 * Entity with its own IDFATURARHOJE key, nullable IDMOV and IDITEM, two dates, a USUARIO text and
 * an ISPREVISAO flag, with a PEDIDOITEM navigation.
 */
using System;

namespace CamadaDados
{
    public partial class FATURARHOJE
    {
        public Nullable<int> IDMOV { get; set; }
        public Nullable<System.DateTime> DATAFATURA { get; set; }
        public string USUARIO { get; set; }
        public Nullable<int> IDITEM { get; set; }
        public int IDFATURARHOJE { get; set; }
        public Nullable<System.DateTime> DATAPROD { get; set; }
        public Nullable<bool> ISPREVISAO { get; set; }

        public virtual PEDIDOITEM PEDIDOITEM { get; set; }
    }
}
