/*
 * Plain data holder that links an IDPRD and a CODCFO to a nullable decimal PRECO, keyed by
 * IDPRECOESPECIAL.
 */
namespace CamadaDados.Modelos
{
    public class BD_PrecoEspecial
    {

             #region[Atributos]
                public int IDPRECOESPECIAL { get; set; }
                public int IDPRD { get; set; }
                public string CODCFO { get; set; }
                public decimal? PRECO { get; set; }
            #endregion
    }
}
