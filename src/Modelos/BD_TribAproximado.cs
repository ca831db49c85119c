/*
 * Plain data record of a product code with nullable federal, state and municipal rates, an
 * optional validity window, and key, version and source text.
 */
using System;
namespace CamadaDados.Modelos {
public class BD_TribAproximado {
    public string CODNCM { get; set; }
    public Decimal? ALIQFEDERAL { get; set; }
    public Decimal? ALIQESTADUAL { get; set; }
    public Decimal? ALIQMUNICIPAL { get; set; }
    public DateTime? VIGENCIAINÍCIO { get; set; }
    public DateTime? VIGENCIAFIM { get; set; }
    public string CHAVE { get; set; }
    public string VERSAO { get; set; }
    public string FONTE { get; set; }
    public int IDTRIBAPROX { get; set; }
    
}
}
