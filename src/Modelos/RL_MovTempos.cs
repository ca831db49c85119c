/*
 * Wraps a movement record and its confirmation record, exposing their fields read-only and turning
 * the payment-form code into text. Callers assign BD_MovTempos and BD_MovTemposConfirma, and each
 * getter then reads through those properties. While unassigned, either object is replaced on every
 * read by a new instance that is never stored. Reads therefore do not throw, but writes made
 * through such an instance are lost.
 */
using System;

namespace CamadaDados.Modelos
{
    public class RL_MovTempos
    {
        /// <summary>
        /// Any nonzero FORMAPG yields "A Prazo", and only 0 yields "À Vista". For example, 1 or 2
        /// both give "A Prazo". With no movement assigned, the result depends on FORMAPG of a new
        /// BD_MovTempos.
        /// </summary>
        public string DESCFORMAPG
        {
            get
            {
                if(this.BD_MovTempos.FORMAPG != 0)
                {
                    return "A Prazo";
                }
                else
                {
                    return "À Vista";
                }
            }
        }

        private BD_MovTemposConfirma bD_MovTemposConfirma;
        public BD_MovTemposConfirma BD_MovTemposConfirma
        {
            get
            {
                if (bD_MovTemposConfirma == null)
                {
                    return new BD_MovTemposConfirma();
                }

                return bD_MovTemposConfirma;
            }
            set
            {
                bD_MovTemposConfirma = value;
            }
        }
        /// <summary>
        /// Reads DESCRICAOSIMPLES from the confirmation object, not from the movement. It reflects
        /// the movement only once BD_MovTemposConfirma has been assigned.
        /// </summary>
        public string DESCSIMPLESCONFIRMA
        {
            get
            {
                return this.BD_MovTemposConfirma.DESCRICAOSIMPLES;
            }
        }

        private BD_MovTempos bD_MovTempos;
        public BD_MovTempos BD_MovTempos
        {
            get
            {
                if (bD_MovTempos == null)
                {
                    return new BD_MovTempos();
                }

                return bD_MovTempos;
            }
            set
            {
                bD_MovTempos = value;
            }
        }
        public int IDMOVTEMPOS
        {
            get
            {
                return this.BD_MovTempos.IDMOVTEMPOS;
            }
        }
        public int IDNOTA
        {
            get
            {
                return this.BD_MovTempos.IDNOTA;
            }
        }
        /// <summary>
        /// CONFIRMAENTREGA and FORMAPG are raw short codes. Only FORMAPG gets a text form, through
        /// DESCFORMAPG.
        /// </summary>
        public short CONFIRMAENTREGA
        {
            get
            {
                return this.BD_MovTempos.CONFIRMAENTREGA;
            }
        }
        public short FORMAPG
        {
            get
            {
                return this.BD_MovTempos.FORMAPG;
            }
        }
        public string NUMCOLETA
        {
            get
            {
                return this.BD_MovTempos.NUMCOLETA;
            }
        }
        public string COLETOR
        {
            get
            {
                return this.BD_MovTempos.COLETOR;
            }
        }
        /// <summary>
        /// The dates are nullable and passed through unchanged, so an unset date reads null rather
        /// than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DATAINICIO
        {
            get
            {
                return this.BD_MovTempos.DATAINICIO;
            }
        }
        public Nullable<System.DateTime> DATACOMPETENCIA
        {
            get
            {
                return this.BD_MovTempos.DATACOMPETENCIA;
            }
        }
        public Nullable<System.DateTime> DATATERMINO
        {
            get
            {
                return this.BD_MovTempos.DATATERMINO;
            }
        }
        public Nullable<System.DateTime> DATAINICIOCOLETA
        {
            get
            {
                return this.BD_MovTempos.DATAINICIOCOLETA;
            }
        }
        public Nullable<System.DateTime> DATATERMINOCOLETA
        {
            get
            {
                return this.BD_MovTempos.DATATERMINOCOLETA;
            }
        }
        public Nullable<System.DateTime> DATASAIDA
        {
            get
            {
                return this.BD_MovTempos.DATASAIDA;
            }
        }
    }
}
