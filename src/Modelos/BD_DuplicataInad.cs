/*
 * Carries the same properties as BD_Duplicata, with the same types and order, minus IDEMP,
 * IDNOTACOMPRA, IDCTRC, IDCTRCEMITIDO and CNABNUMEROCORRESPONDENTE. Neither class derives from the
 * other, so moving a record between them means copying property by property, and those five values
 * have no place here.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_DuplicataInad
    {

		 /// <summary>
		 /// IDDUP is the only non-nullable key here and reads 0 until assigned.
		 /// </summary>
		 public int IDDUP { get; set; }
		 public string NUMERO { get; set; }
		 public string BARRASNUMERO { get; set; }
		 public string BARRASCODIGO { get; set; }
		 public string BARRASDIGITAVEL { get; set; }
		 public string CNABNUMERO { get; set; }
		 public bool? ISRECEBIMENTO { get; set; }
		 public int? IDSTATUSDUP { get; set; }
		 public int? IDORC { get; set; }
		 public int? IDPED { get; set; }
		 public int? IDNOTA { get; set; }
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
		 /// VALORCREDITO stays a non-nullable decimal as in BD_Duplicata, so it defaults to 0 while
		 /// every other amount defaults to null.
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
	}
}
