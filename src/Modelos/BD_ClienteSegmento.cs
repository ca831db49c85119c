/*
 * Lookup row for segments; UN_ClienteEAlvo.DESCSEGMENTO shows its DESCRICAO.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteSegmento
    {
        public int IDSEGMENTO { get; set; }
        public string DESCRICAO { get; set; }
        public short? ATIVO { get; set; }




    }
}
