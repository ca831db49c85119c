/*
 * Describes one status by id and DESCRICAO with three independent flags; the class lets any
 * combination of them be true at once.
 */
namespace CamadaDados.Modelos
{
    public class BD_NotaStatusTransmissao
    {
        public int IDSTATUSTRANSMISSAO { get; set; }
        public string DESCRICAO { get; set; }
        public bool ISTRANSMITIDO { get; set; }
        public bool ISCONTINGENCIA { get; set; }
        public bool ISCANCELADO { get; set; }
    }
}
