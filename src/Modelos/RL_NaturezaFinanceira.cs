/*
 * Exposes one BD_NaturezaFinanceira record as read-only properties and adds two text labels
 * decoded from its numeric flags. The record sits in a private field whose getter returns a new
 * empty instance while unset, so every property can be read before a record is assigned. The
 * setter is the only way to change the data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CamadaDados.Modelos
{
    public class RL_NaturezaFinanceira
    {
        //atributos especiais
        #region Atributos Classe Relacionamento

        public String DESCATIVO
        {
            get
            {
                // ATIVO is nullable, so a null flag and any value other than 1 both read as
                // "Inativo".
                if (this.ATIVO == 1)
                    return "Ativo";
                else
                    return "Inativo";
            }         
        }

        public String DESCMOVIMENTO
        {
            get
            {
                // Only 1 and 0 map to a direction. A null or any other code, such as 2, falls
                // through to "Indefinido".
                if (MOVIMENTO == 1)
                    return "Saida";
                else if (MOVIMENTO == 0)
                    return "Entrada";
                return "Indefinido";
            }
        }


        #endregion Atributos Classe Relacionamento

        #region Atributos Classe Modelo

        private BD_NaturezaFinanceira bD_NaturezaFinanceira;
        public BD_NaturezaFinanceira BD_NaturezaFinanceira
        {
            get
            {
                // This placeholder is not kept, so each read while unset creates another instance.
                if (bD_NaturezaFinanceira == null)
                {
                    return new BD_NaturezaFinanceira();
                }
                return bD_NaturezaFinanceira;
            }

            set
            {
                bD_NaturezaFinanceira = value;
            }
        }
        /// <summary>
        /// The identifier is non-nullable, while the flags that follow are nullable shorts.
        /// </summary>
        public int IDNATFIN
        {
            get
            {
                return this.BD_NaturezaFinanceira.IDNATFIN;
            }
            
        }
        public String CODIGO
        {
            get
            {
                return this.BD_NaturezaFinanceira.CODIGO;
            }
            
        }
        public String DESCRICAO
        {
            get
            {
                return this.BD_NaturezaFinanceira.DESCRICAO;
            }
            
        }
        public String DESCRICAOAUX
        {
            get
            {
                return this.BD_NaturezaFinanceira.DESCRICAOAUX;
            }
            
        }
        public Int16? ATIVO
        {
            get
            {
                return this.BD_NaturezaFinanceira.ATIVO;
            }
            
        }
        public Int16? MOVIMENTO
        {
            get
            {
                return this.BD_NaturezaFinanceira.MOVIMENTO;
            }
            
        }
        public Int32? CODGRUPO
        {
            get
            {
                return this.BD_NaturezaFinanceira.CODGRUPO;
            }
            
        }


        #endregion Atributos Classe De dados
    }
}
