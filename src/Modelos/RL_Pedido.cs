/*
 * Presents a BD_Pedido row together with descriptive columns from ten related objects as one flat,
 * read-only object. Each source is assigned through its own property, and each column reads
 * through that property when asked, so later edits to an assigned object show at once. An
 * unassigned source yields a new, unsaved instance on every read, which lets columns answer
 * without null checks. VINCULADOSEMPRODUCAO and VINCULADOSPRODUZIDOS are plain settable values
 * tied to none of the sources, and DESCLIBERADOFATURAR turns the order's release flag into a
 * label.
 */
using CamadaDados;
using System;
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class RL_Pedido
    {
        private BD_Cliente bD_Cliente;
        private BD_CondPagamento bD_CondPagamento;
        private BD_Empresa bD_Empresa;
        private RL_Endereco rL_Endereco;
        private BD_PedStatusProd bD_PedStatusProd;
        private BD_StatusMov bD_StatusMov;
        private BD_TipoMovimento bD_TipoMovimento;
        private BD_TipoPrazoEntrega bD_TipoPrazoEntrega;
        private BD_Transportadora bD_Transportadora;
        private BD_Vendedor bD_Vendedor;
        private BD_Pedido bD_Pedido;
        /// <summary>
        /// These two auto-properties are the only members that store data directly; they start
        /// null, and nothing in this class fills them.
        /// </summary>
        public int? VINCULADOSEMPRODUCAO { get; set; }
        public int? VINCULADOSPRODUZIDOS { get; set; }
        public BD_Cliente BD_Cliente
        {
            get
            {
                // A fresh BD_Cliente is returned but not stored, so BD_Cliente.NOMEFANTASIA = "x"
                // on an unset object is lost; the other nine getters and the BD_Pedido getter
                // follow the same rule.
                if (bD_Cliente == null) { return new BD_Cliente(); }
                return bD_Cliente;
            }
            set
            {
                bD_Cliente = value;
            }
        }
        public string NOMEFANTCLIENTE { get { return BD_Cliente.NOMEFANTASIA; } }
        /// <summary>
        /// GetValueOrDefault turns a null ISREPOSICAOESTOQUE into false, so an unknown flag reads
        /// the same as an explicit false.
        /// </summary>
        public bool ISCLIENTEREPOSICAO { get { return BD_Cliente.ISREPOSICAOESTOQUE.GetValueOrDefault(); } }
        public BD_CondPagamento BD_CondPagamento
        {
            get
            {
                if (bD_CondPagamento == null) { return new BD_CondPagamento(); }
                return bD_CondPagamento;
            }
            set
            {
                bD_CondPagamento = value;
            }
        }
        public string DESCCONDPAG { get { return BD_CondPagamento.DESCRICAO; } }
        public BD_Empresa BD_Empresa
        {
            get
            {
                if (bD_Empresa == null) { return new BD_Empresa(); }
                return bD_Empresa;
            }
            set
            {
                bD_Empresa = value;
            }
        }
        public string NOMEEMPRESA { get { return BD_Empresa.NOME; } }
        /// <summary>
        /// Unlike the other sources, this one is an RL_Endereco; NOMEBAIRRO, NOMECIDADE and UF read
        /// its properties of the same names.
        /// </summary>
        public RL_Endereco RL_Endereco
        {
            get
            {
                if (rL_Endereco == null) { return new RL_Endereco(); }
                return rL_Endereco;
            }
            set
            {
                rL_Endereco = value;
            }
        }
        public string NOMEBAIRRO { get { return RL_Endereco.NOMEBAIRRO; } }
        public string NOMECIDADE { get { return RL_Endereco.NOMECIDADE; } }
        public string UF { get { return RL_Endereco.UF; } }
        public BD_PedStatusProd BD_PedStatusProd
        {
            get
            {
                if (bD_PedStatusProd == null) { return new BD_PedStatusProd(); }
                return bD_PedStatusProd;
            }
            set
            {
                bD_PedStatusProd = value;
            }
        }
        public string DESCSTATUSPROD { get { return BD_PedStatusProd.DESCRICAO; } }
        public BD_StatusMov BD_StatusMov
        {
            get
            {
                if (bD_StatusMov == null) { return new BD_StatusMov(); }
                return bD_StatusMov;
            }
            set
            {
                bD_StatusMov = value;
            }
        }
        public string DESCSTATUSMOV { get { return BD_StatusMov.DESCRICAO; } }
        public BD_TipoMovimento BD_TipoMovimento
        {
            get
            {
                if (bD_TipoMovimento == null) { return new BD_TipoMovimento(); }
                return bD_TipoMovimento;
            }
            set
            {
                bD_TipoMovimento = value;
            }
        }
        /// <summary>
        /// ISITINERANTE, CODTIPOMOV and NOMETIPOMOVIMENTO come from the assigned BD_TipoMovimento;
        /// nothing here checks that it matches IDTIPOMOV below.
        /// </summary>
        public bool ISITINERANTE { get { return BD_TipoMovimento.ISITINERANTE; } }
        public string CODTIPOMOV { get { return BD_TipoMovimento.CODTIPOMOV; } }
        public string NOMETIPOMOVIMENTO { get { return BD_TipoMovimento.NOME; } }
        public BD_TipoPrazoEntrega BD_TipoPrazoEntrega
        {
            get
            {
                if (bD_TipoPrazoEntrega == null) { return new BD_TipoPrazoEntrega(); }
                return bD_TipoPrazoEntrega;
            }
            set
            {
                bD_TipoPrazoEntrega = value;
            }
        }
        public string DESCTIPOPRAZO { get { return BD_TipoPrazoEntrega.DESCRICAO; } }
        public BD_Transportadora BD_Transportadora
        {
            get
            {
                if (bD_Transportadora == null) { return new BD_Transportadora(); }
                return bD_Transportadora;
            }
            set
            {
                bD_Transportadora = value;
            }
        }
        /// <summary>
        /// NOMETRANSP takes BD_Transportadora.NOMEFANTASIA, not a NOME field, unlike NOMEEMPRESA
        /// and NOMEVENDEDOR.
        /// </summary>
        public string NOMETRANSP { get { return BD_Transportadora.NOMEFANTASIA; } }
        public BD_Vendedor BD_Vendedor
        {
            get
            {
                if (bD_Vendedor == null) { return new BD_Vendedor(); }
                return bD_Vendedor;
            }
            set
            {
                bD_Vendedor = value;
            }
        }
        public string NOMEVENDEDOR { get { return BD_Vendedor.NOME; } }
        public BD_Pedido BD_Pedido
        {
            get
            {
                if (bD_Pedido == null) { return new BD_Pedido(); }
                return bD_Pedido;
            }
            set
            {
                bD_Pedido = value;
            }
        }
        /// <summary>
        /// IDEMP, IDPED and IDTIPOMOV are non-nullable, so they still return a value when no
        /// BD_Pedido is assigned; the keys after them are nullable.
        /// </summary>
        public int IDEMP { get { return BD_Pedido.IDEMP; } }
        public int IDPED { get { return BD_Pedido.IDPED; } }
        public int IDTIPOMOV { get { return BD_Pedido.IDTIPOMOV; } }
        public int? IDCLIENTE { get { return BD_Pedido.IDCLIENTE; } }
        public int? IDVEN { get { return BD_Pedido.IDVEN; } }
        public int? IDTRA { get { return BD_Pedido.IDTRA; } }
        public int? IDTIPOPRAZO { get { return BD_Pedido.IDTIPOPRAZO; } }
        public int? IDCONDPAG { get { return BD_Pedido.IDCONDPAG; } }
        public int? VOLUME { get { return BD_Pedido.VOLUME; } }
        public string CODUSUARIO { get { return BD_Pedido.CODUSUARIO; } }
        public string CODSTATUSMOV { get { return BD_Pedido.CODSTATUSMOV; } }
        public string NUMEROPED { get { return BD_Pedido.NUMEROPED; } }
        public DateTime? DATACRIACAO { get { return BD_Pedido.DATACRIACAO; } }
        public DateTime? DATAEMISSAO { get { return BD_Pedido.DATAEMISSAO; } }
        public DateTime? DATASAIDA { get { return BD_Pedido.DATASAIDA; } }
        public decimal? VALORBRUTO { get { return BD_Pedido.VALORBRUTO; } }
        public decimal? VALORLIQUIDO { get { return BD_Pedido.VALORLIQUIDO; } }
        public decimal? VALORFINANCEIRO { get { return BD_Pedido.VALORFINANCEIRO; } }
        public decimal? VALORAFATURAR { get { return BD_Pedido.VALORAFATURAR; } }
        public decimal? PESOLIQUIDO { get { return BD_Pedido.PESOLIQUIDO; } }
        public string INFOPRODUCAO { get { return BD_Pedido.INFOPRODUCAO; } }
        public string INFOFATURAMENTO { get { return BD_Pedido.INFOFATURAMENTO; } }
        public string INFOENTREGA { get { return BD_Pedido.INFOENTREGA; } }
        public string DISPOSITIVOLEGAL { get { return BD_Pedido.DISPOSITIVOLEGAL; } }
        public bool ISBALCAO { get { return BD_Pedido.ISBALCAO; } }
        public bool ISLIBERADOFATURAR { get { return BD_Pedido.ISLIBERADOFATURAR; } }
        public bool ISFRETEFOB { get { return BD_Pedido.ISFRETEFOB; } }
        public string DESCLIBERADOFATURAR
        {
            get
            {
                // Compares the bool flag with false: false gives "A Liberar" and true gives
                // "Liberado"; with no order assigned, the label follows whatever the fresh
                // BD_Pedido holds.
                if (false == BD_Pedido.ISLIBERADOFATURAR) { return "A Liberar"; } else { return "Liberado"; }
            }
        }
        /// <summary>
        /// Names the ten wrapped sources other than BD_Pedido, plus FATURARJUNTO, which matches no
        /// property in this class.
        /// </summary>
        public enum TABELAS
        {
            BD_Cliente,
            BD_CondPagamento,
            BD_Empresa,
            RL_Endereco,
            BD_PedStatusProd,
            BD_StatusMov,
            BD_TipoMovimento,
            BD_TipoPrazoEntrega,
            BD_Transportadora,
            BD_Vendedor,
            FATURARJUNTO
        }
    }
}
