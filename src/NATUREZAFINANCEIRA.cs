/*
 * Holds one NATUREZAFINANCEIRA record. It has code and description strings, nullable short and int
 * columns, single references to a NATUREZAFINANCEIRAMOVIMENTO and a GRUPOCAIXA, and five
 * collections of dependent records such as EXTRATO, NOTACOMPRAITEM and DUPLICATA.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class NATUREZAFINANCEIRA
    {
        /// <summary>
        /// Creates all five collections empty, so code can add to any of them right after
        /// construction without a null check.
        /// </summary>
        public NATUREZAFINANCEIRA()
        {
            this.EXTRATO = new HashSet<EXTRATO>();
            this.TIPOMOVIMENTO = new HashSet<TIPOMOVIMENTO>();
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
            this.NOTACOMPRARELACPRODUTO = new HashSet<NOTACOMPRARELACPRODUTO>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
        }
    
        public int IDNATFIN { get; set; }
        public string CODIGO { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAOAUX { get; set; }
        /// <summary>
        /// ATIVO and MOVIMENTO are nullable shorts, so an unset value reads as null rather than
        /// zero; any test on them must handle the null case.
        /// </summary>
        public Nullable<short> ATIVO { get; set; }
        public Nullable<short> MOVIMENTO { get; set; }
        public Nullable<int> CODGRUPO { get; set; }
    
        public virtual NATUREZAFINANCEIRAMOVIMENTO NATUREZAFINANCEIRAMOVIMENTO { get; set; }
        public virtual ICollection<EXTRATO> EXTRATO { get; set; }
        public virtual GRUPOCAIXA GRUPOCAIXA { get; set; }
        public virtual ICollection<TIPOMOVIMENTO> TIPOMOVIMENTO { get; set; }
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual ICollection<NOTACOMPRARELACPRODUTO> NOTACOMPRARELACPRODUTO { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
    }
}
