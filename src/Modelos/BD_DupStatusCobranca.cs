/*
 * Plain data holder in which an unset ATIVO stays null rather than false.
 */
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_DupStatusCobranca
    {

		 public int IDSTATUSCOBRANCA { get; set; }
		 public string DESCRICAO { get; set; }
		 public bool? ATIVO { get; set; }
	}
}
