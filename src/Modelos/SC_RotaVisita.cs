/*
 * Holds one flat row of settable values plus one computed property, DESCDIASEMANA, which turns
 * DIASEMANA into text through a switch.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class SC_RotaVisita
    {
        public Nullable<int> QUANTIDADEPERIODICOS { get; set; }
        public Nullable<System.DateTime> DATAULTIMAAGENDA { get; set; }
        public Nullable<System.DateTime> DATAULTIMOPEDIDO { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string NOME { get; set; }
        public Nullable<int> IDPERIODICIDADE { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDSEGMENTO { get; set; }
        /// <summary>
        /// DIASEMANA feeds DESCDIASEMANA: values 2 to 6 map to Segunda through Sexta, e.g. 4 gives
        /// Quarta, while null, 1, 7 or any other number gives null.
        /// </summary>
        public Nullable<int> DIASEMANA { get; set; }
        public string DESCSEGMENTO { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string MOTIVOSEMROTA { get; set; }
        /***************************************************/
        /* Campos Calculados*********************************/

        public string DESCDIASEMANA { get { String textoSEMANA = null; switch (this.DIASEMANA) { case 2: textoSEMANA = "Segunda"; break; case 3: textoSEMANA = "Terça"; break; case 4: textoSEMANA = "Quarta"; break; case 5: textoSEMANA = "Quinta"; break; case 6: textoSEMANA = "Sexta"; break; } return textoSEMANA; } }
        /// <summary>
        /// DESCPERIODICIDADE is a plain settable string, not computed from IDPERIODICIDADE, so the
        /// caller must fill it.
        /// </summary>
        public string DESCPERIODICIDADE { get; set; }
    }
}
