/*
 * Plain row for a recorded balance of a product edition, with entries, calculation date, user and
 * a release reason.
 */
using System;
namespace CamadaDados.Modelos {
public class SC_SaldoImplantado {
    public string NOMEFANTPRODUTO { get; set; }
    public string NOMEEDICAO { get; set; }
    public Decimal? SALDO { get; set; }
    public Decimal? ENTRADAS { get; set; }
    public DateTime? DATAAPURACAO { get; set; }
    public string CODUSUARIO { get; set; }
    public string MOTIVOLIBERACAO { get; set; }
    
}
}
