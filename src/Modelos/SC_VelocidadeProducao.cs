/*
 * Plain, non-partial property bag; its ALTURA and LARGURA are nullable ints, unlike the decimal
 * dimensions on the order classes.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_VelocidadeProducao
    {
        public int IDVELOCIDADE { get; set; }
        public Nullable<int> IDSUBCATEGORIA { get; set; }
        public Nullable<int> ALTURA { get; set; }
        public Nullable<int> LARGURA { get; set; }
        public Nullable<decimal> VELOCIDADE { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
    }
}
