/*
 * Plain data holder tying IDSUFRAMA, IDEMP, CODCOLIGADA and IDMOV to a nullable STATUSSUFRAMA,
 * CODPIN and TEXTOSUFRAMA. It also has four Incentivo flags, each stored as short? rather than
 * bool.
 */
namespace CamadaDados
{
    public class TMOVSUFRAMA
    {
        public int IDEMP { get; set; }
        public int CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public short? STATUSSUFRAMA { get; set; }
        public int? CODPIN { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        public short? IncentivoICMS { get; set; }
        public short? IncentivoIPI { get; set; }
        public short? IncentivoPIS { get; set; }
        public short? IncentivoCOFINS { get; set; }
        public int IDSUFRAMA { get; set; }        
    }
}
