/*
 * Plain data holder; every integer is non-nullable and reads 0 when unset, and MOVIMENTO is free
 * text.
 */
namespace CamadaDados.Modelos
{
    public class BD_ReservaBobina
    {
        public int IDEMP { get; set; }

        public int IDPROD { get; set; }

        public int IDEDICAO { get; set; }

        public int IDBOB { get; set; }

        public int IDMOV { get; set; }

        public int IDITEM { get; set; }

        public string MOVIMENTO { get; set; }
    }
}
