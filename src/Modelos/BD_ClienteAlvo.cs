/*
 * Holds one client target row: its identity, a full address with phones and contact, and a subset
 * of the classification fields found on BD_Cliente. Unlike BD_Cliente, it carries the address and
 * contact columns itself. Its column names match those that RL_ClienteAlvoUnion reads from
 * RL_ClienteAlvo.BD_ClienteAlvo.
 */
using System;

#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteAlvo
    {
        /// <summary>
        /// The key is a string here, while BD_Cliente uses an int.
        /// </summary>
        public string IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string NOME { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRESTADUAL { get; set; }
        public string RUA { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENTO { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string TELEFONE1 { get; set; }
        public string TELEFONE2 { get; set; }
        public string CELULAR { get; set; }
        public string EMAIL { get; set; }
        public string CONTATO { get; set; }
        /// <summary>
        /// Nullable, while the union view's ATIVO is a plain bool. A null ATIVO is read there as
        /// false, so the target shows as "Inativo".
        /// </summary>
        public bool? ATIVO { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string PAIS { get; set; }
        public string CAIXAPOSTAL { get; set; }
        public int? IDORIGEM { get; set; }
        public string ORIGEM { get; set; }
        /// <summary>
        /// Text city code. The union view exposes it under the name IDCIDADE.
        /// </summary>
        public string CODMUNICIPIO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public string PESSOAFISOUJUR { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public int? IDVEN { get; set; }
        public short? DIASEMANA { get; set; }
        /// <summary>
        /// short? here, though BD_Cliente declares IDPERIODICIDADE as int?.
        /// </summary>
        public short? IDPERIODICIDADE { get; set; }
        public string MOTIVOSEMROTA { get; set; }
        public int? IDCLIENTETIPO { get; set; }
        public bool? ISOPTANTEPELOSIMPLES { get; set; }
        public bool? ISDESCISS { get; set; }
        public bool? ISCONTRIBUINTE { get; set; }
        public string CODIGOSUFRAMA { get; set; }
        public bool? ISCADASTRADOSUFRAMA { get; set; }
        public DateTime? VALIDADESUFRAMA { get; set; }
        public int? IDSEGMENTO { get; set; }
        public short? TIPOUTILIZACAO { get; set; }
        public string VENDEDORVELHO { get; set; }




    }
}
