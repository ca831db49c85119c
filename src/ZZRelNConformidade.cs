/*
 * Plain record of a dated entry with user, CODCFO code, summary, time and type; System supplies
 * Nullable<T>.
 */
using System;

namespace CamadaDados
{
    public class ZZRelNConformidade
    {
        public int Id { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Usuario { get; set; }
        public string CODCFO { get; set; }
        public string Resumo { get; set; }
        public Nullable<System.DateTime> HORARIO { get; set; }
        public Nullable<short> Tipo { get; set; }
    
        /// <summary>
        /// Declared virtual, so a derived type can override this property's accessors.
        /// </summary>
        public virtual RELCONFORMIDADETIPO RELCONFORMIDADETIPO { get; set; }
    }
}
