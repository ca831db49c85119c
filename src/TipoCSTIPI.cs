/*
 * Maps an IPI tax situation code with its description and group, all stored as text.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TipoCSTIPI
    {
        public string CodIPI { get; set; }
        public string DescIPI { get; set; }
        public string GRUPOIPI { get; set; }
    }
}
