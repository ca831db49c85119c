/*
 * Repeats the seven properties of BD_Credito and adds the NOMEFANTASIACLIENTE and NOMEEMPRESA
 * strings. It does not inherit from BD_Credito, so nothing keeps the two types in step.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_Credito
    {
        public int IDCREDITO { get; set; }
        public int IDEMP { get; set; }
        public int IDCLIENTE { get; set; }
        public decimal VALORCREDITO { get; set; }
        public DateTime DATACRIACAO { get; set; }
        public string DESCRICAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEEMPRESA { get; set; }
    }
}
