namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Visão das reservas de bobina (RESERVADEBOBINA), com o produto em IDPRD; o conjunto do
    /// contexto se chama ReservaDeBobinas1.
    /// </summary>
    public partial class ReservaDeBobinas
    {
        public int IDPRD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
        public int IDMOV { get; set; }
    }
}
