/*
 * Holds the same properties as BD_CTRCEmitido plus complementary name, description and
 * NUMEROSNOTAS fields. The two classes share no base type, so neither can be assigned to the other
 * and their property lists are kept alike separately.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_CTRCEmitido
    {
        #region Variaveis Complementando
        /// <summary>
        /// Computed on every read from ISEXPORTADO with no setter: false, the default, gives
        /// "Pendente", and true gives "Exportado".
        /// </summary>
        public string DESCEXPORTADO { get { if (!ISEXPORTADO) { return "Pendente"; } else { return "Exportado"; } } }
        public string NOMEEMPRESAEMITENTE { get; set; }
        public string NOMEEMPPRESAREMETENTE { get { return null; } }
        /// <summary>
        /// These names and descriptions, like NOMEEMPRESAEMITENTE above, have setters but nothing
        /// here fills them, so they stay null until set from outside.
        /// </summary>
        public string NOMEFANTCLIENTEREMETENTE { get; set; }
        public string NOMEFANTCLIENTEDESTINATARIO { get; set; }
        public string DESCCONDPAGAMENTO { get; set; }
        public string NUMEROSNOTAS { get; set; }
        /// <summary>
        /// RELCANCELADO is a nullable int rather than a flag, so null, 0 and other numbers are all
        /// distinct values.
        /// </summary>
        public int? RELCANCELADO { get; set; }
        public string DESCSTATUSMOV { get; set; }
        public string DESCTIPOTOMADOR { get; set; }
        public string DESCPAPELTOMADOR { get; set; }
        public string NOMEFANTCLIENTETOMADOR { get; set; }

        #endregion

        #region BD

        /// <summary>
        /// Matches BD_CTRCEmitido property for property, with the same names and types; adding a
        /// property to one leaves the other unchanged.
        /// </summary>
        public int IDCTRCEMITIDO { get; set; }
        public int IDEMPEMITENTE { get; set; }
        public int IDCLIENTEREMETENTE { get; set; }
        public int IDCLIENTEDESTINATARIO { get; set; }
        public int? SERIESEFAZ { get; set; }
        public string SERIECODIGO { get; set; }
        public int NUMEROCTE { get; set; }
        public string CHAVEACESSOCTE { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads DateTime.MinValue.
        /// </summary>
        public DateTime DATAEMISSAO { get; set; }
        public string CODSTATUSMOV { get; set; }
        public string CODCFOP { get; set; }
        public string NATOPERACAO { get; set; }
        public string RNTRC { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCARGA { get; set; }
        public decimal? PESODECLARADO { get; set; }
        public int? VOLUMES { get; set; }
        public int? IDTIPOTOMADOR { get; set; }
        public int? IDPAPELTOMADOR { get; set; }
        public int? IDCLIENTETOMADOR { get; set; }
        public bool ISEXPORTADO { get; set; }
        public string INFOADICIONALFISCO { get; set; }
        public string CSTICMS { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? ALIQICMS { get; set; }
        public decimal? VALORICMS { get; set; }
        public decimal? PERCREDUCAOBASE { get; set; }
        public decimal? BASEICMSSTRETIDO { get; set; }
        public decimal? VALORICMSSTRETIDO { get; set; }
        public decimal? ALIQICMSSTRETIDO { get; set; }
        public decimal? VALORICMSCREDITO { get; set; }
        public decimal? ALIQFCPUFFIM { get; set; }
        public decimal? VALORFCPUFFIM { get; set; }
        public decimal? ALIQICMSINTER { get; set; }
        public decimal? VALORICMSUFINI { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public int? IDCONDPAG { get; set; }

        #endregion
    }
}
