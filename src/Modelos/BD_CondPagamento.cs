/*
 * Holds plain values with no logic; IDCONDPAG is the only non-nullable number, while the short and
 * int fields read null when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_CondPagamento
    {
        public int IDCONDPAG { get; set; }
        public string DESCRICAO { get; set; }
        public short? PLANOCOMPRA { get; set; }
        public short? PLANOVENDA { get; set; }
        public int? NUMPARCELAS { get; set; }
        public short? FORMAPAGAMENTO { get; set; }
    }
}
