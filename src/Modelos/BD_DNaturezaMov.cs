/*
 * Plain holder pairing CODTMV with IDNAT, CODNAT and NOME_POR_CODTMV, with no behavior.
 */
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_DNaturezaMov
    {

		 public int CODCOLIGADA { get; set; }
		 public int IDNAT { get; set; }
		 public string CODTMV { get; set; }
		 public string CODNAT { get; set; }
		 public string NOME_POR_CODTMV { get; set; }
	}
}
