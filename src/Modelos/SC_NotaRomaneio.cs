/*
 * Data row for one note holding company, client, seller, carrier and full delivery-address fields
 * along with dates, values and weight. It has no computed members, so every value shown must be
 * filled by whatever builds the row, including the image bytes and the delivery count.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_NotaRomaneio {
    /// <summary>
    /// Raw bytes of a QR code image. The class neither generates nor checks them.
    /// </summary>
    public byte[] IMAGEMQRCODEBYTE { get; set; }
    /// <summary>
    /// A stored count, not computed from any list in this class.
    /// </summary>
    public int QUANTIDADEENTREGAS { get; set; }
    /// <summary>
    /// Kept separate from CHAVEACESSO. Nothing here derives one from the other, so both must be set
    /// when both are read.
    /// </summary>
    public string CHAVEACESSO_CODIGOBARRA { get; set; }
    public string NOMECLIENTE { get; set; }
    public string NOMEFANTASIACLIENTE { get;set; }
    public string NOMEEMPRESA { get; set; }

    public string UFENTREGA { get; set; }
    public string CIDADEENTREGA { get; set; }
    public string BAIRROENTREGA { get; set; }
    public string RUAENTREGA { get; set; }
    public string NUMEROENTREGA { get; set; }
    public string CEPENTREGA { get; set; }
    public string TELEFONE1ENTREGA { get; set; }
    public string COMPLEMENTOENTREGA { get; set; }

    public int IDEMP { get; set; }
    public int IDNOTA { get; set; }
    public int? IDCLIENTE { get; set; }
    public int? IDCARRO { get; set; }
    public int? IDTRA { get; set; }
    public int? IDVEN { get; set; }
    public int? VOLUME { get; set; }
    public string NUMERONOTA { get; set; }
    public string INFOENTREGA { get; set; }
    public string CODUSUARIO { get; set; }
    public DateTime? DATASAIDA { get; set; }
    public DateTime? DATAEMISSAO { get; set; }
    public DateTime? DATACRIACAO { get; set; }
    public DateTime? DATAENTREGAREAL { get; set; }
    public Decimal? VALORFINANCEIRO { get; set; }
    public Decimal? VALORLIQUIDO { get; set; }
    public Decimal? PESOLIQUIDO { get; set; }
    public bool? ISROMANEIOIMPRESSO { get; set; }
    public string CHAVEACESSO { get; set; }
    public string NOMETIPOMOVIMENTO { get; set; }
    public string NOMETRANSP { get; set; }
    public string NOMEFANTTRANSP { get; set; }
    public string NOMEVENDEDOR { get; set; }







}
}
