/*
 * Holds a nullable IDCIDADE together with three text codes: CODMUNICIPIO, CODETDMUNICIPIO and
 * CODTRB.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_CidadeIncentivoFiscal
    {
        public int? IDCIDADE { get; set; }
        public string CODMUNICIPIO { get; set; }
        public string CODETDMUNICIPIO { get; set; }
        public string CODTRB { get; set; }
    }
}
