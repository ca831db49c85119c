/*
 * Holds one row as plain auto-properties with no logic; apart from IDCARRO and IDEMP, every
 * property is a string or a nullable value type, so unset fields read as null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_Carro
    {
        public int IDCARRO { get; set; }
        public int IDEMP { get; set; }
        public String DESCRICAO { get; set; }
        public String PLACA { get; set; }
        public String RENAVAM { get; set; }
        /// <summary>
        /// TARA, CAPKG and CAPMETROCUBICO are stored as strings, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        public String TARA { get; set; }
        public String CAPKG { get; set; }
        public String CAPMETROCUBICO { get; set; }
        public Nullable<int> TIPOROD { get; set; }
        public Nullable<int> TIPOCAR { get; set; }
        public String UF { get; set; }
        public Nullable<bool> RESPLOGISTICA { get; set; }
        public String IDPROP { get; set; }
        public String RNTRC { get; set; }
    }
}
