/*
 * Wraps a BD_Liberacao and a BD_Permissao in one flat read-only view. It forwards each
 * BD_Liberacao field, and the BD_Permissao DESCRICAO as DESCPERMISSAO. Both wrapped objects come
 * in through their setters. Until then, their getters fall back to a fresh empty instance, so the
 * forwarding getters return defaults instead of throwing.
 */
using System;


namespace CamadaDados.Modelos
{
    public class RL_Liberacao
    {
        private BD_Permissao bD_Permissao;
        private BD_Liberacao bD_Liberacao;
        public BD_Permissao BD_Permissao
        {
            get
            {
                // The fallback is built anew on every read and never stored, so changes made to
                // the returned object are lost. Assign through the setter to keep them.
                if (bD_Permissao == null)
                {
                    return new BD_Permissao();
                }
                return bD_Permissao;
            }
            set
            {
                bD_Permissao = value;
            }
        }
        public string DESCPERMISSAO
        {
            get
            {
                // With no BD_Permissao set, this reads DESCRICAO from a freshly constructed
                // default instance.
                return BD_Permissao.DESCRICAO;
            }
        }
        public BD_Liberacao BD_Liberacao
        {
            get
            {
                // Same fallback as BD_Permissao: a new BD_Liberacao on each read while the field
                // is null.
                if (bD_Liberacao == null)
                {
                    return new BD_Liberacao();
                }
                return bD_Liberacao;
            }
            set
            {
                bD_Liberacao = value;
            }
        }
        public int IDLIBERACAO
        {
            get
            {
                // With nothing set, this returns 0 because BD_Liberacao has no initializers, and
                // the nullable and string forwarders below return null.
                return BD_Liberacao.IDLIBERACAO;
            }
        }

        public Nullable<int> IDORIGEM
        {
            get
            {
                return BD_Liberacao.IDORIGEM;
            }
        }

        public string DESCORIGEM
        {
            get
            {
                return BD_Liberacao.DESCORIGEM;
            }
        }

        public string MOTIVO
        {
            get
            {
                return BD_Liberacao.MOTIVO;
            }
        }

        public Nullable<System.DateTime> DATACRIACAO
        {
            get
            {
                return BD_Liberacao.DATACRIACAO;
            }
        }

        public string CODUSUARIO
        {
            get
            {
                return BD_Liberacao.CODUSUARIO;
            }
        }

        public Nullable<int> IDPERMISSAO
        {
            get
            {
                return BD_Liberacao.IDPERMISSAO;
            }
        }
    }
}
