/*
 * Plain row with a short CODCOLIGADA, IDGrupo, NomeGrupo and a nullable COMISSAO decimal. ATIVO
 * and the four columns after it are nullable shorts, not booleans, so callers compare them as
 * numbers.
 */
using System;

namespace CamadaDados
{
    public partial class GrupoComissao
    {
        public short CODCOLIGADA { get; set; }
        public int IDGrupo { get; set; }
        public string NomeGrupo { get; set; }
        public Nullable<decimal> COMISSAO { get; set; }
        public Nullable<short> ATIVO { get; set; }
        public Nullable<short> Vendedor { get; set; }
        public Nullable<short> Grupos { get; set; }
        public Nullable<short> Classe { get; set; }
        public Nullable<short> Produto { get; set; }
    }
}
