/*
 * Plain row that stores a date as separate integer DIA, MES and ANO, with a DESCRICAO.
 */
namespace CamadaDados
{
    public partial class FERIADO
    {
        public int DIA { get; set; }
        public int MES { get; set; }
        public int ANO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
