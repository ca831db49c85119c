/*
 * Holds one lookup row with a DESCRICAO and separate nullable Int16 DIAS and MESES values; no code
 * here combines them into a single span.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_Periodicidade
    {
        public int IDPERIODICIDADE { get; set; }
        public String DESCRICAO { get; set; }
        public Nullable<Int16> DIAS { get; set; }
        public Nullable<Int16> MESES { get; set; }
    }
}
