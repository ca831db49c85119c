/*
 * Plain BD_Usuario record keyed by the string CODUSUARIO, the same kind of code that BD_Setor,
 * BD_Liberacao and BD_Notificacao hold.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Usuario
    {
        public string CODUSUARIO { get; set; }
        public string NOME { get; set; }
        public bool ATIVO { get; set; }
        /// <summary>
        /// SENHA is a plain string property, and this class does no hashing or checking.
        /// </summary>
        public string SENHA { get; set; }
        public string EMAIL { get; set; }
        public string RAMAL { get; set; }
        public string VERSAOEXE { get; set; }
        public string VERSAOBCK { get; set; }
        public Nullable<int> IDSETOR { get; set; }
        public Nullable<int> CORFOCO { get; set; }
        public bool ISMODOLEVE { get; set; }
    }
}
