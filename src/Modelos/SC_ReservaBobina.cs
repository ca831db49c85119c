/*
 * Plain record tying a bobbin, by IDBOB and IDBOBSEQ, to a product edition and a movement item,
 * with its weight and display names.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_ReservaBobina {

    public string NOMEEDICAO { get; set; }
    public string NOMEFANTASIAPRODUTO { get; set; }
    public Decimal? PESO { get; set; }
    public int IDEMP { get; set; }
    public int IDPROD { get; set; }
    public int IDEDICAO { get; set; }
    public int IDBOB { get; set; }
    public int IDMOV { get; set; }
    public int IDITEM { get; set; }
    public string MOVIMENTO { get; set; }
    public int IDBOBSEQ { get; set; }
}
}
