/*
 * Plain record with no logic. IDORC, IDPED and IDNOTA are separate nullable ints, and nothing here
 * enforces which of them is set.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_ItemOutrosValores
    {
        public int IDEMP { get; set; }
        public int IDOUTROSVALORES { get; set; }
        public Nullable<int> IDORC { get; set; }
        public Nullable<int> IDPED { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDTIPOOUTROSVALORES { get; set; }
        /// <summary>
        /// VALOROUTROS may be null, so use GetValueOrDefault when adding it up.
        /// </summary>
        public Nullable<decimal> VALOROUTROS { get; set; }
    }
}
