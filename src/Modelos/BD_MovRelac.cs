/*
 * Holds one pair of int IDs, IDORIGEM and IDDESTINO, as plain auto-properties; both read 0 when
 * unset.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_MovRelac
    {
        public int IDORIGEM { get; set; }
        public int IDDESTINO { get; set; }
    }
}
