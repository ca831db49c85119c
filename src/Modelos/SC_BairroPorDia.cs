/*
 * Row holding NOMEBAIRRO, NOMECIDADE, NOMEVENDEDOR and DIASEMANA values with a QUANTCLIENTES
 * count; its only computed member is the weekday label below.
 */
namespace CamadaDados.Modelos
{
    public class SC_BairroPorDia
    {
        public int IDBAIRRO { get; set; }
        public int? DIASEMANA { get; set; }
        public int? IDVEN { get; set; }
        public int? IDCIDADE { get; set; }
        public string NOMECIDADE { get; set; }
        public int? IDTRACIDADE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public int QUANTCLIENTES { get; set; }
        public string NOMEVENDEDOR { get; set; }
        /// <summary>
        /// Maps DIASEMANA 2 through 6 to Portuguese weekday names; any other value, including 1, 7
        /// and null, returns null. Example: DIASEMANA 4 returns "Quarta".
        /// </summary>
        public string DESCDIASEMANA 
        {
            get 
            {
                if (DIASEMANA == 2) return "Segunda";
                if (DIASEMANA == 3) return "Terça";
                if (DIASEMANA == 4) return "Quarta";
                if (DIASEMANA == 5) return "Quinta";
                if (DIASEMANA == 6) return "Sexta";
                return null;
            } 
        
        }
    }
}
