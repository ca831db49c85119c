/*
 * Groups five related entity objects so callers can read any of them without null checks: each
 * getter returns the stored object or, when none was assigned, a fresh default instance.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_ClienteAlvo
    {
        /// <summary>
        /// Lists three of the five wrapped types; BD_ClienteAlvo and BD_Vendedor have no member
        /// here.
        /// </summary>
        public enum TABELAS { BD_ClienteSegmento, BD_ClienteTipo, BD_Estado }

        private BD_ClienteAlvo bD_ClienteAlvo;
        public BD_ClienteAlvo BD_ClienteAlvo
        {
            // The fallback object is created on each read and never stored, so changes made to it
            // are lost; assign an instance first to keep edits.
            get { return bD_ClienteAlvo != null ? bD_ClienteAlvo : new BD_ClienteAlvo(); }
            set { bD_ClienteAlvo = value; }
        }

        private BD_ClienteTipo bD_ClienteTipo;
        public BD_ClienteTipo BD_ClienteTipo
        {
            get { return bD_ClienteTipo != null ? bD_ClienteTipo : new BD_ClienteTipo(); }
            set { bD_ClienteTipo = value; }
        }

        private BD_ClienteSegmento bD_ClienteSegmento;
        public BD_ClienteSegmento BD_ClienteSegmento
        {
            get { return bD_ClienteSegmento != null ? bD_ClienteSegmento : new BD_ClienteSegmento(); }
            set { bD_ClienteSegmento = value; }
        }

        private BD_Estado bD_Estado;
        public BD_Estado BD_Estado
        {
            get { return bD_Estado != null ? bD_Estado : new BD_Estado(); }
            set { bD_Estado = value; }
        }

        private BD_Vendedor bD_Vendedor;
        public BD_Vendedor BD_Vendedor
        {
            get { return bD_Vendedor != null ? bD_Vendedor : new BD_Vendedor(); }
            set { bD_Vendedor = value; }
        }

    }
}
