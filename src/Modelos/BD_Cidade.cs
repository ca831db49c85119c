/*
 * Holds one row as plain auto-properties with no logic; IDCIDADE and ISREGIAOMETRO are its only
 * non-nullable value types, and LATITUDE and LONGITUDE are strings.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_Cidade
    {
        public String CODIBGE { get; set; }
        public String UF { get; set; }
        public String NOME { get; set; }
        public String NOMEABREV { get; set; }
        public Nullable<Int16> REGIAOMETRO { get; set; }
        public Nullable<Int16> PRAZOENTREGA { get; set; }
        public String LATITUDE { get; set; }
        public String LONGITUDE { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public int IDCIDADE { get; set; }
        public Nullable<Int16> IDREGIAO { get; set; }
        public Nullable<int> REGFRETE { get; set; }
        public Nullable<Int16> ROTAENTREGA { get; set; }
        /// <summary>
        /// ISREGIAOMETRO is stored separately from the nullable Int16 REGIAOMETRO; nothing here
        /// derives one from the other.
        /// </summary>
        public bool ISREGIAOMETRO { get; set; }
    }
}
