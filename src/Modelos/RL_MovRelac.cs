/*
 * Holds one flat row of related-movement data as settable auto-properties, filled by the caller
 * directly rather than forwarded from wrapped objects.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_MovRelac
    {
        /***************************************************/
        /* Pedido Relacionado*******************************/
        public int IDMOV { get; set; }
        /// <summary>
        /// IDCLIENTE is a String here, unlike the int IDCLIENTE of BD_AppPedido.
        /// </summary>
        public String IDCLIENTE { get; set; }
        public DateTime DATAEMISSAO { get; set; }
        public String NUMEROMOV { get; set; }
        public String CODSTATUSMOV { get; set; }
        public String DESCORIGEMMOV { get; set; }
        public String DESCLOCAL { get; set; }
        public Nullable<int> RELCANCELADO { get; set; }
    }
}
