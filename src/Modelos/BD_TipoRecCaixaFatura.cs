/*
 * Pairs an IDTIPOREC with two required flags and an IDCAIXA that may be null.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_TipoRecCaixaFatura
    {
        public bool ISAPRAZO { get; set; }
        public bool USATRIBUTO { get; set; }
        public int IDTIPOREC { get; set; }




        public int? IDCAIXA { get; set; }
    }
}
