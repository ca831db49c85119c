/*
 * Builds a flat read model around one BD_Orcamento and eight related objects. Each object is held
 * in a private field behind a getter that returns a new default instance when nothing was
 * assigned, and each group of read-only properties forwards fields from its object, so any
 * property can be read on a partly filled instance without a null check. A missing relation shows
 * up as the values of a newly constructed object, not as an error. Writes go only through the
 * object setters.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_Orcamento
    {
        /// <summary>
        /// Names exactly the eight related types wrapped below; BD_Orcamento itself is not listed,
        /// and the enum is not referenced inside this class.
        /// </summary>
        public enum TABELAS { UN_ClienteEAlvo, BD_CondPagamento, BD_Empresa, BD_StatusMov, BD_TipoMovimento, BD_TipoPrazoEntrega, BD_Transportadora, BD_Vendedor }

        private UN_ClienteEAlvo uN_ClienteEAlvo;
        public UN_ClienteEAlvo UN_ClienteEAlvo
        {
            // The fallback instance is built on every read and not kept, so setting a field on it,
            // as in UN_ClienteEAlvo.BAIRRO = value before any UN_ClienteEAlvo was assigned,
            // changes nothing.
            get { return uN_ClienteEAlvo != null ? uN_ClienteEAlvo : new UN_ClienteEAlvo(); }
            set { uN_ClienteEAlvo = value; }
        }
        /// <summary>
        /// If no client object was assigned, these four read the values of a new UN_ClienteEAlvo
        /// rather than throwing.
        /// </summary>
        public string NOMEFANTCLIENTE { get { return this.UN_ClienteEAlvo.NOMEFANTASIA; } }
        public string NOMEBAIRRO { get { return this.UN_ClienteEAlvo.BAIRRO; } }
        public string NOMECIDADE { get { return this.UN_ClienteEAlvo.CIDADE; } }
        public string UF { get { return this.UN_ClienteEAlvo.UF; } }

        private BD_CondPagamento bD_CondPagamento;
        public BD_CondPagamento BD_CondPagamento
        {
            get { return bD_CondPagamento != null ? bD_CondPagamento : new BD_CondPagamento(); }
            set { bD_CondPagamento = value; }
        }
        public string DESCCONDPAG { get { return this.BD_CondPagamento.DESCRICAO; } }

        private BD_Empresa bD_Empresa;
        public BD_Empresa BD_Empresa
        {
            get { return bD_Empresa != null ? bD_Empresa : new BD_Empresa(); }
            set { bD_Empresa = value; }
        }
        public string NOMEEMPRESA { get { return this.BD_Empresa.NOME; } }

        private BD_StatusMov bD_StatusMov;
        public BD_StatusMov BD_StatusMov
        {
            get { return bD_StatusMov != null ? bD_StatusMov : new BD_StatusMov(); }
            set { bD_StatusMov = value; }
        }
        public string DESCSTATUSMOV { get { return this.BD_StatusMov.DESCRICAO; } }

        private BD_TipoMovimento bD_TipoMovimento;
        public BD_TipoMovimento BD_TipoMovimento
        {
            get { return bD_TipoMovimento != null ? bD_TipoMovimento : new BD_TipoMovimento(); }
            set { bD_TipoMovimento = value; }
        }
        /// <summary>
        /// ISITINERANTE is a non-nullable bool, so without an assigned BD_TipoMovimento it reads
        /// whatever a new instance holds and cannot signal that the relation is missing.
        /// </summary>
        public bool ISITINERANTE { get { return this.BD_TipoMovimento.ISITINERANTE; } }
        public string CODTIPOMOV { get { return this.BD_TipoMovimento.CODTIPOMOV; } }
        public string NOMETIPOMOVIMENTO { get { return this.BD_TipoMovimento.NOME; } }

        private BD_TipoPrazoEntrega bD_TipoPrazoEntrega;
        public BD_TipoPrazoEntrega BD_TipoPrazoEntrega
        {
            get { return bD_TipoPrazoEntrega != null ? bD_TipoPrazoEntrega : new BD_TipoPrazoEntrega(); }
            set { bD_TipoPrazoEntrega = value; }
        }
        public string DESCTIPOPRAZO { get { return this.BD_TipoPrazoEntrega.DESCRICAO; } }

        private BD_Transportadora bD_Transportadora;
        public BD_Transportadora BD_Transportadora
        {
            get { return bD_Transportadora != null ? bD_Transportadora : new BD_Transportadora(); }
            set { bD_Transportadora = value; }
        }
        /// <summary>
        /// NOMETRANSP reads the NOMEFANTASIA field of the carrier object, not a NOME field as
        /// NOMEEMPRESA and NOMEVENDEDOR do.
        /// </summary>
        public string NOMETRANSP { get { return this.BD_Transportadora.NOMEFANTASIA; } }

        private BD_Vendedor bD_Vendedor;
        public BD_Vendedor BD_Vendedor
        {
            get { return bD_Vendedor != null ? bD_Vendedor : new BD_Vendedor(); }
            set { bD_Vendedor = value; }
        }
        public string NOMEVENDEDOR { get { return this.BD_Vendedor.NOME; } }

        private BD_Orcamento bD_Orcamento;
        public BD_Orcamento BD_Orcamento
        {
            get { return bD_Orcamento != null ? bD_Orcamento : new BD_Orcamento(); }
            set { bD_Orcamento = value; }
        }
        /// <summary>
        /// Every property from here forwards a field of the wrapped BD_Orcamento; IDEMP, IDPED and
        /// IDTIPOMOV are plain int and the rest are nullable or strings, and with no record
        /// assigned all read the values of a newly constructed BD_Orcamento.
        /// </summary>
        public int IDEMP { get { return this.BD_Orcamento.IDEMP; } }
        /// <summary>
        /// IDPED returns the record's IDORC value; this class reads no IDPED field from it.
        /// </summary>
        public int IDPED { get { return this.BD_Orcamento.IDORC; } }
        public int IDTIPOMOV { get { return this.BD_Orcamento.IDTIPOMOV; } }
        /// <summary>
        /// IDCLIENTE is a nullable int while IDCLIENTEALVO is a string; both are forwarded as
        /// stored and nothing here picks one over the other.
        /// </summary>
        public Nullable<int> IDCLIENTE { get { return this.BD_Orcamento.IDCLIENTE; } }
        public string IDCLIENTEALVO { get { return this.BD_Orcamento.IDCLIENTEALVO; } }
        public Nullable<int> IDVEN { get { return this.BD_Orcamento.IDVEN; } }
        public Nullable<int> IDTRA { get { return this.BD_Orcamento.IDTRA; } }
        public Nullable<int> IDTIPOPRAZO { get { return this.BD_Orcamento.IDTIPOPRAZO; } }
        public Nullable<int> IDCONDPAG { get { return this.BD_Orcamento.IDCONDPAG; } }
        public Nullable<int> VOLUME { get { return this.BD_Orcamento.VOLUME; } }
        public string CODUSUARIO { get { return this.BD_Orcamento.CODUSUARIO; } }
        public string CODSTATUSMOV { get { return this.BD_Orcamento.CODSTATUSMOV; } }
        public string NUMEROORC { get { return this.BD_Orcamento.NUMEROORC; } }
        public Nullable<DateTime> DATACRIACAO { get { return this.BD_Orcamento.DATACRIACAO; } }
        public Nullable<DateTime> DATAEMISSAO { get { return this.BD_Orcamento.DATAEMISSAO; } }
        public Nullable<DateTime> DATASAIDA { get { return this.BD_Orcamento.DATASAIDA; } }
        /// <summary>
        /// The four money values and PESOLIQUIDO are forwarded unchanged; no total is recomputed
        /// here, so they are only as current as the stored record.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get { return this.BD_Orcamento.VALORBRUTO; } }
        public Nullable<decimal> VALORLIQUIDO { get { return this.BD_Orcamento.VALORLIQUIDO; } }
        public Nullable<decimal> VALORFINANCEIRO { get { return this.BD_Orcamento.VALORFINANCEIRO; } }
        public Nullable<decimal> VALORAFATURAR { get { return this.BD_Orcamento.VALORAFATURAR; } }
        public Nullable<decimal> PESOLIQUIDO { get { return this.BD_Orcamento.PESOLIQUIDO; } }
        public string INFOPRODUCAO { get { return this.BD_Orcamento.INFOPRODUCAO; } }
        public string INFOFATURAMENTO { get { return this.BD_Orcamento.INFOFATURAMENTO; } }
        public string INFOENTREGA { get { return this.BD_Orcamento.INFOENTREGA; } }
        public string DISPOSITIVOLEGAL { get { return this.BD_Orcamento.DISPOSITIVOLEGAL; } }
        public Nullable<bool> ISBALCAO { get { return this.BD_Orcamento.ISBALCAO; } }
        public Nullable<bool> ISADIANTAMENTO { get { return this.BD_Orcamento.ISADIANTAMENTO; } }
        public Nullable<bool> ISFRETEFOB { get { return this.BD_Orcamento.ISFRETEFOB; } }
    }
}
