/*
 * Holds per-client values tied to IDCLIENTE, IDPRD and IDEDICAO: the last purchase date, unit
 * price, special multiple and name, priority and CODNOCLIENTE. IDCLIENTE is text, unlike the int
 * IDCLIENTE of BD_Cliente.
 */
using System;

#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteProdEdicao
    {
        public string IDCLIENTE { get; set; }
        public int IDPRD { get; set; }
        public int IDEDICAO { get; set; }
        public DateTime? ULTIMACOMPRA { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? MULTIPLOESPECIAL { get; set; }
        public string NOMEESPECIAL { get; set; }
        public byte? PRIORIDADE { get; set; }
        public string CODNOCLIENTE { get; set; }




    }
}
