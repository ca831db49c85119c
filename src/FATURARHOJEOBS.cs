/*
 * Plain row with a required DATAPROD date and two text columns, and no navigations.
 */
using System;

namespace CamadaDados
{
    public partial class FATURARHOJEOBS
    {
        public System.DateTime DATAPROD { get; set; }
        public string OBSERVACAO { get; set; }
        public string USUARIO { get; set; }
    }
}
