/*
 * Carries one record of keys, dates, amounts and flags as public auto-properties with no logic, so
 * every rule about which combinations are valid must live in the code that fills it. Most fields
 * are nullable and stay null until assigned. This lets callers tell an unset amount or date apart
 * from zero or the minimum date.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_Duplicata
    {

		 /// <summary>
		 /// IDEMP and IDDUP are plain ints and read 0 until assigned, unlike the nullable keys
		 /// below.
		 /// </summary>
		 public int IDEMP { get; set; }
		 public int IDDUP { get; set; }
		 public string NUMERO { get; set; }
		 public string BARRASNUMERO { get; set; }
		 public string BARRASCODIGO { get; set; }
		 public string BARRASDIGITAVEL { get; set; }
		 public string CNABNUMERO { get; set; }
		 /// <summary>
		 /// ISRECEBIMENTO, like the other bool? flags here, has three states: true, false, and null
		 /// when never set.
		 /// </summary>
		 public bool? ISRECEBIMENTO { get; set; }
		 public int? IDSTATUSDUP { get; set; }
		 public int? IDORC { get; set; }
		 public int? IDPED { get; set; }
		 public int? IDNOTA { get; set; }
		 public int? IDNOTACOMPRA { get; set; }
		 public int? IDCTRC { get; set; }
		 public int? IDCTRCEMITIDO { get; set; }
		 public string TEXTOIMPRESSO { get; set; }
		 public DateTime? DATACRIACAO { get; set; }
		 public DateTime? DATAVENCIMENTO { get; set; }
		 public DateTime? DATAEMISSAO { get; set; }
		 public DateTime? DATABAIXA { get; set; }
		 public DateTime? DATAPREVBAIXA { get; set; }
		 public DateTime? DATACANCEL { get; set; }
		 public decimal? VALORBRUTO { get; set; }
		 public decimal? VALORLIQUIDO { get; set; }
		 public decimal? VALORBAIXA { get; set; }
		 public decimal? VALORJUROS { get; set; }
		 public decimal? VALORDESCONTO { get; set; }
		 public decimal? VALORDESPESASACESSORIAS { get; set; }
		 public decimal? VALORMULTA { get; set; }
		 public decimal? VALORADIANTAMENTO { get; set; }
		 public decimal? VALORDEVOLUCAO { get; set; }
		 /// <summary>
		 /// VALORCREDITO is the only amount that is not nullable, so it reads 0 rather than null
		 /// when unset. A sum over the other amounts yields null if any operand is null, so it
		 /// needs ?? or GetValueOrDefault.
		 /// </summary>
		 public decimal VALORCREDITO { get; set; }
		 public decimal? PERCJUROSDIA { get; set; }
		 public int? IDCLIENTE { get; set; }
		 public int? IDCAIXA { get; set; }
		 public int? IDTIPODUP { get; set; }
		 public int? IDDUPADIANTAMENTO { get; set; }
		 public int? IDNATFIN { get; set; }
		 public int? IDTIPOREC { get; set; }
		 public bool? ISIMPRESSO { get; set; }
		 public short? STATUSEXTRATO { get; set; }
		 public string INFORMACAOADD { get; set; }
		 public short? CNABSTATUS { get; set; }
		 public string USUARIOALTERACAO { get; set; }
		 public string USUARIOCRIACAO { get; set; }
		 public DateTime? DATAALTERACAO { get; set; }
		 public string CNPJ { get; set; }
		 public bool? ISCARTACOBRANCA { get; set; }
		 public int? IDSTATUSCOBRANCA { get; set; }
		 public string CNABNUMEROCORRESPONDENTE { get; set; }
	}
}
