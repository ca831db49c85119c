/*
 * Represents an operator with a name, an optional active flag and an optional type key, and
 * exposes the production lines, production orders, order entries and performance records that
 * refer to it. Each related type appears twice, as a plain and a 1-suffixed collection;
 * ORDEMPRODLANC and ORDEMPRODUCAO each hold two operator keys, IDOPERADOR and IDOPERADORCOORD.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class OPERADOR
    {
        /// <summary>
        /// All eight collections are created empty, so a new operator never starts with a null
        /// collection.
        /// </summary>
        public OPERADOR()
        {
            this.LINHAPRODUTIVA = new HashSet<LINHAPRODUTIVA>();
            this.LINHAPRODUTIVA1 = new HashSet<LINHAPRODUTIVA>();
            this.ORDEMPRODLANC = new HashSet<ORDEMPRODLANC>();
            this.ORDEMPRODLANC1 = new HashSet<ORDEMPRODLANC>();
            this.ORDEMPRODUCAO = new HashSet<ORDEMPRODUCAO>();
            this.ORDEMPRODUCAO1 = new HashSet<ORDEMPRODUCAO>();
            this.DESEMPENHOPRODUCAO = new HashSet<DESEMPENHOPRODUCAO>();
            this.DESEMPENHOPRODUCAO1 = new HashSet<DESEMPENHOPRODUCAO>();
        }
    
        public int IDOPERADOR { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// ATIVO is nullable, so null is a third state besides true and false, and code that tests
        /// it must decide how to treat null.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<int> IDTIPO { get; set; }
    
        public virtual ICollection<LINHAPRODUTIVA> LINHAPRODUTIVA { get; set; }
        public virtual ICollection<LINHAPRODUTIVA> LINHAPRODUTIVA1 { get; set; }
        /// <summary>
        /// OPERADORTIPO is the single reference that sits beside the IDTIPO key.
        /// </summary>
        public virtual OPERADORTIPO OPERADORTIPO { get; set; }
        public virtual ICollection<ORDEMPRODLANC> ORDEMPRODLANC { get; set; }
        public virtual ICollection<ORDEMPRODLANC> ORDEMPRODLANC1 { get; set; }
        public virtual ICollection<ORDEMPRODUCAO> ORDEMPRODUCAO { get; set; }
        public virtual ICollection<ORDEMPRODUCAO> ORDEMPRODUCAO1 { get; set; }
        public virtual ICollection<DESEMPENHOPRODUCAO> DESEMPENHOPRODUCAO { get; set; }
        public virtual ICollection<DESEMPENHOPRODUCAO> DESEMPENHOPRODUCAO1 { get; set; }
    }
}
