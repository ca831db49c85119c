/*
 * Row holding a nullable PERCENTUAL and DATACRIACAO alongside optional IDSUBCATEGORIA,
 * IDPAPELGRAMATURA and IDCLASSE values, each with its description text.
 */
using System;

namespace CamadaDados.Modelos
{

    public class SC_PrecoReajuste
    {
        public string DESCPAPELGRAMATURA { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCCLASSE { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDCLASSE { get; set; }
        public decimal? PERCENTUAL { get; set; }
        public DateTime? DATACRIACAO { get; set; }
    }
}
