/*
 * Holds one row as plain auto-properties with no logic; IDBAIRRO and ATIVO are the only
 * non-nullable value-type properties.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_Bairro
    {
        public int IDBAIRRO { get; set; }
        public Nullable<int> CODCIDADE { get; set; }
        public Nullable<int> CODREGIAO { get; set; }
        public String BAIRRO { get; set; }
        /// <summary>
        /// An unset ATIVO reads as false.
        /// </summary>
        public bool ATIVO { get; set; }
    }
}
