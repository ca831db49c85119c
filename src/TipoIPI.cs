/*
 * Maps an IPI type for each CODCOLIGADA. The nature query zeroes the IPI rate when Calcula is 0
 * and treats a null Calcula as calculating.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TipoIPI
    {
        public int CODCOLIGADA { get; set; }
        public string CODTIPOIPI { get; set; }
        public string DESCTIPOIPI { get; set; }
        public Nullable<short> Calcula { get; set; }
        public Nullable<decimal> Percentual { get; set; }
    }
}
