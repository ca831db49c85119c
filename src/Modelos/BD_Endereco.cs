/*
 * Plain BD_Endereco record in which only IDENDERECO and IDENDTIPO are non-nullable ints,
 * defaulting to 0. The other int references are nullable, and the text fields, CEP, UF and phones
 * included, are unvalidated strings.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Endereco
    {
        public int IDENDERECO { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public int IDENDTIPO { get; set; }
        public string CEP { get; set; }
        public Nullable<int> IDPAIS { get; set; }
        public string UF { get; set; }
        public Nullable<int> IDCIDADE { get; set; }
        /// <summary>
        /// The IDTIPOBAIRRO/IDBAIRRO and IDTIPORUA/RUA pairs are independent values, and nothing
        /// here keeps them consistent.
        /// </summary>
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
    }
}
