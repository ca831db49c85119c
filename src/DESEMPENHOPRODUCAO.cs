/*
 * Holds one DESEMPENHOPRODUCAO record for a LINHAPRODUTIVA and operators on a DATA. It holds
 * times, meta figures, losses and weights, and owns a collection of DESEMPENHOPRODUCAOOBS text
 * entries. Every value except IDDESEMPENHO is nullable.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DESEMPENHOPRODUCAO
    {
        public DESEMPENHOPRODUCAO()
        {
            this.DESEMPENHOPRODUCAOOBS = new HashSet<DESEMPENHOPRODUCAOOBS>();
        }
    
        public int IDDESEMPENHO { get; set; }
        public Nullable<int> IDLINHAPRODUTIVA { get; set; }
        public Nullable<int> IDOPERADOR { get; set; }
        /// <summary>
        /// CUMPRIUMETA is a nullable short, not a bool, so it can hold any value from -32768 to
        /// 32767 or none.
        /// </summary>
        public Nullable<short> CUMPRIUMETA { get; set; }
        public Nullable<System.DateTime> HORAMAQLIGADA { get; set; }
        public Nullable<System.DateTime> HORAPRODUTIVA { get; set; }
        public Nullable<System.DateTime> HORADISPONIVEL { get; set; }
        /// <summary>
        /// The meta and loss figures are doubles, while PESOPERDA and PESOREALIZADO below are
        /// decimals. Mixing them in arithmetic needs an explicit cast, because C# has no implicit
        /// conversion between double and decimal.
        /// </summary>
        public Nullable<double> PERDA { get; set; }
        public Nullable<double> METAMINIMA { get; set; }
        public Nullable<double> METADESAFIO { get; set; }
        public Nullable<double> METAREALIZADO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<int> IDOPERADORCOORD { get; set; }
        public Nullable<decimal> PESOPERDA { get; set; }
        public Nullable<decimal> PESOREALIZADO { get; set; }
    
        /// <summary>
        /// OPERADOR and OPERADOR1 are two references of the same OPERADOR type, matching the two
        /// operator ids IDOPERADOR and IDOPERADORCOORD.
        /// </summary>
        public virtual LINHAPRODUTIVA LINHAPRODUTIVA { get; set; }
        public virtual OPERADOR OPERADOR { get; set; }
        public virtual OPERADOR OPERADOR1 { get; set; }
        public virtual ICollection<DESEMPENHOPRODUCAOOBS> DESEMPENHOPRODUCAOOBS { get; set; }
    }
}
