/*
 * Holds one log row with a description, path, form, optional timestamp, user and origin fields,
 * and has no behavior of its own.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_LogFoco
    {
        public int IDLOG { get; set; }
        public string DESCRICAO { get; set; }
        public string CAMINHO { get; set; }
        public string FORMULARIO { get; set; }
        public DateTime? DATA { get; set; }
        public string USUARIO { get; set; }
        public string IDORIGEM { get; set; }
        public string DESCORIGEM { get; set; }

    }
}
