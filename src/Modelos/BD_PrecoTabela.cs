/*
 * Plain data holder keyed by IDPRD and IDREGIAOPRECO. It carries two nullable decimal FAIXA
 * values, a nullable LIMITEFAIXA and a UNIDADE string, so a row may have only some of them set.
 */
namespace CamadaDados.Modelos
{
    public class BD_PrecoTabela
    {
       
            #region[Atributos]
            public int IDPRD { get; set; }
            public int IDREGIAOPRECO { get; set; }
            public decimal? FAIXA01 { get; set; }
            public int? LIMITEFAIXA { get; set; }
            public decimal? FAIXA02 { get; set; }
            public string UNIDADE { get; set; }
            #endregion
        
    }
    }
