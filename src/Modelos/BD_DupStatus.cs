/*
 * Data holder where ATIVO and RELCANCELADO may stay null, while ISPODEBAIXAR and ISCREDITOGERADO
 * default to false.
 */
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    public class BD_DupStatus
    {

		 public int IDSTATUSDUP { get; set; }
		 public string DESCRICAO { get; set; }
		 public bool? ATIVO { get; set; }
		 public bool? RELCANCELADO { get; set; }
		 public bool ISPODEBAIXAR { get; set; }
		 public bool ISCREDITOGERADO { get; set; }
	}
}
