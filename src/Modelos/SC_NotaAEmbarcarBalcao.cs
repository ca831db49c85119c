/*
 * Plain row for one note, pairing identifiers, series and dates with carrier, customer and
 * delivery-location names and a nullable SAIDAS quantity. It has no logic.
 */
using System;
namespace CamadaDados.Modelos {
public class SC_NotaAEmbarcarBalcao {
    public int IDNOTA { get; set; }
    public int? IDTRA { get; set; }
    public int? IDCARRO { get; set; }
    public string NUMERONOTA { get; set; }
    public string SERIE { get; set; }
    public DateTime? DATASAIDA { get; set; }
    public DateTime? DATAEMISSAO { get; set; }
    public string NOMEFANTTRANSPORTADORA { get; set; }
    public int IDCLIENTE { get; set; }
    public string NOMEFANTCLIENTE { get; set; }
    public string UFENT { get; set; }
    public string CIDADEENT { get; set; }
    public Decimal? SAIDAS { get; set; }
    
}
}
