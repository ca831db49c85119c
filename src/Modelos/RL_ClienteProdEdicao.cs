/*
 * Combines five entity objects into one read model, with shortcut getters that pull single fields
 * from them; unlike the other RL_ classes, the objects are plain auto-properties with no default
 * fallback.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class RL_ClienteProdEdicao
    {
        public BD_ClienteProdEdicao BD_ClienteProdEdicao { get; set;  }
        public BD_Produto BD_Produto { get; set; }
        public BD_Edicao BD_Edicao { get; set; }
        public BD_EdicaoSylerelStatus BD_EdicaoSylerelStatus { get; set; }
        public BD_ProdClasse BD_ProdClasse { get; set; }
        /// <summary>
        /// Each shortcut dereferences its source directly, so reading it while that object is null
        /// throws NullReferenceException.
        /// </summary>
        public int IDPROD { get { return BD_Produto.IDPROD; } }
        public int IDEDICAO { get { return BD_Edicao.IDEDICAO; } }
        public Nullable<bool> ATIVOEDICAO { get { return BD_Edicao.ATIVO; } }
        public string NOMEPRODUTO { get { return BD_Produto.NOMEFANTASIA; } }
        public string NOMEEDICAO { get { return BD_Edicao.DESCRICAO; } }
        public Nullable<DateTime> DATAULTIMACOMPRA { get { return BD_ClienteProdEdicao.ULTIMACOMPRA; } }
        public bool EMISSAOMOV { get { return BD_EdicaoSylerelStatus.EMISSAOMOV; } }
        public int IDSTATUSCYREL { get { return BD_EdicaoSylerelStatus.IDSTATUSCYREL; } }
        /// <summary>
        /// A null IDCLASSE becomes 0, e.g. a product whose IDCLASSE is null reads IDPRODCLASSE = 0.
        /// </summary>
        public int IDPRODCLASSE { get { return BD_Produto.IDCLASSE ?? 0; } }
        public string PRODCLASSEDESCRICAO { get { return BD_ProdClasse.DESCRICAO; } }
    }
}
