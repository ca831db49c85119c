/*
 * Plain data record for a production time type, with a display label derived from its active flag.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_TempoProducaoTipo
    {
        public Int32 IDTEMPOPRODTIPO { get; set; }
        public String DESCRICAO { get; set; }
        public String TEMPOPREVISTO { get; set; }
        public Boolean? ATIVO { get; set; }
        public String DESCATIVO
        {
            get
            {
                // Only an explicit true shows as Ativo; both false and a null flag show as
                // Inativo.
                if (ATIVO == true)
                {
                    return "Ativo";
                }
                return "Inativo";
            }
        }

    }
}
