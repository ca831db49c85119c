/*
 * Data holder for one TRANSPORTADORA record: IDTRA, name, address, identification and contact
 * strings, and a few flags. It also has navigation properties to related CLIENTE, PEDIDO,
 * ORCAMENTO, NOTA, CTRC and EMPRESA sets and to other TRANSPORTADORA instances.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class TRANSPORTADORA
    {
        /// <summary>
        /// Starts every collection property as an empty HashSet, so a new instance can be
        /// enumerated or added to without a null check. CLIENTE2, TRANSPORTADORA1 and
        /// TRANSPORTADORA2 stay null until assigned.
        /// </summary>
        public TRANSPORTADORA()
        {
            // CLIENTEs and CLIENTEs1 are two separate sets of the same type, as are NOTA and
            // NOTA1. Adding an item to one does not add it to the other.
            CLIENTEs = new HashSet<CLIENTE>();
            CLIENTEs1 = new HashSet<CLIENTE>();
            PEDIDOes = new HashSet<PEDIDO>();
            ORCAMENTO = new HashSet<ORCAMENTO>();
            NOTA = new HashSet<NOTA>();
            NOTA1 = new HashSet<NOTA>();
            CTRC = new HashSet<CTRC>();
            EMPRESA = new HashSet<EMPRESA>();
        }

        public int IDTRA { get; set; }
        public string NOME { get; set; }
        public string RUA { get; set; }
        public int? NUMERO { get; set; }
        public string COMPLEMENTO { get; set; }
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRESTADUAL { get; set; }
        public string CONTATO { get; set; }
        public string TELEFONE { get; set; }
        public string TELEX { get; set; }
        public string FAX { get; set; }
        public string LIVRE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string PAIS { get; set; }
        public string CEI { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public short? ENTREGAPROPRIA { get; set; }
        public short? RESPLOGISTICA { get; set; }
        /// <summary>
        /// ATIVO is bool? and may be null, while ISAUTOMATICO is a plain bool that is false on a
        /// new instance.
        /// </summary>
        public bool? ATIVO { get; set; }
        public bool ISAUTOMATICO { get; set; }
        public int? IDCLIENTE { get; set; }

        /// <summary>
        /// These collections have public setters, so assigning null replaces the empty set made in
        /// the constructor.
        /// </summary>
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
        public virtual ICollection<CLIENTE> CLIENTEs1 { get; set; }
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<NOTA> NOTA1 { get; set; }
        public virtual CLIENTE CLIENTE2 { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA1 { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA2 { get; set; }
        public virtual ICollection<CTRC> CTRC { get; set; }
        public virtual ICollection<EMPRESA> EMPRESA { get; set; }
    }
}
