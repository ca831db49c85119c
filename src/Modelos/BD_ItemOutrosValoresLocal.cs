/*
 * Holds one lookup row, an int IDLOCALVALORES with its DESCRICAO text; RL_ItemOutrosValores reads
 * both through IDLOCALVALORES and DESCLOCAL.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_ItemOutrosValoresLocal
    {
        public int IDLOCALVALORES { get; set; }
        public String DESCRICAO { get; set; }
    }
}
