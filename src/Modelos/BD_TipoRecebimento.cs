/*
 * Plain data holder with an integer IDTIPOREC, description and HISTORICO strings, and a decimal?
 * PERCJUROSDIA. Its GERABOLETO and ATIVO are kept as short? rather than bool.
 */
namespace CamadaDados.Modelos
{
    public class BD_TipoRecebimento
    {

        #region[Atributos]
            public int IDTIPOREC { get; set; }
            public string DESCRICAO { get; set; }
            public string DESCRICAOAUX { get; set; }
            public short? GERABOLETO { get; set; }
            public decimal? PERCJUROSDIA { get; set; }
            public string HISTORICO { get; set; }
            public short? ATIVO { get; set; }
            #endregion
    }
}
