/*
 * Row used to place a note on a route, holding identifiers, dates, values, weight, sequence,
 * confirmation state and both delivery and carrier addresses. Three kinds of members are computed
 * from stored fields: a printed-flag label, a delivered label, and read-only aliases for the
 * delivery address. None of them can be set directly.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_NotaMontagemRota {
    /// <summary>
    /// Only a true ISROMANEIOIMPRESSO gives "Sim". Both false and null give "Não".
    /// </summary>
    public string DESCROMANEIOIMPRESSO { get { return ISROMANEIOIMPRESSO == true? "Sim": "Não"; } }
    public string DESCCARRO { get; set; }
    public string NOMEFANTASIACLIENTE { get; set; }
    public string UFENTREGA { get; set; }
    public string CIDADEENTREGA { get; set; }
    public string BAIRROENTREGA { get; set; }
    public string RUAENTREGA { get; set; }
    public string NUMEROENTREGA { get; set; }

    public int? VOLUME { get; set; }
    /// <summary>
    /// Each alias returns its ENTREGA counterpart unchanged, so null stays null.
    /// </summary>
    public string UF { get { return UFENTREGA; } }
    public string CIDADE { get { return CIDADEENTREGA; } }
    public string BAIRRO { get { return BAIRROENTREGA; } }
    public string RUA { get { return RUAENTREGA; } }
    public string NUMEROENDERECO { get { return NUMEROENTREGA; } }
    
    

    public int IDMOVTEMPOS { get; set; }

    public short? CONFIRMAENTREGA { get; set; }
    public short? FORMAPG { get; set; }
    
    public int IDEMP { get; set; }
    public int IDNOTA { get; set; }
    public int? IDCLIENTE { get; set; }
    public int? IDCARRO { get; set; }
    public int? IDTRA { get; set; }
    public string NUMERONOTA { get; set; }
    public string INFOENTREGA { get; set; }
    public DateTime? DATASAIDA { get; set; }
    public DateTime? DATAEMISSAO { get; set; }
    public DateTime? DATACRIACAO { get; set; }
    public DateTime? DATAENTREGAREAL { get; set; }
    public Decimal? VALORFINANCEIRO { get; set; }
    public Decimal? VALORLIQUIDO { get; set; }
    public Decimal? PESOLIQUIDO { get; set; }
    public bool? ISROMANEIOIMPRESSO { get; set; }
    public string DESCSIMPLESCONFIRMAENTREGA { get; set; }
    public short? SEQUENCIA { get; set; }
    /// <summary>
    /// Yields "Sim" when CONFIRMAENTREGA exceeds 7, and null otherwise, including when
    /// CONFIRMAENTREGA is null. Unlike DESCROMANEIOIMPRESSO, there is no negative label.
    /// </summary>
    public string DESCENTREGUE { get { return (int?)CONFIRMAENTREGA > 7 ? "Sim" : null; } }
    public string NOMEFANTTRANSP { get; set; }
    public string UFTRANSP { get; set; }
    public string CIDADETRANSP { get; set; }
    public string BAIRROTRANSP { get; set; }
    public string RUATRANSP { get; set; }
    public string NUMEROTRANSP { get; set; }



}
}
