/*
 * Holds one ZNTEstoque row: movement and item ids, IDPRD, CLICHE, ENTRADAS, SAIDAS, SALDO and
 * PEDIDO, a run of nullable decimal columns from Forca to Guard14x14, CANCELADAS and DEVOLUCOES.
 * It also carries EDICAO and PRODUTO references. Every field is stored as given, and the type
 * computes nothing.
 */
using System;

namespace CamadaDados
{
    public partial class ZNTEstoque
    {
        public Nullable<int> IDMOV { get; set; }
        public Nullable<int> NSEQITMMOV { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public string CLICHE { get; set; }
        public Nullable<decimal> ENTRADAS { get; set; }
        public Nullable<decimal> SAIDAS { get; set; }
        /// <summary>
        /// SALDO is not derived from ENTRADAS and SAIDAS here. The lifted expression `ENTRADAS -
        /// SAIDAS` with ENTRADAS 10 and SAIDAS null yields null.
        /// </summary>
        public Nullable<decimal> SALDO { get; set; }
        public Nullable<decimal> PEDIDO { get; set; }
        public Nullable<System.DateTime> DATAAPURACAO { get; set; }
        /// <summary>
        /// CONFIRMADO is a nullable short, not a bool, so tests compare against a number, and
        /// `CONFIRMADO == 1` is false for null.
        /// </summary>
        public Nullable<short> CONFIRMADO { get; set; }
        public string EFEITO { get; set; }
        /// <summary>
        /// ESTOQUE and IDLANESTOQUE are the only non-nullable ints, so they start at 0 on a new
        /// instance rather than null.
        /// </summary>
        public int ESTOQUE { get; set; }
        /// <summary>
        /// Each of these columns is a nullable decimal. Adding them with + yields null once any one
        /// is null, so use GetValueOrDefault when missing should count as 0.
        /// </summary>
        public Nullable<decimal> Forca { get; set; }
        public Nullable<decimal> Conquista { get; set; }
        public Nullable<decimal> Sucesso { get; set; }
        public Nullable<decimal> Vitoria { get; set; }
        public Nullable<decimal> Felicidade { get; set; }
        public Nullable<decimal> Alegria { get; set; }
        public Nullable<decimal> GARRA { get; set; }
        public Nullable<decimal> ALIANCA { get; set; }
        public Nullable<decimal> Harmonia { get; set; }
        public Nullable<decimal> REALIZACAO { get; set; }
        public Nullable<decimal> SINERGIA { get; set; }
        public Nullable<decimal> Poder { get; set; }
        public Nullable<decimal> Superacao { get; set; }
        public Nullable<decimal> Linda { get; set; }
        public Nullable<decimal> Gloria { get; set; }
        public Nullable<decimal> Guard14x14 { get; set; }
        public Nullable<decimal> CANCELADAS { get; set; }
        public Nullable<decimal> DEVOLUCOES { get; set; }
        public int IDLANESTOQUE { get; set; }
        /// <summary>
        /// IDEDICAO and IDPRD sit beside the EDICAO and PRODUTO references, and nothing here keeps
        /// them in step.
        /// </summary>
        public Nullable<int> IDEDICAO { get; set; }
    
        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
