/*
 * Stores one row of nullable codes and amounts tied to a nullable IDMOV; vTroco and TEMFATURA are
 * not nullable, so they read 0 when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorPagamento
    {

        public int? IDMOV { get; set; }

        public string tPag { get; set; }

        public decimal? vPag { get; set; }

        public int? tpIntegra { get; set; }

        public int? CNPJ { get; set; }

        public int? tBand { get; set; }

        public int? cAut { get; set; }

        public decimal vTroco { get; set; }

        public int TEMFATURA { get; set; }

    }
}
