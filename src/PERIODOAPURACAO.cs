/*
 * Plain record of a period with nullable start and end dates and a user; nothing here requires
 * DATAINICIO to come before DATAFIM.
 */
namespace CamadaDados
{
    using System;
    
    public partial class PERIODOAPURACAO
    {
        public Nullable<int> IDEMP { get; set; }
        public int IDPERIODO { get; set; }
        public Nullable<System.DateTime> DATAINICIO { get; set; }
        public Nullable<System.DateTime> DATAFIM { get; set; }
        public string USUARIO { get; set; }
    }
}
