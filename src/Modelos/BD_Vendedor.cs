/*
 * Plain data holder with an integer IDVEN, a NOME, nullable IDVENCARGO, IDLOJA and IDEMPPADRAO, a
 * short? ATIVO, decimal? COMISSAO1 and COMISSAO2, and a CODUSUARIO string.
 */
namespace CamadaDados.Modelos
{
    public class BD_Vendedor
    {
        #region[Atributos]
        public int IDVEN { get; set; }
        public string NOME { get; set; }
        public int? IDVENCARGO { get; set; }
        public short? ATIVO { get; set; }
        public decimal? COMISSAO1 { get; set; }
        public decimal? COMISSAO2 { get; set; }
        public string CODUSUARIO { get; set; }
        public int? IDLOJA { get; set; }

        public int? IDEMPPADRAO { get; set; }
        #endregion
    }
}
