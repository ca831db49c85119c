/*
 * Data holder for a note row with its client's registration and address data. It has three
 * read-only properties that turn nullable flags into Portuguese display text. All other members
 * are auto-properties. Each description property compares its flag with `== true`, so a flag that
 * is null is shown exactly like false. Transmission status, city and other descriptions sit next
 * to their ids with no code linking the two.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaEmissorNFSe
    {

        /// <summary>
        /// Reads ISDPGERADA. Only true gives "Geradas", and both false and null give "Não Geradas",
        /// because a lifted `==` on a null `bool?` yields false.
        /// </summary>
        public string DESCISDPGERADA
        {
            get
            {
                return ISDPGERADA == true ? "Geradas" : "Não Geradas";
            }

        }
        /// <summary>
        /// Same pattern for ISNOTAIMPRESSA: true gives "Impressa", while null or false gives "Não
        /// Impressa".
        /// </summary>
        public string DESCISNOTAIMPRESSA
        {
            get
            {
                return ISNOTAIMPRESSA == true ? "Impressa" : "Não Impressa"      ;
            }
        }

        /// <summary>
        /// Same pattern for ISEXPORTADO: true gives "Exportada", while null or false gives "Não
        /// Exportada".
        /// </summary>
        public string DESCISEXPORTADO
        {
            get { return ISEXPORTADO == true ? "Exportada" : "Não Exportada"; }

        }




        public string NOMEEMPRESA { get; set; }
        
        //Para grid
        public string NOMEFANTCLIENTE { get; set; }

        public string CNPJCPF { get; set; }

        public string INSCRMUNICIPAL { get; set; }
        
        public string INSCRESTADUAL { get; set; }

        public string RUAPRI { get; set; }
        public string NUMEROPRI { get; set; }
        public string COMPLEMENTOPRI { get; set; }
        public string NOMEBAIRRO { get; set; }

        /// <summary>
        /// IDCIDADE is nullable and set apart from NOMECIDADE and UF, so the three are not checked
        /// against each other.
        /// </summary>
        public Nullable<int> IDCIDADE { get; set; }

        public string NOMECIDADE { get; set; }
     

        public string UF { get; set; }
        public string CEPPRI { get; set; }
        public string TELEFONE1PRI { get; set; }

        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        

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
        /// <summary>
        /// Source flag for DESCISDPGERADA, so leaving it null displays the same text as false.
        /// </summary>
        public Nullable<bool> ISDPGERADA { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDNAT { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<bool> ISFRETEFOB { get; set; }
        /// <summary>
        /// Source flag for DESCISNOTAIMPRESSA.
        /// </summary>
        public Nullable<bool> ISNOTAIMPRESSA { get; set; }
        /// <summary>
        /// Source flag for DESCISEXPORTADO.
        /// </summary>
        public Nullable<bool> ISEXPORTADO { get; set; }
        
        public Nullable<bool> TEMINCENTIVOICMS { get; set; }
        public Nullable<bool> TEMINCENTIVOIPI { get; set; }
        public Nullable<bool> TEMINCENTIVOPIS { get; set; }
        public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
        public string TEXTOSUFRAMA { get; set; }

        public string NUMERORPSNFSE { get; set; }
        /// <summary>
        /// IDSTATUSTRANSMISSAO is nullable and independent of DESCSTATUSTRANSMISSAO below, so the
        /// text is only as current as whoever sets it.
        /// </summary>
        public Nullable<int> IDSTATUSTRANSMISSAO { get; set; }

        public string DESCSTATUSTRANSMISSAO { get; set; }



        /// <summary>
        /// The empty constructor leaves all flags null, so all three description properties start
        /// in their "Não" form.
        /// </summary>
        public SC_NotaEmissorNFSe()
        {

        }
    }
}
