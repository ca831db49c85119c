/*
 * Holds the code strings CODMUNICIPIO, CODETDMUNICIPIO and CODTRB for an optional IDCIDADE, plus a
 * CIDADE reference.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CIDADEINSENTIVOFISCAL
    {
        public Nullable<int> IDCIDADE { get; set; }
        public string CODMUNICIPIO { get; set; }
        public string CODETDMUNICIPIO { get; set; }
        public string CODTRB { get; set; }
    
        public virtual CIDADE CIDADE { get; set; }
    }
}
