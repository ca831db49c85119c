/*
 * Maps one special price: a product (IDPRD) and a customer code (CODCFO) with a price that may be
 * null.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TABELAPRECOESPECIAL
    {
        public int IDPRECOESPECIAL { get; set; }
        public int IDPRD { get; set; }
        public string CODCFO { get; set; }
        public Nullable<decimal> PRECO { get; set; }
    }
}
