/*
 * Holds one lookup row, a non-nullable int IDPAIS and its DESCRICAO string, as plain
 * auto-properties without logic.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_Pais
    {
        public int IDPAIS { get; set; }
        public String DESCRICAO { get; set; }
    }
}
