/*
 * Holds one row linking IDBAIRRO to nullable DIASEMANA and IDVEN values as plain auto-properties;
 * nothing here checks the range of the day number.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_BairroPorDia
    {
        public int IDBAIRRO { get; set; }
        public Nullable<int> DIASEMANA { get; set; }
        public Nullable<int> IDVEN { get; set; }
    }
}
