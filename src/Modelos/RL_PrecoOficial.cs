/*
 * Pairs one BD_PrecoTabela row with one BD_PrecoRegiao row and forwards their fields as read-only
 * properties; each wrapped object falls back to a fresh default instance when unset, so forwarded
 * reads need no null check.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_PrecoOficial
    {
        private BD_PrecoTabela bD_PrecoTabela;
        public BD_PrecoTabela BD_PrecoTabela
        {
            get { return bD_PrecoTabela != null ? bD_PrecoTabela : new BD_PrecoTabela(); }
            set { bD_PrecoTabela = value; }
        }
        /// <summary>
        /// IDPRD and IDREGIAOPRECO are plain int while FAIXA01, LIMITEFAIXA and FAIXA02 are
        /// nullable; nothing here chooses between the two FAIXA values.
        /// </summary>
        public int IDPRD { get { return this.BD_PrecoTabela.IDPRD; } }
        public int IDREGIAOPRECO { get { return this.BD_PrecoTabela.IDREGIAOPRECO; } }
        public Nullable<Decimal> FAIXA01 { get { return this.BD_PrecoTabela.FAIXA01; } }
        public Nullable<int> LIMITEFAIXA { get { return this.BD_PrecoTabela.LIMITEFAIXA; } }
        public Nullable<Decimal> FAIXA02 { get { return this.BD_PrecoTabela.FAIXA02; } }
        public string UNIDADE { get { return this.BD_PrecoTabela.UNIDADE; } }

        private BD_PrecoRegiao bD_PrecoRegiao;
        public BD_PrecoRegiao BD_PrecoRegiao
        {
            get { return bD_PrecoRegiao != null ? bD_PrecoRegiao : new BD_PrecoRegiao(); }
            set { bD_PrecoRegiao = value; }
        }

        /// <summary>
        /// NOMEREGIAO comes from the region object while IDREGIAOPRECO comes from the price row;
        /// nothing checks that the two objects match.
        /// </summary>
        public string NOMEREGIAO { get { return this.BD_PrecoRegiao.NOMEREGIAO; } }
    }
}
