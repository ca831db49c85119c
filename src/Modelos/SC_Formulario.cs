/*
 * Flat record of an IDFORM and NOMEFORM with its NOMEMODULO, IDMODULO and an optional IDPERMISSAO.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_Formulario
    {
        public string NOMEMODULO { get; set; }
        public int IDFORM { get; set; }
        public string NOMEFORM { get; set; }
        public Nullable<int> IDPERMISSAO { get; set; }
        public Nullable<int> IDMODULO { get; set; }
    }
}
