/*
 * Plain record of one acerto line of a duplicata: a type, a value, optional cheque data and
 * optional links to an extrato and a caixa. SC_DupAcerto carries these same eleven fields plus
 * joined columns.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_DupAcerto {
        //CampoBanco
        //CampoMapeado
        public int IDDUP { get; set; }
        public int NSEQACERTO { get; set; }
        public int? IDACERTOTIPO { get; set; }
        public decimal? VALOR { get; set; }
        public string CHEQUENUMERO { get; set; }
        public string CHEQUEBANCO { get; set; }
        public string CHEQUEAGENCIA { get; set; }
        public DateTime? CHEQUEVENCIMENTO { get; set; }
        public int? IDEXTRATO { get; set; }
        /// <summary>
        /// A nullable byte, not a bool, so it holds a number or null.
        /// </summary>
        public byte? ISPENDENCIA { get; set; }
        public int? IDCAIXA { get; set; }
    }
}
