/*
 * Carries one APPPEDIDO record as plain settable properties with no logic; being partial, other
 * declarations of the class may add members.
 */
namespace CamadaDados
{
    using System;
    
    public partial class APPPEDIDO
    {
        public int IDEMP { get; set; }
        public int IDPEDIDO { get; set; }
        public int IDCLIENTE { get; set; }
        public int IDVENDEDOR { get; set; }
        public int IDCONDPG { get; set; }
        public int IDTIPOPEDIDO { get; set; }
        public decimal VALORTOTAL { get; set; }
        public string TIPOENTREGA { get; set; }
        /// <summary>
        /// Not nullable, so an object whose DATAENTREGA is never assigned holds DateTime.MinValue
        /// rather than null. DATACRIACAO below can be null instead.
        /// </summary>
        public System.DateTime DATAENTREGA { get; set; }
        public string INFOENTREGA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public Nullable<int> IDPEDOFICIAL { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<int> PRONTO { get; set; }
    }
}
