/*
 * Holds one order header row as plain auto-properties with no attributes, validation or behaviour;
 * the mapping namespaces are imported but none of their attributes is applied here.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_AppPedido
    {
        public int IDEMP { get; set; }
        public int IDPEDIDO { get; set; }
        public int IDCLIENTE { get; set; }
        public int IDVENDEDOR { get; set; }
        public int IDCONDPAG { get; set; }
        public int IDTIPOPEDIDO { get; set; }
        public decimal VALORTOTAL { get; set; }
        public string TIPOENTREGA { get; set; }
        /// <summary>
        /// Non-nullable, so an unset DATAENTREGA reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DATAENTREGA { get; set; }
        public string INFOENTREGA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public Nullable<int> IDPEDOFICIAL { get; set; }
        public Nullable<DateTime> DATACRIACAO { get; set; }
        public Nullable<int> PRONTO { get; set; }
    }
}
