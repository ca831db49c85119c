/*
 * Plain data holder for a status row: an integer key, a DESCRICAO text and three boolean flags.
 */
namespace CamadaDados.Modelos
{
    public class BD_EdicaoSylerelStatus
    {
        public int IDSTATUSCYREL { get; set; }
        public bool ATIVOEDICAO { get; set; }
        public string DESCRICAO { get; set; }
        public bool MOSTRAMOV { get; set; }
        public bool EMISSAOMOV { get; set; }
    }
}
