using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order item marked to be invoiced on a production date; ISPREVISAO may be null.
    /// </summary>
    public class BD_FaturarHoje
    {
        public int? IDMOV { get; set; }
        public DateTime? DATAFATURA { get; set; }
        public string USUARIO { get; set; }
        public int? IDITEM { get; set; }
        public int IDFATURARHOJE { get; set; }
        public DateTime? DATAPROD { get; set; }
        public bool? ISPREVISAO { get; set; }
    }
}
