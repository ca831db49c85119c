/*
 * Plain data holder keyed by a string CODSTATUSMOV. Its flags use mixed types: ATIVO is bool?,
 * RELCONTABIL is byte? and RELCANCELADO is int?.
 */
namespace CamadaDados.Modelos
{
    public class BD_StatusMov
    {
        public string CODSTATUSMOV { get; set; }
        public string DESCRICAO { get; set; }
        public bool? ATIVO { get; set; }


        public byte? RELCONTABIL { get; set; }
        public int? RELCANCELADO { get; set; }
    }
}
