/*
 * Repeats the fields of BD_CondPagamento and adds a non-nullable PRAZO1 int that reads 0 when
 * unset; there is no logic.
 */
namespace CamadaDados.Modelos
{
    public class SC_CondPagamentoClienteApp
    {
        public int PRAZO1 { get; set; }
        public int IDCONDPAG { get; set; }
        public string DESCRICAO { get; set; }
        public short? PLANOCOMPRA { get; set; }
        public short? PLANOVENDA { get; set; }
        public int? NUMPARCELAS { get; set; }
        public short? FORMAPAGAMENTO { get; set; }
    }
}
