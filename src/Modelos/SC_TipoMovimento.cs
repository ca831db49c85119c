/*
 * Holds one movement type's settings as settable properties. It mixes plain bool switches with
 * bool? ones and int links with int? links, and it does not validate or resolve any of them.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Movement type settings with the company name joined in.
    /// </summary>
    public class SC_TipoMovimento
    {
        /// <summary>
        /// IDEMP is int?, so an instance can hold no company; NOMEEMPRESA at the end is a string
        /// and can likewise be null.
        /// </summary>
        public int? IDEMP { get; set; }
        public int IDTIPOMOV { get; set; }
        public string CODTIPOMOV { get; set; }
        public string NOME { get; set; }
        public string CODSERIEPADRAO { get; set; }
        public string CODFORMAFISCAL { get; set; }
        /// <summary>
        /// IDFATURADUPLO, IDTIPOMOVCOVALENTE, IDEFEITOESTOQUE and IDFINALIDADENOTA read 0 when
        /// unset, while IDTIPOMOVDESTINO and IDTIPOMOVDEVOLUCAO can be null.
        /// </summary>
        public int IDFATURADUPLO { get; set; }
        public int? IDTIPOMOVDESTINO { get; set; }
        /// <summary>
        /// IDTIPOMOVCOVALENTE is int here but int? in SC_PedidoFaturar, so copying it across must
        /// decide what a null becomes.
        /// </summary>
        public int IDTIPOMOVCOVALENTE { get; set; }
        public int? IDTIPOMOVDEVOLUCAO { get; set; }
        public int IDEFEITOESTOQUE { get; set; }
        public int IDFINALIDADENOTA { get; set; }
        public bool ISITINERANTE { get; set; }
        public bool ISRECEBIMENTO { get; set; }
        public bool GERABOLETO { get; set; }
        public bool GERACHAVEACESSO { get; set; }
        public bool USATRIBUTO { get; set; }
        /// <summary>
        /// USAORCAMENTO, USAPEDIDO and USANOTA are bool? with three states; a test such as == true
        /// treats null as off.
        /// </summary>
        public bool? USAORCAMENTO { get; set; }
        public bool? USAPEDIDO { get; set; }
        public bool? USANOTA { get; set; }
        public int? IDNATFIN { get; set; }
        public bool ISSEMPAPEL { get; set; }
        public bool ISBONIFICACAO { get; set; }
        public bool? ISDEVOLUCAO { get; set; }
        public string NATUREZAOPERACAO { get; set; }
        public int? IDTRIBOPERACAO { get; set; }
        public bool? USANATUREZAOPERACAO { get; set; }
        public bool? ISNOTAAVULSA { get; set; }
        public int? IDPRODAVULSA { get; set; }
        public int? IDTRIBSERVICO { get; set; }
        public int? IDTRIBSERVICOITEM { get; set; }
        public bool? ISIPIBALCAOSUSPENSO { get; set; }
        public bool ISNOTASERVICO { get; set; }
        public bool ISSERVICOENTREGA { get; set; }
        public bool ISGERABOLETOEMFATURA { get; set; }
        public string NOMEEMPRESA { get; set; }
    }
}
