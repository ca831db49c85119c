/*
 * Data holder for a note row with only auto-properties and no logic. The note's own columns come
 * first: identifiers, dates, monetary values, weights and nullable foreign ids. After the existing
 * grid comment come display-only fields such as names, document number, collection code and status
 * text, which the class never derives from the ids. Any consistency between an id and its matching
 * name or description depends on whoever fills the object, since nothing here links them.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaColeta
    {
   
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string SERIE { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public Nullable<System.DateTime> DATAENTREGA { get; set; }
        public Nullable<System.DateTime> DATAENTREGAREAL { get; set; }
        public Nullable<System.DateTime> DATAPREVENTREGA { get; set; }
        public Nullable<System.DateTime> DATACANCELAMENTOMOV { get; set; }
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORAFATURAR { get; set; }
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public string CODPBH { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDNAT { get; set; }
        public string CODTIPOMOV { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<bool> ISFRETEFOB { get; set; }
        public Nullable<bool> ISIMPRESSA { get; set; }

      

        //Para grid
        public string NOMEEMPRESA { get; set; }

        /// <summary>
        /// NOMETRANSPORTADORA is set independently of IDTRA, so a changed IDTRA does not update it.
        /// </summary>
        public string NOMETRANSPORTADORA { get; set; }

        /// <summary>
        /// RESPLOGISTICA is a plain bool, so an unset value reads as false, unlike the nullable
        /// flags above, which read as null.
        /// </summary>
        public bool RESPLOGISTICA { get; set; }

        public string NOMEFANTCLIENTE { get; set; }
        public string CNPJCPF { get; set; }

        public string CODIGOCOLETA { get; set; }

        public string NOMECOLETOR { get; set; }
        public string DESCSTATUSENTREGA { get; set; }
        /// <summary>
        /// IDSTATUSENTREGA and DESCSTATUSENTREGA are separate properties, and no code here keeps
        /// the text in step with the id.
        /// </summary>
        public Nullable<int> IDSTATUSENTREGA { get; set; }

        public Nullable<bool> ISBOLETO { get; set; }

        /// <summary>
        /// IDENTREGA is a non-nullable int, so an object never assigned one reports zero rather
        /// than null.
        /// </summary>
        public int IDENTREGA { get; set; }

        /// <summary>
        /// The collection start and end dates are nullable and unrelated by code, so an end earlier
        /// than the start is not rejected here.
        /// </summary>
        public Nullable<System.DateTime> DATAINICIOCOLETA { get; set; }
        public Nullable<System.DateTime> DATAFIMCOLETA { get; set; }





        /// <summary>
        /// The empty constructor sets nothing, so every field keeps its type's default until
        /// assigned.
        /// </summary>
        public SC_NotaColeta()
        {

        }
    }
}
