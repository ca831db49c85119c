/*
 * Pairs an integer IDTIPODUP with a DESCRICAO string and has no behavior.
 */
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_DupTipo
    {

		 public int IDTIPODUP { get; set; }
		 public string DESCRICAO { get; set; }
	}
}
