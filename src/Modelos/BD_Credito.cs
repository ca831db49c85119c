/*
 * Holds plain values with no logic; every number and the date are non-nullable, so an unset
 * instance reads 0 and DATACRIACAO reads DateTime.MinValue.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Credito
    {
        public int IDCREDITO { get; set; }
        public int IDEMP { get; set; }
        public int IDCLIENTE { get; set; }
        public decimal VALORCREDITO { get; set; }
        public DateTime DATACRIACAO { get; set; }
        public string DESCRICAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
    }
}
