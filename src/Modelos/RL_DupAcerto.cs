/*
 * Flattens a BD_DupAcerto row and four related objects into one read-only view: a BD_Extrato, a
 * BD_ExtratoStatus, a BD_DupAcertoTipo and a BD_Caixa. Each of the five sources is assigned
 * through its own property, and every column reads through that property when asked. An unassigned
 * source yields a new instance on each read that is never stored, so columns answer from fresh
 * objects rather than failing.
 */
using CamadaDados;
using System;

namespace CamadaDados.Modelos
{
    public class RL_DupAcerto
    {
        #region Construtor e Inicializador do Objeto
        private BD_ExtratoStatus bD_ExtratoStatus;
        private BD_Extrato bD_Extrato;
        private BD_DupAcertoTipo bD_DupAcertoTipo;
        private BD_Caixa bD_Caixa;
        private BD_DupAcerto bD_DupAcerto;
        /// <summary>
        /// Every getter in this region returns a fresh object without saving it when its field is
        /// null, so edits made through an unset getter are lost; assign whole objects through the
        /// setters.
        /// </summary>
        public BD_ExtratoStatus BD_ExtratoStatus
        {
            get
            {
                if (bD_ExtratoStatus == null) { return new BD_ExtratoStatus(); }
                return bD_ExtratoStatus;
            }
            set
            {
                bD_ExtratoStatus = value;
            }
        }
        public BD_Extrato BD_Extrato
        {
            get
            {
                if (bD_Extrato == null) { return new BD_Extrato(); }
                return bD_Extrato;
            }
            set
            {
                bD_Extrato = value;
            }
        }
        public BD_DupAcertoTipo BD_DupAcertoTipo
        {
            get
            {
                if (bD_DupAcertoTipo == null) { return new BD_DupAcertoTipo(); }
                return bD_DupAcertoTipo;
            }
            set
            {
                bD_DupAcertoTipo = value;
            }
        }
        public BD_Caixa BD_Caixa
        {
            get
            {
                if (bD_Caixa == null) { return new BD_Caixa(); }
                return bD_Caixa;
            }
            set
            {
                bD_Caixa = value;
            }
        }
        public BD_DupAcerto BD_DupAcerto
        {
            get
            {
                if (bD_DupAcerto == null) { return new BD_DupAcerto(); }
                return bD_DupAcerto;
            }
            set
            {
                bD_DupAcerto = value;
            }
        }
        #endregion
        #region colunas referentes a tabela EXTRATO
        /// <summary>
        /// Three columns each read a DESCRICAO: DESCEXTRATOSTATUS from BD_ExtratoStatus,
        /// DESCACERTOTIPO from BD_DupAcertoTipo and DESCCAIXAEXTRATO from BD_Caixa; the caller
        /// decides which rows are assigned.
        /// </summary>
        public string DESCEXTRATOSTATUS { get { return BD_ExtratoStatus.DESCRICAO; } }
        public int? IDEMP { get { return BD_Extrato.IDEMP; } }
        public short? IDSTATUSEXPORTACAO { get { return BD_Extrato.IDSTATUSEXPORTACAO; } }
        public string HISTORICO { get { return BD_Extrato.HISTORICO; } }
        /// <summary>
        /// IDCAIXAEXTRATO is the statement's IDCAIXA, while the IDCAIXA property further down comes
        /// from BD_DupAcerto, so the two can differ.
        /// </summary>
        public int? IDCAIXAEXTRATO { get { return BD_Extrato.IDCAIXA; } }
        /// <summary>
        /// Likewise, VALOREXTRATO reads BD_Extrato.VALOR and VALORACERTO reads BD_DupAcerto.VALOR.
        /// </summary>
        public decimal? VALOREXTRATO { get { return BD_Extrato.VALOR; } }
        public DateTime? DATAEXTRATO { get { return BD_Extrato.DATA; } }
        public DateTime? DATACOMPENSACAO { get { return BD_Extrato.DATACOMPENSACAO; } }
        public DateTime? DATAEXPORTACAO { get { return BD_Extrato.DATAEXPORTACAO; } }
        public int? IDEXTRATOTRANSF { get { return BD_Extrato.IDEXTRATOTRANSF; } }
        public int? IDNATFIN { get { return BD_Extrato.IDNATFIN; } }
        public int? IDTIPOREC { get { return BD_Extrato.IDTIPOREC; } }
        public bool? ISAVULSO { get { return BD_Extrato.ISAVULSO; } }
        public string CNPJEMITENTE { get { return BD_Extrato.CNPJEMITENTE; } }
        public int? IDSTATUSEXTRATO { get { return BD_Extrato.IDSTATUSEXTRATO; } }
        public DateTime? DATAAUDITORIA { get { return BD_Extrato.DATAAUDITORIA; } }
        #endregion
        #region colunas referentes a tabela DUPACERTO
        public string DESCACERTOTIPO { get { return BD_DupAcertoTipo.DESCRICAO; } }
        public bool? PERMITELANCAMENTO { get { return BD_DupAcertoTipo.PERMITELANCAMENTO; } }
        public string DESCCAIXAEXTRATO { get { return BD_Caixa.DESCRICAO; } }
        /// <summary>
        /// IDDUP and NSEQACERTO are non-nullable, so they return a value even with no BD_DupAcerto
        /// assigned.
        /// </summary>
        public int IDDUP { get { return BD_DupAcerto.IDDUP; } }
        public int NSEQACERTO { get { return BD_DupAcerto.NSEQACERTO; } }
        public int? IDACERTOTIPO { get { return BD_DupAcerto.IDACERTOTIPO; } }
        public decimal? VALORACERTO { get { return BD_DupAcerto.VALOR; } }
        public string CHEQUENUMERO { get { return BD_DupAcerto.CHEQUENUMERO; } }
        public string CHEQUEBANCO { get { return BD_DupAcerto.CHEQUEBANCO; } }
        public string CHEQUEAGENCIA { get { return BD_DupAcerto.CHEQUEAGENCIA; } }
        public DateTime? CHEQUEVENCIMENTO { get { return BD_DupAcerto.CHEQUEVENCIMENTO; } }
        public int? IDEXTRATO { get { return BD_DupAcerto.IDEXTRATO; } }
        public byte? ISPENDENCIA { get { return BD_DupAcerto.ISPENDENCIA; } }
        public int? IDCAIXA { get { return BD_DupAcerto.IDCAIXA; } }
        #endregion
        /// <summary>
        /// Lists four of the five wrapped sources; BD_DupAcerto itself has no member.
        /// </summary>
        public enum TABELAS { BD_Extrato, BD_ExtratoStatus, BD_DupAcertoTipo, BD_Caixa }
    }
}
