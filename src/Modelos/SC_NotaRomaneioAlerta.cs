/*
 * Data holder for a note flagged with an alert, whose type comes from the nested ENUMTIPOALERTA.
 * IDTIPOALERTA and DESCTIPOALERTA are read-only views of TIPOALERTA, and DESCROMANEIOIMPRESSO is a
 * read-only view of ISROMANEIOIMPRESSO. Everything else, including the fields added under the
 * existing comment, is a plain auto-property.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaRomaneioAlerta
    {

        /// <summary>
        /// The enum has no member with value 0. A TIPOALERTA that was never assigned therefore
        /// holds 0, which matches neither name.
        /// </summary>
        public enum ENUMTIPOALERTA { Cancelada = 1, Devolvida = 2 };


        public string DESCROMANEIOIMPRESSO
        {
            // Only true gives "Sim", and both false and null give "Não".
            get { return ISROMANEIOIMPRESSO == true ? "Sim" : "Não"; }
        }




        public string NOMEFANTASIACLIENTE { get; set; }

        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }

        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public string NUMERONOTA { get; set; }
        public string INFOENTREGA { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAENTREGAREAL { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public Nullable<bool> ISROMANEIOIMPRESSO { get; set; }

      

        //Adiconados para Romaneio Roteirização
        public int IDMOVTEMPOS { get; set; }
        public Nullable<System.Int16> CONFIRMAENTREGA { get; set; }
        public Nullable<System.Int16> FORMAPG { get; set; }

        /// <summary>
        /// DESCSIMPLESCONFIRMAENTREGA is set independently and is not derived from CONFIRMAENTREGA.
        /// </summary>
        public string DESCSIMPLESCONFIRMAENTREGA { get; set; }
        public Nullable<System.Int16> SEQUENCIA { get; set; }

        public string NOMEFANTTRANSP { get; set; }


        public ENUMTIPOALERTA TIPOALERTA { get; set; }
    
        public int IDTIPOALERTA

        {

            // Casts the enum to its number: Cancelada gives 1, Devolvida gives 2, and an
            // unassigned value gives 0.
            get  {return (int)this.TIPOALERTA; }

        }
 
         public string DESCTIPOALERTA

        {
            // Enum ToString returns the member name, such as "Cancelada", or the digits "0" when
            // TIPOALERTA was never assigned.
            get { return this.TIPOALERTA.ToString(); }

        }

         public Nullable<int> IDDEV { get; set; }



        public SC_NotaRomaneioAlerta ()
        {

        }
    }
}
