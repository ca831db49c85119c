/*
 * Plain data record pairing a subcategory, height and width with a speed; every field but the
 * identifier is nullable.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_VelocidadeProducao
    {
        public Int32 IDVELOCIDADE { get; set; }
        public Int32? IDSUBCATEGORIA { get; set; }
        public Int32? ALTURA { get; set; }
        public Int32? LARGURA { get; set; }
        public Decimal? VELOCIDADE { get; set; }
    }
}
