/*
 * Plain record keyed by IDTIPOOUTROSVALORES. UTILIZACAO, LOCAL and DADOSADD are nullable ints
 * whose codes are not interpreted here.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_ItemOutrosValoresTipo
    {
        public int IDTIPOOUTROSVALORES { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<int> UTILIZACAO { get; set; }
        public Nullable<int> LOCAL { get; set; }
        public Nullable<int> DADOSADD { get; set; }
        public string DESCRICAONOTA { get; set; }
    }
}
