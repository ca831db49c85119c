/*
 * Combines a BD_Cliente and a BD_Ctrc into one flat, read-only view, and every exposed property
 * delegates to one of the two. Callers fill it by setting BD_Cliente and BD_Ctrc, and the
 * delegating getters then read through those properties. When either object was never set, its
 * getter hands back a new instance, so reads return that instance's values instead of throwing
 * NullReferenceException. That fallback is never stored, so each read builds a fresh object.
 */
using System;

namespace CamadaDados.Modelos
{
    public class RL_Ctrc
    {
        /// <summary>
        /// Stays null until the setter runs. The getter below treats that as not loaded.
        /// </summary>
        private BD_Cliente bD_Cliente;
        public BD_Cliente BD_Cliente
        {
            get
            {
                // The substitute instance is returned but not cached. Writing a property through
                // x.BD_Cliente before assigning one changes an object that nothing keeps.
                if (bD_Cliente == null)
                {
                    return new BD_Cliente();
                }

                return bD_Cliente;
            }
            set
            {
                bD_Cliente = value;
            }
        }
        /// <summary>
        /// This is the only value taken from the client. With no client set, it is whatever a new
        /// BD_Cliente holds for NOMEFANTASIA.
        /// </summary>
        public string NOMEFANTASIA
        {
            get
            {
                return this.BD_Cliente.NOMEFANTASIA;
            }
        }

        private BD_Ctrc bD_Ctrc;
        public BD_Ctrc BD_Ctrc
        {
            get
            {
                // Same non-caching fallback as BD_Cliente. Every delegating getter below calls
                // this property, so with no ctrc set each of them constructs its own new BD_Ctrc.
                if (bD_Ctrc == null)
                {
                    return new BD_Ctrc();
                }

                return bD_Ctrc;
            }
            set
            {
                bD_Ctrc = value;
            }
        }
        /// <summary>
        /// IDEMP, IDDUP and IDPRD stay nullable as read from BD_Ctrc, while IDCTRC and IDCLIENTETRA
        /// are exposed as plain ints.
        /// </summary>
        public int? IDEMP
        {
            get
            {
                return this.BD_Ctrc.IDEMP;
            }
        }
        public int IDCTRC
        {
            get
            {
                return this.BD_Ctrc.IDCTRC;
            }
        }
        public int? IDDUP
        {
            get
            {
                return this.BD_Ctrc.IDDUP;
            }
        }
        public int IDCLIENTETRA
        {
            get
            {
                return this.BD_Ctrc.IDCLIENTETRA;
            }
        }
        public int? IDPRD
        {
            get
            {
                return this.BD_Ctrc.IDPRD;
            }
        }
        public decimal? PRECOUNITARIO
        {
            get
            {
                return this.BD_Ctrc.PRECOUNITARIO;
            }
        }
        public Nullable<System.DateTime> DATAEMISSAO
        {
            get
            {
                return this.BD_Ctrc.DATAEMISSAO;
            }
        }
        public Nullable<System.DateTime> DATACRIACAO
        {
            get
            {
                return this.BD_Ctrc.DATACRIACAO;
            }
        }
        public string NUMCTRC
        {
            get
            {
                return this.BD_Ctrc.NUMCTRC;
            }
        }
        /// <summary>
        /// IDNAT is passed through as a string here, as BD_Ctrc supplies it.
        /// </summary>
        public string IDNAT
        {
            get
            {
                return this.BD_Ctrc.IDNAT;
            }
        }
        /// <summary>
        /// Each tax is copied straight through in base, rate, value order. Nothing is computed or
        /// rounded, so a null on BD_Ctrc stays null.
        /// </summary>
        public decimal? BASECOFINS
        {
            get
            {
                return this.BD_Ctrc.BASECOFINS;
            }
        }
        public decimal? ALIQCOFINS
        {
            get
            {
                return this.BD_Ctrc.ALIQCOFINS;
            }
        }
        public decimal? VALORCOFINS
        {
            get
            {
                return this.BD_Ctrc.VALORCOFINS;
            }
        }
        public decimal? BASEPIS
        {
            get
            {
                return this.BD_Ctrc.BASEPIS;
            }
        }
        public decimal? ALIQPIS
        {
            get
            {
                return this.BD_Ctrc.ALIQPIS;
            }
        }
        public decimal? VALORPIS
        {
            get
            {
                return this.BD_Ctrc.VALORPIS;
            }
        }
        public decimal? BASEICMS
        {
            get
            {
                return this.BD_Ctrc.BASEICMS;
            }
        }
        public decimal? ALIQICMS
        {
            get
            {
                return this.BD_Ctrc.ALIQICMS;
            }
        }
        public decimal? VALORICMS
        {
            get
            {
                return this.BD_Ctrc.VALORICMS;
            }
        }
        public decimal? BASEICMSST
        {
            get
            {
                return this.BD_Ctrc.BASEICMSST;
            }
        }
        public decimal? ALIQICMSST
        {
            get
            {
                return this.BD_Ctrc.ALIQICMSST;
            }
        }
        public decimal? VALORICMSST
        {
            get
            {
                return this.BD_Ctrc.VALORICMSST;
            }
        }
        public decimal? BASEISS
        {
            get
            {
                return this.BD_Ctrc.BASEISS;
            }
        }
        public decimal? ALIQISS
        {
            get
            {
                return this.BD_Ctrc.ALIQISS;
            }
        }
        public decimal? VALORISS
        {
            get
            {
                return this.BD_Ctrc.VALORISS;
            }
        }
        /// <summary>
        /// STATUS and ORIGEM are raw stored values, and no description is looked up for either.
        /// </summary>
        public string STATUS
        {
            get
            {
                return this.BD_Ctrc.STATUS;
            }
        }
        public short? ORIGEM
        {
            get
            {
                return this.BD_Ctrc.ORIGEM;
            }
        }
    }
}
