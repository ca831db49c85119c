/*
 * Every member is nullable, so a new instance holds no values. It carries an id,
 * AliqInternaICMSDestino, and an Aliq/Valor pair for each of Origem and Destino.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class SC_DifalICMS
    {
        public int? IdDifalICMS { get; set; }
        public decimal? AliqInternaICMSDestino { get; set; }
        public decimal? AliqPartICMSOrigem { get; set; }
        public decimal? ValorPartICMSOrigem { get; set; }
        public decimal? AliqPartICMSDestino { get; set; }
        public decimal? ValorPartICMSDestino { get; set; }
    }
}
