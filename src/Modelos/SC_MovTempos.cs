/*
 * Record of a note's timing, collection and confirmation fields, with one derived payment-form
 * label.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_MovTempos {
    /// <summary>
    /// Only a FORMAPG of exactly 0 yields "À Vista". Any other value, including null (the lifted
    /// comparison is false), yields "A Prazo".
    /// </summary>
    public string DESCFORMAPG { get { return (int?)FORMAPG == 0 ? "À Vista" : "A Prazo";  } }
    public string DESCSIMPLESCONFIRMA { get; set; }
    public int IDMOVTEMPOS { get; set; }
    public int IDNOTA { get; set; }
    public short? CONFIRMAENTREGA { get; set; }
    public short? FORMAPG { get; set; }
    public string NUMCOLETA { get; set; }
    public string COLETOR { get; set; }
    public DateTime? DATAINICIO { get; set; }
    public DateTime? DATACOMPETENCIA { get; set; }
    public DateTime? DATATERMINO { get; set; }
    public DateTime? DATAINICIOCOLETA { get; set; }
    public DateTime? DATATERMINOCOLETA { get; set; }
    public DateTime? DATASAIDA { get; set; }
}
}
