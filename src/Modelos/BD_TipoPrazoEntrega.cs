/*
 * Plain data holder: an integer IDTIPOPRAZO, a DESCRICAO and a nullable bool ATIVO.
 */
namespace CamadaDados.Modelos
{
    public class BD_TipoPrazoEntrega
    {
        
            #region[Atributos]
            public int IDTIPOPRAZO { get; set; }
            public string DESCRICAO { get; set; }
            public bool? ATIVO { get; set; }
            #endregion
        }
    }
