/*
 * Plain data holder: IDTEMPOPRODTIPO, DESCRICAO, a TEMPOPREVISTO held as text, and a nullable bool
 * ATIVO.
 */
namespace CamadaDados.Modelos
{
    public class BD_TempoProducaoTipo
    {
        #region[Atributos]
        public int IDTEMPOPRODTIPO { get; set; }
        public string DESCRICAO { get; set; }
        public string TEMPOPREVISTO { get; set; }
        public bool? ATIVO { get; set; }
        #endregion
    }
}
