/*
 * Holds one VELOCIDADEPRODUCAO row: an id, a subcategory id, ALTURA, LARGURA, a nullable decimal
 * VELOCIDADE and a PRODSUBCATEGORIA reference.
 */
using System;

namespace CamadaDados
{
    public partial class VELOCIDADEPRODUCAO
    {
        public int IDVELOCIDADE { get; set; }
        public Nullable<int> IDSUBCATEGORIA { get; set; }
        public Nullable<int> ALTURA { get; set; }
        public Nullable<int> LARGURA { get; set; }
        public Nullable<decimal> VELOCIDADE { get; set; }
        public virtual PRODSUBCATEGORIA PRODSUBCATEGORIA { get; set; }
    }
}
