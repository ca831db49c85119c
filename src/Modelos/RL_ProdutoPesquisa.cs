/*
 * Combines a BD_Edicao and an RL_Produto into one flat read-only row. BD_Edicao fields are exposed
 * under EDICAO-suffixed names, and RL_Produto fields under their own names. Each wrapped object
 * comes in through its setter. While unset, its getter returns a fresh empty instance, so the
 * forwarding getters yield defaults rather than throwing. Both wrapped objects have a DESCRICAO
 * and an ATIVO, so the BD_Edicao ones appear as NOMEEDICAO and ATIVOEDICAO, while DESCRICAO and
 * ATIVO come from RL_Produto.
 */
using System;
using System.Collections.Generic;
using CamadaDados.Modelos;


namespace CamadaDados.Modelos
{
    public class RL_ProdutoPesquisa
    {
        /// <summary>
        /// These backing fields stay null until the setters run, and the getters never store their
        /// fallback instances in them.
        /// </summary>
        private BD_Edicao bD_Edicao;
        private RL_Produto rL_Produto;

        public BD_Edicao BD_Edicao
        {
            get
            {
                // Returns a new BD_Edicao on every read while unset, so changes made to the result
                // have no lasting effect.
                if (bD_Edicao == null)
                {
                    return new BD_Edicao();
                }
                return bD_Edicao;
            }
            set
            {
                bD_Edicao = value;
            }
        }
        public Nullable<int> IDEDICAO
        {
            // Reads through the BD_Edicao property, so it takes a default instance's value when
            // none was assigned.
            get { return BD_Edicao.IDEDICAO; }
        }
        public string NOMEEDICAO
        {
            get { return BD_Edicao.DESCRICAO; }
        }
        public bool ATIVOEDICAO
        {
            // GetValueOrDefault maps a null ATIVO to false, so an unknown state and an inactive
            // one look the same, e.g. ATIVO null gives ATIVOEDICAO false.
            get { return BD_Edicao.ATIVO.GetValueOrDefault(); }
        }
        public RL_Produto RL_Produto
        {
            get
            {
                // Same fallback as BD_Edicao: a fresh RL_Produto on each read while unset, never
                // stored.
                if (rL_Produto == null)
                {
                    return new RL_Produto();
                }
                return rL_Produto;
            }
            set
            {
                rL_Produto = value;
            }
        }

        public int IDPROD
        {
            get
            {
                // Each forwarder below reads through the RL_Produto property, so each call may
                // build a new empty RL_Produto when none was assigned.
                return RL_Produto.IDPROD;
            }
        }




        public string DESCPAPEL
        {
            get
            {
                return RL_Produto == null ? null : RL_Produto.DESCPAPEL;
            }
        }

        public string DESCSUBCATEGORIA
        {
            get
            {
                return RL_Produto.DESCSUBCATEGORIA;
            }
        }
        public Nullable<int> IDPRODCOV
        {
            get
            {
                return RL_Produto.IDPRODCOV;
            }
        }


        public string NOMEFANTASIA
        {
            get
            {
                return RL_Produto.NOMEFANTASIA;
            }
        }

        /// <summary>
        /// This DESCRICAO is the RL_Produto's, while the BD_Edicao text is exposed as NOMEEDICAO.
        /// </summary>
        public string DESCRICAO
        {
            get
            {
                return RL_Produto.DESCRICAO;
            }
        }

        public Nullable<bool> ATIVO
        {
            get
            {
                // Unlike ATIVOEDICAO, this keeps the Nullable<bool> as it is, so callers see null
                // whenever RL_Produto.ATIVO is null.
                return RL_Produto.ATIVO;
            }
        }

        public Nullable<decimal> MULTIPLO
        {
            get
            {
                return RL_Produto.MULTIPLO;
            }
        }

       

        public Nullable<decimal> PESOBRUTO
        {
            get
            {
                return RL_Produto.PESOBRUTO;
            }
        }

