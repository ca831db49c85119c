/*
 * Holds a CARRO record with one EMPRESA reference and five collections of CLIENTE, PEDIDO,
 * ORCAMENTO, NOTA and TMOVTEMPOS objects. The constructor fills each collection with an empty
 * HashSet, and the properties carry no logic.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CARRO
    {
        public CARRO()
        {
            // Every collection starts empty, so a new CARRO can be counted or added to without
            // null checks. A setter can still replace a set with null.
            this.CLIENTE = new HashSet<CLIENTE>();
            this.PEDIDO = new HashSet<PEDIDO>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.NOTA = new HashSet<NOTA>();
            this.TMOVTEMPOS = new HashSet<TMOVTEMPOS>();
        }
    
        public int IDCARRO { get; set; }
        public string DESCRICAO { get; set; }
        public string PLACA { get; set; }
        public string RENAVAM { get; set; }
        /// <summary>
        /// TARA, CAPKG and CAPMETROCUBICO are strings, so any arithmetic on them needs parsing that
        /// handles null or non-numeric text.
        /// </summary>
        public string TARA { get; set; }
        public string CAPKG { get; set; }
        public string CAPMETROCUBICO { get; set; }
        public Nullable<int> TIPOROD { get; set; }
        public Nullable<int> TIPOCAR { get; set; }
        public string UF { get; set; }
        public Nullable<bool> RESPLOGISTICA { get; set; }
        public string IDPROP { get; set; }
        public Nullable<int> IDEMP { get; set; }
        public string RNTRC { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<TMOVTEMPOS> TMOVTEMPOS { get; set; }
    }
}
