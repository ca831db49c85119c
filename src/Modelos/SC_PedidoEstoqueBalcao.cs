/*
 * Plain row linking an order, product and edition with the quantity still to be invoiced, client,
 * dates, series and delivery-term description.
 */
using System;
namespace CamadaDados.Modelos {
public class SC_PedidoEstoqueBalcao {
    public int IDPED { get; set; }
    public int IDPROD { get; set; }
    public int IDEDICAO { get; set; }
    public decimal? QUANTIDADEAFATURAR { get; set; }
   public string NUMEROPED {get;set;}
   public int? IDCLIENTE {get;set;}
   public DateTime? DATASAIDA {get;set;}
   public DateTime? DATAEMISSAO {get;set;}
   public int? IDTIPOPRAZO {get;set;}
   public string SERIE {get;set;}

   public string NOMEFANTCLIENTE { get; set; }
    public string DESCTIPOPRAZOENTREGA { get; set; }
}
}
