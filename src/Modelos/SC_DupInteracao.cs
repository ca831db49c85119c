/*
 * Flat read model that mixes names (NOMEEMPRESA, NOMEFANTASIACLIENTE, NUMERODUP) with nullable
 * IDs. Only IDDUPINTERACAO is non-nullable, and it defaults to 0 on a new instance.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_DupInteracao
    {
        public string NOMEEMPRESA { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NUMERODUP { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDEMP { get; set; }
        public Nullable<int> IDDUP { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string CODUSUARIO { get; set; }
        /// <summary>
        /// TIPO is free text, and no set of allowed values is fixed here.
        /// </summary>
        public string TIPO { get; set; }
        public int IDDUPINTERACAO { get; set; }
    }
}
