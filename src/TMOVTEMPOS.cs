/*
 * Data holder for one movement's timing and collection details, keyed alongside IDMOV and
 * CODCOLIGADA. It carries six nullable DateTime fields and an optional CARRO reference.
 */
using System;

namespace CamadaDados
{
    public partial class TMOVTEMPOS
    {
        public int IDTEMPOS { get; set; }
        public short CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public string NumColeta { get; set; }
        public string Coletor { get; set; }
        public short? CONFIRMAENTREGA { get; set; }
        public short? FORMAPG { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public DateTime? DATAINICIO { get; set; }
        public DateTime? DATACOMPETENCIA { get; set; }
        public DateTime? DATATERMINO { get; set; }
        public DateTime? DATAINICIOCOLETA { get; set; }
        public DateTime? DATATERMINOCOLETA { get; set; }
        /// <summary>
        /// IDCARRO is nullable, so a record can exist with no CARRO set.
        /// </summary>
        public int? IDCARRO { get; set; }
        public virtual CARRO CARRO { get; set; }
    }
}
