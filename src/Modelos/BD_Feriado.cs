/*
 * Plain record of DIA, MES, ANO and DESCRICAO, which RL_Feriado wraps.
 */
namespace CamadaDados.Modelos
{
    public class BD_Feriado
    {
        public int DIA { get; set; }
        public int MES { get; set; }
        public int ANO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
