/*
 * Row combining note, vehicle, client and delivery-address data with one installment's number,
 * gross value and due date. DESCENTREGUE is its only computed member, read from CONFIRMAENTREGA.
 */
using System;using System.Collections.Generic;
namespace CamadaDados.Modelos {
public class SC_NotaEntregaBaixada {


    public string DESCARRO { get; set; }
    public string NOMEFANTASIA { get; set; }
    public string UFENT { get; set; }
    public string CIDADEENT { get; set; }
    public string BAIRROENT { get; set; }
    public string DESCCONDPAGAMENTO { get; set; }
    public string NUMERODP { get; set; }
    public Decimal? VALORBRUTODP { get; set; }
    public DateTime? DATAVENCIMENTODP { get; set; }

    public int IDEMP { get; set; }
    public int IDNOTA { get; set; }
    public int? IDCLIENTE { get; set; }
    public int? IDCARRO { get; set; }
    public string NUMERONOTA { get; set; }
    
    public DateTime? DATASAIDA { get; set; }
    public DateTime? DATAEMISSAO { get; set; }
    public DateTime? DATAENTREGAREAL { get; set; }
    public Decimal? VALORFINANCEIRO { get; set; }
    public Decimal? VALORLIQUIDO { get; set; }
    public short? CONFIRMAENTREGA { get; set; }
    public short? FORMAPG { get; set; }
    public string DESCCONFIRMAENTREGA { get; set; }
    public short? SEQUENCIA { get; set; }

    /// <summary>
    /// Returns "Sim" only when CONFIRMAENTREGA is above 7, e.g. 8. For 7 or less, or null, the
    /// lifted comparison is false and the result is null rather than a negative label.
    /// </summary>
    public string DESCENTREGUE { get { return (int?)CONFIRMAENTREGA > 7 ? "Sim" : null; } }

    
}
}
