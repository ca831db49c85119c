using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Observation recorded for a production date.
    /// </summary>
    public class BD_FaturarHojeObs
    {
        public DateTime DATAPROD { get; set; }
        public string OBSERVACAO { get; set; }
        public string USUARIO { get; set; }
    }
}
