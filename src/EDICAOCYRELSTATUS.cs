/*
 * Per-status settings row keyed by IDSTATUSCYREL, with a description, a CYRELSTATUS reference and
 * the non-nullable flags ATIVOEDICAO, MOSTRAMOV and EMISSAOMOV.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class EDICAOCYRELSTATUS
    {
        public int IDSTATUSCYREL { get; set; }
        public bool ATIVOEDICAO { get; set; }
        public string DESCRICAO { get; set; }
        public bool MOSTRAMOV { get; set; }
        public bool EMISSAOMOV { get; set; }
    
        public virtual CYRELSTATUS CYRELSTATUS { get; set; }
    }
}
