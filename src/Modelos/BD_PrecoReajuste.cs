using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Price adjustment percentage by paper weight, subcategory and class.
    /// </summary>
    public class BD_PrecoReajuste
    {
        public int IDREAJUSTE { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public int IDPAPELGRAMATURA { get; set; }
        public int IDCLASSE { get; set; }
        public decimal? PERCENTUAL { get; set; }
        public DateTime? DATACRIACAO { get; set; }
    }
}
