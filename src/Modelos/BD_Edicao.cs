/*
 * Data holder in which IDEDICAO and CODARQUIVO are non-nullable ints that read 0 until set, while
 * the other fields may stay null.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_Edicao
    {

		 public int IDEDICAO { get; set; }
		 public string DESCRICAO { get; set; }
		 public string TINTAS { get; set; }
		 public DateTime? DATACRIACAO { get; set; }
		 public bool? ATIVO { get; set; }
		 public int? IDSTATUSCYREL { get; set; }
		 public int? QUANTCYREL { get; set; }
		 public int CODARQUIVO { get; set; }
		 public bool? ISLOGO { get; set; }
	}
}
