/*
 * Data holder in which Calcula, a nullable short, and Percentual, a nullable decimal, stay null
 * until assigned.
 */
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_TipoIPI
    {

		 public int CODCOLIGADA { get; set; }
		 public string CODTIPOIPI { get; set; }
		 public string DESCTIPOIPI { get; set; }
		 public short? Calcula { get; set; }
		 public decimal? Percentual { get; set; }
	}
}
