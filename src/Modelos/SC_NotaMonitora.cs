/*
 * Mutable row for one note carrying note, client, carrier and vehicle details along with delivery
 * and carrier addresses. The read-only aliases UF, CIDADE, BAIRRO, RUA and NUMEROENDERECO expose
 * the delivery address, so code reading them follows the ENTREGA fields and never the TRANSP ones.
 */
using System;using System.Collections.Generic;
namespace CamadaDados.Modelos {
public class SC_NotaMonitora {


  /// <summary>
  /// The count and earliest due date are stored values. The class does not compute them from any
  /// collection.
  /// </summary>
  public int COUNTINTERACAO { get; set; }
  public DateTime? MINVENCIMENTODP { get; set; }


    public string NOMEEMPRESA { get; set; }
    public int IDNOTA { get; set; }
    public int IDEMP { get; set; }
    public int? IDTRA { get; set; }
    public int? IDCARRO { get; set; }
    
    public int? VOLUME { get; set; }
    public int? IDCLIENTE { get; set; }
      
    public Decimal? PESOLIQUIDO { get; set; }

	public string CODSTATUSMOV { get; set; }
    
	public string SERIE { get; set; }
    public string NUMERONOTA { get; set; }
    public DateTime? DATASAIDA { get; set; }
    public DateTime? DATAPREVENTREGA { get; set; }
    public string CODTIPOMOV { get; set; }
    public string NOMECLIENTE { get; set; }
    public string NOMEFANTCLIENTE { get; set; }
    public string CNPJCPF { get; set; }
    public string UFENTREGA { get; set; }
    public string CIDADEENTREGA { get; set; }
    public string BAIRROENTREGA { get; set; }
    public string RUAENTREGA { get; set; }
    public string NUMEROENTREGA { get; set; }
    public string NOMEFANTTRANSP { get; set; }
    public string UFTRANSP { get; set; }
    public string CIDADETRANSP { get; set; }
    public string BAIRROTRANSP { get; set; }
    public string RUATRANSP { get; set; }
    public string NUMEROTRANSP { get; set; }
    public string DESCCARRO { get; set; }
    /// <summary>
    /// The aliases hold no state. Setting UFENTREGA and its siblings is the only way to change what
    /// they return.
    /// </summary>
    public string UF { get { return UFENTREGA;  } }
    public string CIDADE { get { return CIDADEENTREGA; } }
    public string BAIRRO { get { return BAIRROENTREGA; } }
    public string RUA { get { return RUAENTREGA; } }
    public string NUMEROENDERECO { get { return NUMEROENTREGA; } }



}
}
