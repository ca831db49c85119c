/*
 * Plain model with the same fields as EMISSOR_DESTINATARIO, in the same order except that IDMOV
 * comes last; it has no methods.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Invoice recipient for one movement.
    /// </summary>
    public class BD_EmissorDestinatario
    {
        /// <summary>
        /// CNPJ, CPF and idEstrangeiro are separate nullable strings, and nothing in the model
        /// requires any one of them to be set.
        /// </summary>
        public string CNPJ { get; set; }
        public string CPF { get; set; }
        public string idEstrangeiro { get; set; }
        public string xNome { get; set; }
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
        public string cMun { get; set; }
        public string xMun { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string cPais { get; set; }
        public string xPais { get; set; }
        public string fone { get; set; }
        public int? indIEDest { get; set; }
        public string CODTCF { get; set; }
        public string IE { get; set; }
        public string ISUF { get; set; }
        public string IM { get; set; }
        public string email { get; set; }
        /// <summary>
        /// IDMOV is the only non-nullable field and starts at 0 in a new instance.
        /// </summary>
        public int IDMOV { get; set; }
    }
}
