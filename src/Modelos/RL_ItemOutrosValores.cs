/*
 * Flattens four related objects into one read model: each object sits behind a getter that falls
 * back to a new default instance when unset, and read-only properties forward single fields from
 * it. Because of the fallback, reading a forwarded property on a fresh instance needs no null
 * check, e.g. IDLOCALVALORES reads 0 and DESCLOCAL reads null. The fallback instance is not
 * stored, so edits made through an unset getter are discarded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_ItemOutrosValores
    {
        private BD_ItemOutrosValoresUtilizacao bD_ItemOutrosValoresUtilizacao;
        public BD_ItemOutrosValoresUtilizacao BD_ItemOutrosValoresUtilizacao
        {
            get { return bD_ItemOutrosValoresUtilizacao != null ? bD_ItemOutrosValoresUtilizacao : new BD_ItemOutrosValoresUtilizacao(); }
            set { bD_ItemOutrosValoresUtilizacao = value; }
        }
        /// <summary>
        /// Read from the separate utilization object, not from BD_ItemOutrosValoresTipo.UTILIZACAO
        /// below; the two are never compared.
        /// </summary>
        public int IDUTILIZACAOVALORES { get { return this.BD_ItemOutrosValoresUtilizacao.IDUTILIZACAOVALORES; } }
        public string DESCUTILIZACAO { get { return this.BD_ItemOutrosValoresUtilizacao.DESCRICAO; } }

        private BD_ItemOutrosValoresLocal bD_ItemOutrosValoresLocal;
        public BD_ItemOutrosValoresLocal BD_ItemOutrosValoresLocal
        {
            get { return bD_ItemOutrosValoresLocal != null ? bD_ItemOutrosValoresLocal : new BD_ItemOutrosValoresLocal(); }
            set { bD_ItemOutrosValoresLocal = value; }
        }
        public int IDLOCALVALORES { get { return this.BD_ItemOutrosValoresLocal.IDLOCALVALORES; } }
        public string DESCLOCAL { get { return this.BD_ItemOutrosValoresLocal.DESCRICAO; } }

        private BD_ItemOutrosValoresTipo bD_ItemOutrosValoresTipo;
        public BD_ItemOutrosValoresTipo BD_ItemOutrosValoresTipo
        {
            get { return bD_ItemOutrosValoresTipo != null ? bD_ItemOutrosValoresTipo : new BD_ItemOutrosValoresTipo(); }
            set { bD_ItemOutrosValoresTipo = value; }
        }
        /// <summary>
        /// UTILIZACAO and LOCAL come from the type object, independently of IDUTILIZACAOVALORES and
        /// IDLOCALVALORES above, so a caller that needs them to agree must assign matching objects
        /// itself.
        /// </summary>
        public string DESCTIPO { get { return this.BD_ItemOutrosValoresTipo.DESCRICAO; } }
        public Nullable<int>  UTILIZACAO { get { return this.BD_ItemOutrosValoresTipo.UTILIZACAO; } }
        public Nullable<int> LOCAL { get { return this.BD_ItemOutrosValoresTipo.LOCAL; } }

        private BD_ItemOutrosValores bD_ItemOutrosValores;

        public BD_ItemOutrosValores BD_ItemOutrosValores
        {
            get { return bD_ItemOutrosValores != null ? bD_ItemOutrosValores : new BD_ItemOutrosValores(); }
            set { bD_ItemOutrosValores = value; }
        }

        /// <summary>
        /// These forward fields of the item object; IDORC, IDPED, IDNOTA and VALOROUTROS are
        /// nullable while the other four are plain int, and with no item assigned they read
        /// whatever a newly constructed BD_ItemOutrosValores holds.
        /// </summary>
        public int IDEMP { get { return this.BD_ItemOutrosValores.IDEMP; } }
        public int IDOUTROSVALORES { get { return this.BD_ItemOutrosValores.IDOUTROSVALORES; } }
        public Nullable<int> IDORC { get { return this.BD_ItemOutrosValores.IDORC; } }
        public Nullable<int> IDPED { get { return this.BD_ItemOutrosValores.IDPED; } }
        public Nullable<int> IDNOTA { get { return this.BD_ItemOutrosValores.IDNOTA; } }
        public int IDSEQITEM { get { return this.BD_ItemOutrosValores.IDSEQITEM; } }
        public int IDTIPOOUTROSVALORES { get { return this.BD_ItemOutrosValores.IDTIPOOUTROSVALORES; } }
        public Nullable<decimal> VALOROUTROS { get { return this.BD_ItemOutrosValores.VALOROUTROS; } }
    }
}
