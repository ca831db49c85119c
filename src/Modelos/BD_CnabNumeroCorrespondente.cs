/*
 * Carries NUMEROINICIO and NUMEROFIM longs plus a nullable NUMEROATUAL, alongside three integer
 * ids, with no logic of its own.
 */
namespace CamadaDados.Modelos
{
    public class BD_CnabNumeroCorrespondente
    {
        public int IDNUMEROCORRESPONDENTE { get; set; }
        public int IDEMP { get; set; }
        public int IDBANCO { get; set; }
        public long NUMEROINICIO { get; set; }
        public long NUMEROFIM { get; set; }
        public long? NUMEROATUAL { get; set; }
    }
}
