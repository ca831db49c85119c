/*
 * Holds one lookup row, an int IDUTILIZACAOVALORES with its DESCRICAO; RL_ItemOutrosValores
 * exposes both as IDUTILIZACAOVALORES and DESCUTILIZACAO.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class BD_ItemOutrosValoresUtilizacao
    {
        public int IDUTILIZACAOVALORES { get; set; }
        public String DESCRICAO { get; set; }
    }
}
