/*
 * Item row holding product, edition, quantity and price fields, with VOLUME derived from the
 * returned quantity and packing multiples.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_DevolucaoItem {

    public int COUNTBOBINAS { get; set; }
    public decimal? MULTIPLOPROD { get; set; }
    public decimal? MULTIPLOESPECIAL { get; set; }
    public int? IDNOTA { get; set; }
    public int? IDSEQITEM { get; set; }
    public decimal? PRECOUNITARIO { get; set; }
    public decimal? PRECOUNITARIOINICIAL {get;set;}
    public decimal? VALORCLICHE { get; set; }
    public decimal? VALORFRETE { get; set; }
    public decimal? VALORDESCONTO { get; set; }


    /// <summary>
    /// Bobbin count wins only when it is above 0 and IDSUBCATEGORIA is 8. Otherwise a positive
    /// MULTIPLOESPECIAL divides QUANTIDADEDEV, else MULTIPLOPROD does, and a MULTIPLOPROD of 0
    /// gives 0. A null quantity or a null MULTIPLOPROD makes the quotient null, which Convert turns
    /// into 0. Convert.ToInt32 rounds to even, so 25 / 10 = 2.5 gives 2.
    /// </summary>
    public int VOLUME { get
        {
            return (COUNTBOBINAS > 0) && IDSUBCATEGORIA == 8 ? COUNTBOBINAS : MULTIPLOESPECIAL > 0 ? Convert.ToInt32(QUANTIDADEDEV / MULTIPLOESPECIAL) : MULTIPLOPROD == 0 ? 0 : Convert.ToInt32(QUANTIDADEDEV / MULTIPLOPROD);  }
    }

    public string NOMEEDICAO { get; set; }
    public int? CODARQUIVOEDICAO { get; set; }
    public string NOMEFANTASIAPRODUTO { get; set; }
    public string CODFORMAFISCAL { get;set; }
    public string CODUND { get; set; }
    public int? IDSUBCATEGORIA { get; set; }
    public decimal? PESOLIQUIDO { get; set; }
    public int? IDLOCALESTOQUE { get; set; }

    public int IDEMP { get; set; }
    public int? IDDEV { get; set; }
    public int? IDDEVITEM { get; set; }
    public int? IDPROD { get; set; }
    public int IDEDICAO { get; set; }
    public decimal? QUANTIDADEDEV { get; set; }
    public short? IDSTATUSDEV { get; set; }


}
}
