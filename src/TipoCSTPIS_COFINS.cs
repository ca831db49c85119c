/*
 * Maps a PIS/COFINS tax situation code with its description and a type, all stored as text.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TipoCSTPIS_COFINS
    {
        public string CodCSTPIS_COFINS { get; set; }
        public string DescCSTPIS_COFINS { get; set; }
        public string TIPO { get; set; }
    }
}
