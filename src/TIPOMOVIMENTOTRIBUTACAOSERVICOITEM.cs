/*
 * Maps one item of a service tax setup, tied to its parent by IDTRIBSERVICO, with its own code and
 * description.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOMOVIMENTOTRIBUTACAOSERVICOITEM
    {
        public int IDTRIBSERVICOITEM { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public string CODTRIBSERVICOITEM { get; set; }
        public string DESCRICAO { get; set; }
    }
}
