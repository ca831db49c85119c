/*
 * Plain data holder with only auto-properties and an empty constructor, so nothing here computes
 * or checks a value. It puts identifiers of a company, note, movement and vehicle next to a set of
 * nullable timestamps. Because every timestamp is `Nullable<DateTime>`, a row with no recorded
 * start, end, collection or departure time keeps null rather than a default date.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_MovTemposPerformance
    {
        public string DESCSTATUSENTREGA { get; set; }
        public int IDEMP { get; set; }
        public string NUMERONOTA { get; set; }
        public Nullable<int> IDCARRONOTA { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public int IDMOVTEMPOS { get; set; }
        public int IDNOTA { get; set; }
        public Nullable<short> CONFIRMAENTREGA { get; set; }
        public Nullable<short> FORMAPG { get; set; }
        public string NUMCOLETA { get; set; }
        public string COLETOR { get; set; }
        public Nullable<System.DateTime> DATAINICIO { get; set; }
        public Nullable<System.DateTime> DATACOMPETENCIA { get; set; }
        public Nullable<System.DateTime> DATATERMINO { get; set; }
        public Nullable<System.DateTime> DATAINICIOCOLETA { get; set; }
        public Nullable<System.DateTime> DATATERMINOCOLETA { get; set; }

        public Nullable<System.DateTime> DATASAIDA { get; set; }

        public Nullable<int> IDCARROTEMPOS { get; set; }

        /// <summary>
        /// The empty constructor leaves every property at its default: null for the strings and
        /// nullable fields, and zero for IDEMP, IDMOVTEMPOS and IDNOTA.
        /// </summary>
        public SC_MovTemposPerformance()
        {
            

        }


   
    }




}
