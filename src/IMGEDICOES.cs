/*
 * Plain row holding image bytes in IMAGEM, with an optional IDEDICAO and a DESCRICAO.
 */
using System;

namespace CamadaDados
{
    public partial class IMGEDICOES
    {
        public int IDIMAGEM { get; set; }
        public Nullable<int> IDEDICAO { get; set; }
        public byte[] IMAGEM { get; set; }
        public string DESCRICAO { get; set; }
    }
}
