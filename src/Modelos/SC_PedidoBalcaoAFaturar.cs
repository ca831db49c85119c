/*
 * Data holder for an order awaiting invoicing. It holds the order's columns, client contact and
 * location fields, display names, and two counters. DESCLIBERADOFATURAR is the only computed
 * member; it turns ISLIBERADOFATURAR into display text. All other members are auto-properties that
 * nothing here validates or links, so each name or description must be filled to match its id.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_PedidoBalcaoAFaturar
    {

        //Para Consulta do pedido a Faturar
        //Usados para fazer chamda das Regras fiscais
        //para descontar o ISS do calculo da liquido a Faturar
        public Nullable<bool> ISVENDAFRANQUIA { get; set; }

        /// <summary>
        /// ISITINERANTE is nullable and has no code of its own here.
        /// </summary>
        public Nullable<bool> ISITINERANTE { get; set; }

        //
        // Para Grid (cabecalho do filtro)
        //
        public string NOMEFANTASIACLIENTE { get; set; }
       

        public string EMAILXML{ get; set; }

        /// <summary>
        /// ISDESCISS is a separate nullable flag, so leaving it unset gives null rather than false.
        /// </summary>
        public Nullable<bool> ISDESCISS { get; set; }




    public string TELEFONE { get; set; }
    public string NOMEBAIRRO { get; set; }
    public string NOMECIDADE { get; set; }
    public string UF { get; set; }
    public string NOMEESTADOPRI { get; set; }

    /// <summary>
    /// ISCLIENTEREPOSICAO is nullable, so null is a distinct state from false.
    /// </summary>
    public Nullable<bool> ISCLIENTEREPOSICAO { get; set; }

    public int IDEMP { get; set; }
    public int IDPED { get; set; }
    public Nullable<int> IDCLIENTE { get; set; }
    public string SERIE { get; set; }
    public string NUMEROPED { get; set; }
    public string CODFORMAFISCAL { get; set; }
    public string CODSTATUSMOV { get; set; }
    public Nullable<System.DateTime> DATACRIACAO { get; set; }
    public Nullable<System.DateTime> DATAEMISSAO { get; set; }
    public Nullable<System.DateTime> DATASAIDA { get; set; }
    public Nullable<decimal> VALORBRUTO { get; set; }
    public Nullable<decimal> VALORLIQUIDO { get; set; }
    public Nullable<decimal> VALORFINANCEIRO { get; set; }
    public Nullable<decimal> VALORAFATURAR { get; set; }
    public Nullable<decimal> PESOBRUTO { get; set; }
    public Nullable<decimal> PESOLIQUIDO { get; set; }
    public string ORDEMCOMPRA { get; set; }
    public string PEDIDOFEITOPOR { get; set; }
    public string INFOPRODUCAO { get; set; }
    public string INFOFATURAMENTO { get; set; }
    public string INFOENTREGA { get; set; }
    public string CODUSUARIO { get; set; }
    public Nullable<int> VOLUME { get; set; }
    /// <summary>
    /// IDNAT and IDTIPOMOV are non-nullable ints and read 0 when unset, unlike the nullable ids
    /// around them.
    /// </summary>
    public int IDNAT { get; set; }
    public int IDTIPOMOV { get; set; }
    public Nullable<int> IDTRA { get; set; }
    public Nullable<int> IDCARRO { get; set; }
    public Nullable<int> IDVEN { get; set; }
    public Nullable<int> IDCONDPAG { get; set; }
    public Nullable<int> IDSTATUSPROD { get; set; }
    public Nullable<int> IDTIPOPRAZO { get; set; }
    public Nullable<int> IDSTATUSSUFRAMA { get; set; }
    public string TEXTOSUFRAMA { get; set; }
    public Nullable<bool> TEMINCENTIVOPIS { get; set; }
    public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
    public Nullable<bool> TEMINCENTIVOIPI { get; set; }
    public Nullable<bool> TEMINCENTIVOICMS { get; set; }
    public Nullable<bool> ISBALCAO { get; set; }

    public Nullable<bool> ISFRETEFOB { get; set; }
    /// <summary>
    /// Source flag for DESCLIBERADOFATURAR.
    /// </summary>
    public Nullable<bool> ISLIBERADOFATURAR { get; set; }

    public string DESCLIBERADOFATURAR
    {
        get
        {
            // Uses `!= true`, so only true gives "Liberado", and both false and null give "À
            // Liberar".
            return (ISLIBERADOFATURAR != true) ? "À Liberar" : "Liberado";
        }

    }

    //para Grid (Coluna do pedido)
    public string DESCSTATUSMOV { get; set; }
    public string DESCTIPOPRAZOENTREGA { get; set; }
    public string NOMEVENDEDOR { get; set; }

    public string NOMETRANSPORTADORA { get; set; }
    public string NOMEEMPRESA { get; set; }

    //Adicionados para o processamento em Lote do controle de Preparação de Produção em Franquia

    public int QUANTFATJUNTOEMPRODUCAO { get; set; }

    /// <summary>
    /// QUANTFATJUNTOPRODUZIDO and QUANTFATJUNTOEMPRODUCAO are plain ints that default to 0, and
    /// nothing ties them together.
    /// </summary>
    public int QUANTFATJUNTOPRODUZIDO { get; set; }




        /// <summary>
        /// The empty constructor leaves ISLIBERADOFATURAR null, so a new object reports "À
        /// Liberar".
        /// </summary>
        public SC_PedidoBalcaoAFaturar()
        {

        }
    }
}
