/*
 * Holds one address row in which id fields sit beside virtual references of the matching types,
 * and the remaining fields are text. Only IDENDERECO and IDENDTIPO are plain ints. Every other id
 * is nullable, so an address can exist without those links.
 */
namespace CamadaDados
{
    using System;
    
    public partial class ENDERECO
    {
        public int IDENDERECO { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public int IDENDTIPO { get; set; }
        public string CEP { get; set; }
        public Nullable<int> IDPAIS { get; set; }
        /// <summary>
        /// UF is a string, and ESTADO is the only reference here without a matching id field.
        /// </summary>
        public string UF { get; set; }
        public Nullable<int> IDCIDADE { get; set; }
        public Nullable<int> IDTIPOBAIRRO { get; set; }
        public Nullable<int> IDBAIRRO { get; set; }
        public Nullable<int> IDTIPORUA { get; set; }
        public string RUA { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENTO { get; set; }
        public string TELEFONE1 { get; set; }
        public string TELEFONE2 { get; set; }
        public string CELULAR { get; set; }
        public string NOMECONTATO { get; set; }
        public string EMAIL { get; set; }
        public string CAIXAPOSTAL { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual ENDTIPO ENDTIPO { get; set; }
        public virtual ENDTIPOBAIRRO ENDTIPOBAIRRO { get; set; }
        public virtual ENDTIPORUA ENDTIPORUA { get; set; }
        public virtual PAIS PAIS { get; set; }
        public virtual CIDADE CIDADE { get; set; }
        public virtual ESTADO ESTADO { get; set; }
        public virtual BAIRRO BAIRRO { get; set; }
    }
}
