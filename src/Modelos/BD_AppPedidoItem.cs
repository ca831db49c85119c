/*
 * Holds one order item row as plain auto-properties; IDEMP and IDPEDIDO share names and int types
 * with the fields of BD_AppPedido.
 */
using System;
using CamadaDados;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_AppPedidoItem
    {
        public int IDEMP { get; set; }
        public int IDPEDIDO { get; set; }
        public int NSEQITEM { get; set; }
        public int IDPROD { get; set; }
        /// <summary>
        /// IDEDICAO is a String here, while RL_ClienteProdEdicao exposes an int IDEDICAO.
        /// </summary>
        public String IDEDICAO { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
        public decimal PRECOUNITARIO { get; set; }
    }
}
