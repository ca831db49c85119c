/*
 * An address row with no logic. The name and code strings sit above the blank line, and the
 * address's own columns sit below it. Among those columns, only IDENDERECO and IDENDTIPO are
 * non-nullable ints.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Address with neighbourhood, city, state and country names and IBGE codes joined in.
    /// </summary>
    public class SC_Endereco
    {
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        /// <summary>
        /// The IBGE codes are strings, so any leading zeros are kept as stored.
        /// </summary>
        public string CODIGOIBGECIDADE { get; set; }
        public string NOMEESTADO { get; set; }
        public string CODIGOIBGEESTADO { get; set; }
        public string NOMEPAIS { get; set; }

        public int IDENDERECO { get; set; }
        /// <summary>
        /// IDCLIENTE is nullable, so an address row can exist without a client id.
        /// </summary>
        public int? IDCLIENTE { get; set; }
        public int IDENDTIPO { get; set; }
        public string CEP { get; set; }
        public int? IDPAIS { get; set; }
        public string UF { get; set; }
        public int? IDCIDADE { get; set; }
        public int? IDTIPOBAIRRO { get; set; }
        public int? IDBAIRRO { get; set; }
        public int? IDTIPORUA { get; set; }
        public string RUA { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENTO { get; set; }
        /// <summary>
        /// The phone, mobile, contact and email values are free strings, and nothing here checks
        /// their format.
        /// </summary>
        public string TELEFONE1 { get; set; }
        public string TELEFONE2 { get; set; }
        public string CELULAR { get; set; }
        public string NOMECONTATO { get; set; }
        public string EMAIL { get; set; }
        public string CAIXAPOSTAL { get; set; }
    }
}
