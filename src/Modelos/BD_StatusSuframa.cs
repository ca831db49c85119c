/*
 * Plain data holder: an integer IDSTATUSSUFRAMA, a DESCRICAO, and three short? flags (FATURA,
 * SUFRAMAR and GERARPIN), each null until set.
 */
namespace CamadaDados.Modelos
{
    public class BD_StatusSuframa
    {

        
        #region[Atributos]
        public int IDSTATUSSUFRAMA { get; set; }
        public string DESCRICAO { get; set; }
        public short? FATURA { get; set; }
        public short? SUFRAMAR { get; set; }
        public short? GERARPIN { get; set; }
        #endregion
    }
}
