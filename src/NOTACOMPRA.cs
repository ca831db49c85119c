/*
 * Holds one NOTACOMPRA header: CNPJCPF and NOMEFORNECEDOR strings, dates, totals, homologation
 * fields, and references and collections of dependent records. Its events, items and payments are
 * NOTACOMPRAEVENTO, NOTACOMPRAITEM and NOTACOMPRAPAGAMENTO. Each of those carries IDNOTACOMPRA and
 * a NOTACOMPRA back-reference.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class NOTACOMPRA
    {
        /// <summary>
        /// Starts all six collections empty, so dependent records can be added right after
        /// construction.
        /// </summary>
        public NOTACOMPRA()
        {
            this.NOTACOMPRAEVENTO = new HashSet<NOTACOMPRAEVENTO>();
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
            this.NOTACOMPRAPAGAMENTO = new HashSet<NOTACOMPRAPAGAMENTO>();
            this.CTRCNOTARELAC = new HashSet<CTRCNOTARELAC>();
            this.LISTANOTARELAC = new HashSet<NOTA>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
        }
    
        public int IDEMP { get; set; }
        public int IDNOTACOMPRA { get; set; }
        /// <summary>
        /// IDCLIENTE is nullable while CNPJCPF and NOMEFORNECEDOR are plain strings, so a
        /// NOTACOMPRA can carry those strings without any CLIENTE link.
        /// </summary>
        public Nullable<int> IDCLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public string NOMEFORNECEDOR { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// Unlike on NOTA, DATACRIACAO, VALORBRUTO and VALORLIQUIDO are non-nullable here, so an
        /// unset one reads as DateTime.MinValue or zero, never null.
        /// </summary>
        public System.DateTime DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATAENTREGASEFAZ { get; set; }
        public Nullable<System.DateTime> DATAENTREGAREAL { get; set; }
        public decimal VALORBRUTO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string INFOADICIONALFISCO { get; set; }
        public string INFOCOMPLEMENTAR { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDMODFRETE { get; set; }
        public string CODIGOPBH { get; set; }
        public string NATUREZAOPERACAO { get; set; }
        public string CHAVEACESSO { get; set; }
        public string NSUIMPORTACAO { get; set; }
        /// <summary>
        /// ISHOMOLOGADO is a plain bool, so a new NOTACOMPRA starts with false rather than null.
        /// </summary>
        public bool ISHOMOLOGADO { get; set; }
        public string CODUSUARIOHOMOL { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual NOTACOMPRAMODFRETE NOTACOMPRAMODFRETE { get; set; }
        /// <summary>
        /// USUARIOCRIACAO and USUARIOHOMOL are both of type USUARIO, so one NOTACOMPRA can
        /// reference two different USUARIO records.
        /// </summary>
        public virtual USUARIO USUARIOCRIACAO { get; set; }
        public virtual ICollection<NOTACOMPRAEVENTO> NOTACOMPRAEVENTO { get; set; }
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual ICollection<NOTACOMPRAPAGAMENTO> NOTACOMPRAPAGAMENTO { get; set; }
        public virtual STATUSMOV STATUSMOV { get; set; }
        public virtual USUARIO USUARIOHOMOL { get; set; }
        public virtual ICollection<CTRCNOTARELAC> CTRCNOTARELAC { get; set; }
        public virtual ICollection<NOTA> LISTANOTARELAC { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
    }
}
