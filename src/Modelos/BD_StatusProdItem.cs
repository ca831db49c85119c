/*
 * Plain data holder keyed by a string CODSTATUSPROD, with two description strings and a byte?
 * ATIVO.
 */
namespace CamadaDados.Modelos
{
    public class BD_StatusProdItem
    {
        public string CODSTATUSPROD { get; set; }
        public string DESCRICAO { get; set; }
        public byte? ATIVO { get; set; }
        public string DESCRICAOAUX { get; set; }
    }
}
