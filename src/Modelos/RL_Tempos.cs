/*
 * Read model for one BD_Tempos entry and its BD_TemposTipo, exposing the entry's fields and the
 * type's description as read-only properties.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class RL_Tempos {
        //campos adicionais
        public BD_TemposTipo BD_TemposTipo { get; set; }

        public String DESCTIPO {
            get { return this.BD_TemposTipo.DESCRICAO; }
        }

        private BD_Tempos bD_Tempos;
        /// <summary>
        /// When unset, this returns a new BD_Tempos on each read, so IDTEMPOS, IDMOVTEMPOS, IDTIPO,
        /// DATA and USUARIO then report that instance's defaults.
        /// </summary>
        public BD_Tempos BD_Tempos {
            get {
                if (bD_Tempos == null) {
                    return new BD_Tempos();
                } else {
                    return bD_Tempos;
                }
            }
            set { bD_Tempos = value; }
        }
        //Atributos da Tabela
        public int IDTEMPOS {
            get { return this.BD_Tempos.IDTEMPOS; }
        }
        public int IDMOVTEMPOS {
            get { return this.BD_Tempos.IDMOVTEMPOS; }
        }
        public short IDTIPO {
            get { return this.BD_Tempos.IDTIPO; }
        }
        public DateTime? DATA {
            get { return this.BD_Tempos.DATA; }
        }
        public string USUARIO {
            get { return this.BD_Tempos.USUARIO; }
        }
    }
}
