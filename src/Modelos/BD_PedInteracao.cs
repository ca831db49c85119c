/*
 * Holds one row of HISTORICO text as plain auto-properties; IDPEDINTERACAO is the only
 * non-nullable value, so an unset IDPED, DATA or TIPO reads as null rather than 0.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_PedInteracao
    {
        public Nullable<int> IDPED { get; set; }
        public int IDPEDINTERACAO { get; set; }
        public String HISTORICO { get; set; }
        public Nullable<DateTime> DATA { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<Int16> TIPO { get; set; }
    }
}