        public Nullable<decimal> PESOLIQUIDO
        {
            get
            {
                return RL_Produto.PESOLIQUIDO;
            }
        }

        public Nullable<decimal> ALTURA
        {
            get
            {
                return RL_Produto.ALTURA;
            }
        }

        public Nullable<decimal> LARGURA
        {
            get
            {
                return RL_Produto.LARGURA;
            }
        }

        public Nullable<int> GRAMATURA
        {
            get
            {
                return RL_Produto.GRAMATURA;
            }
        }

        public Nullable<int> IDCATEGORIA
        {
            get
            {
                return RL_Produto.IDCATEGORIA;
            }
        }

        public Nullable<int> IDSUBCATEGORIA
        {
            get
            {
                return RL_Produto.IDSUBCATEGORIA;
            }
        }

        public Nullable<int> IDCLASSE
        {
            get
            {
                return RL_Produto.IDCLASSE;
            }
        }

       

        public Nullable<int> IDPRODTRIBUTACAO
        {
            get
            {
                return RL_Produto.IDPRODTRIBUTACAO;
            }
        }

        public Nullable<int> IDCENTROCUSTO
        {
            get
            {
                return RL_Produto.IDCENTROCUSTO;
            }
        }

        public Nullable<int> IDPAPEL
        {
            get
            {
                return RL_Produto.IDPAPEL;
            }
        }

        public Nullable<int> IDPAPELGRAMATURA
        {
            get
            {
                return RL_Produto.IDPAPELGRAMATURA;
            }
        }

        public Nullable<int> IDPRODINSULMO
        {
            get
            {
                return RL_Produto.IDPRODINSULMO;
            }
        }

        public Nullable<int> IDLOCALESTOQUE
        {
            get
            {
                return RL_Produto.IDLOCALESTOQUE;
            }
        }

        public string CODUND
        {
            get
            {
                return RL_Produto.CODUND;
            }
        }

        /// <summary>
        /// COMPRAVENDA is Nullable&lt;short&gt;, and comparing it with int literals works through
        /// implicit widening.
        /// </summary>
        public Nullable<short> COMPRAVENDA
        {
            get
            {
                return RL_Produto.COMPRAVENDA;
            }
        }

        public string CODFORMAFISCAL
        {
            get
            {
                return RL_Produto.CODFORMAFISCAL;
            }
        }

        public string CODNCM
        {
            get
            {
                return RL_Produto.CODNCM;
            }
        }

        public string CODREDUZIDO
        {
            get
            {
                return RL_Produto.CODREDUZIDO;
            }
        }

        public Nullable<decimal> ESTOQUEMINIMO
        {
            get
            {
                return RL_Produto.ESTOQUEMINIMO;
            }
        }

        public Nullable<bool> ISINVENTARIAVEL
        {
            get
            {
                return RL_Produto.ISINVENTARIAVEL;
            }
        }

        public string CODUSUARIOCRIACAO
        {
            get
            {
                return RL_Produto.CODUSUARIOCRIACAO;
            }
        }

        public Nullable<System.DateTime> DATACRIACAO
        {
            get
            {
                return RL_Produto.DATACRIACAO;
            }
        }

        public Nullable<bool> ISCALANDRADA
        {
            get
            {
                return RL_Produto.ISCALANDRADA;
            }
        }

        public Nullable<decimal> QUANTIDADEPORVOLUME
        {
            get
            {
                return RL_Produto.QUANTIDADEPORVOLUME;
            }
        }

        public string CODIGOPROD
        {
            get
            {
                return RL_Produto.CODIGOPROD;
            }
        }

        /// <summary>
        /// TABELAS has a single member, BD_Edicao, which matches the wrapped property's name.
        /// Nothing in this class reads it.
        /// </summary>
        public enum TABELAS
        {
            BD_Edicao
        }
    }
}
