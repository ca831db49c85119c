/*
 * Behaviour-free row describing a product edition with its catalog attributes and a set of stock
 * quantity columns. IDPROD and IDEDICAO are non-nullable and read as 0 when unset. Every quantity
 * is a nullable decimal, so a missing figure stays null rather than zero.
 */
using System;
namespace CamadaDados.Modelos {
public class SC_EstoqueBalcao {
    public string AGRUPADOR { get; set; }
    public string ORDENACAOEDICAO { get; set; }
    public int? ORDENACAOIDCLASSE { get; set; }
    public int IDPROD { get; set; }
    public int? IDPRODCOV { get; set; }
    public string NOMEFANTASIAPRODUTO { get; set; }
    public int? IDCLASSE { get; set; }
    public int? IDPAPEL { get; set; }
    public int? IDPAPELGRAMATURA { get; set; }
    public Decimal? LARGURA { get; set; }
    public Decimal? ALTURA { get; set; }
    public bool? ATIVO { get; set; }
    public int? IDCATEGORIA { get; set; }
    public int? IDSUBCATEGORIA { get; set; }
    public Decimal? MULTIPLO { get; set; }
    public Decimal? PESOLIQUIDO { get; set; }
    public string CODFORMAFISCAL { get; set; }
    public string CODUND { get; set; }
    public int IDEDICAO { get; set; }
    public string NOMEEDICAO { get; set; }
    public string DESCCLASSE { get; set; }
    public string DESCPAPEL { get; set; }
    /// <summary>
    /// Each quantity column is stored on its own. The class computes none of them from the others,
    /// so DISPONIVEL is not derived here from SALDO, PEDIDO or AEMBARCAR.
    /// </summary>
    public Decimal? ESTOQUEMINIMO { get; set; }
    public Decimal? FABRICA { get; set; }
    public Decimal? IMPLANTADO { get; set; }
    public Decimal? EXPEDICAO { get; set; }
    public Decimal? SALDO { get; set; }
    public Decimal? AEMBARCAR { get; set; }
    public Decimal? PEDIDO { get; set; }
    public Decimal? DISPONIVEL { get; set; }
}
}
