/*
 * Flat record with no navigation properties or constructor. It holds a Codigo string, four
 * nullable decimal amounts, two nullable dates, the Chave, Versao and Fonte strings, and an
 * integer IDTRIBAPROX.
 */
namespace CamadaDados
{
    using System;
    
    public class NCMs_Tributos
    {
        public string Codigo { get; set; }
        public Nullable<int> ex { get; set; }
        public Nullable<double> Tipo { get; set; }
        public string Descricao { get; set; }
        public Nullable<decimal> Nacional_Federal { get; set; }
        public Nullable<decimal> Importado_Federal { get; set; }
        public Nullable<decimal> Estaduais { get; set; }
        public Nullable<decimal> Municipais { get; set; }
        /// <summary>
        /// Both date bounds are nullable, so a record may lack either one; the first name contains
        /// a non-ASCII letter, which C# allows in identifiers.
        /// </summary>
        public Nullable<System.DateTime> VigenciaInício { get; set; }
        public Nullable<System.DateTime> VigenciaFim { get; set; }
        public string Chave { get; set; }
        public string Versao { get; set; }
        public string Fonte { get; set; }
        public int IDTRIBAPROX { get; set; }
    }
}
