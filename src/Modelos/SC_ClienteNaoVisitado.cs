/*
 * Flat result row with client identity, phone and location strings plus DATAULTIMAVISITA and
 * DATAULTIMOPEDIDO; nothing is computed and every member can be null.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_ClienteNaoVisitado
    {
        public DateTime? DATAULTIMAVISITA { get; set; }
        public DateTime? DATAULTIMOPEDIDO { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string TELEFONE { get; set; }
        public string NOMECIDADE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string UF { get; set; }
        public string NOMEVENDEDOR { get; set; }
    }
}
