/*
 * Aggregated row for one product edition with totals of volume, quantity and weight, plus
 * COMPILADOIDNOTA kept as text and an optional IDBOB.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_NotaItemMontagemRota {
    public int? IDBOB { get; set; }
    public string COMPILADOIDNOTA { get; set; }
    public int IDEDICAO { get; set; }
    public int? CODARQUIVOEDICAO { get; set; }
    public string NOMEEDICAO { get; set; }
    public int IDPROD { get; set; }
    public string NOMEFANTASIAPRODUTO { get; set; }
    public string CODIGOPROD { get; set; }
    public int? VOLUMETOTAL { get; set; }
    public Decimal? QUANTIDADETOTAL { get; set; }
    public Decimal? PESOTOTAL { get; set; }
    
}
}
