/*
 * Holds one row pairing two non-nullable int IDs, IDPED and IDVIN, with an optional DATACRIACAO
 * and a CODUSUARIO string, as plain auto-properties.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_PedFaturarJunto
    {
        public int IDPED { get; set; }
        public int IDVIN { get; set; }
        public Nullable<DateTime> DATACRIACAO { get; set; }
        public string CODUSUARIO { get; set; }
    }
}
