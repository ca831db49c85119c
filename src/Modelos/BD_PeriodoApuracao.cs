/*
 * Plain data holder; IDEMP and both dates are nullable, and nothing checks that DATAINICIO
 * precedes DATAFIM.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_PeriodoApuracao
    {
        public int? IDEMP { get; set; }

        public int IDPERIODO { get; set; }

        public DateTime? DATAINICIO { get; set; }

        public DateTime? DATAFIM { get; set; }

        public string CODUSUARIO { get; set; }


    }
}
