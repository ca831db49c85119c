/*
 * Maps a movement type: its code and name within a company, its default series and fiscal form,
 * links to destination, return and related types, and flags for which documents and behaviours it
 * uses. The tax procedures in UNIPRODEntities read it. TRIB_IPI matches natures by IDEMP and
 * CODTIPOMOV, and TRIB_ICMS selects the ICMS rate by IDTRIBOPERACAO. Both read the type only when
 * USATRIBUTO is true. The constructor starts the NOTA, ORCAMENTO and PEDIDO collections empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOMOVIMENTO
    {
        public TIPOMOVIMENTO()
        {
            this.NOTA = new HashSet<NOTA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.PEDIDO = new HashSet<PEDIDO>();
        }
    
        public int IDTIPOMOV { get; set; }
        /// <summary>
        /// Nullable: a null company matches no DNATUREZATMOV row in TRIB_IPI, so no nature is
        /// found.
        /// </summary>
        public Nullable<int> IDEMP { get; set; }
        /// <summary>
        /// TRIB_IPI passes this code as CODTMV, together with IDEMP, to the DNATUREZATMOV join that
        /// lists the natures for the movement.
        /// </summary>
        public string CODTIPOMOV { get; set; }
        public string NOME { get; set; }
        public string CODSERIEPADRAO { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public int IDFATURADUPLO { get; set; }
        public Nullable<int> IDTIPOMOVDESTINO { get; set; }
        public int IDTIPOMOVCOVALENTE { get; set; }
        public Nullable<int> IDTIPOMOVDEVOLUCAO { get; set; }
        public int IDEFEITOESTOQUE { get; set; }
        public int IDFINALIDADENOTA { get; set; }
        public bool ISITINERANTE { get; set; }
        public bool ISRECEBIMENTO { get; set; }
        public bool GERABOLETO { get; set; }
        public bool GERACHAVEACESSO { get; set; }
        /// <summary>
        /// When false, TRIB_IPI returns a single all-null row and TRIB_ICMS returns null base and
        /// rate fields, since both filter on USATRIBUTO &lt;&gt; 0.
        /// </summary>
        public bool USATRIBUTO { get; set; }
        public Nullable<bool> USAORCAMENTO { get; set; }
        public Nullable<bool> USAPEDIDO { get; set; }
        public Nullable<bool> USANOTA { get; set; }
        public Nullable<int> IDNATFIN { get; set; }
        public bool ISSEMPAPEL { get; set; }
        public bool ISBONIFICACAO { get; set; }
        public Nullable<bool> ISDEVOLUCAO { get; set; }
        public string NATUREZAOPERACAO { get; set; }
        /// <summary>
        /// TRIB_ICMS compares this to TRIBICMSALIQ.IDTRIBOPERACAO, and a null value matches no rate
        /// row.
        /// </summary>
        public Nullable<int> IDTRIBOPERACAO { get; set; }
        public Nullable<bool> USANATUREZAOPERACAO { get; set; }
        public Nullable<bool> ISNOTAAVULSA { get; set; }
        public Nullable<int> IDPRODAVULSA { get; set; }
        public Nullable<int> IDTRIBSERVICO { get; set; }
        public Nullable<int> IDTRIBSERVICOITEM { get; set; }
        public Nullable<bool> ISIPIBALCAOSUSPENSO { get; set; }
        public bool ISNOTASERVICO { get; set; }
        public bool ISSERVICOENTREGA { get; set; }
        public bool ISGERABOLETOEMFATURA { get; set; }
        public bool ISUSAVOLUMEORIGEM { get; set; }
        public Nullable<bool> ISVENDAFRANQUIA { get; set; }
        public bool ISMOSTRARELVENDA { get; set; }
        public bool ISPRODUCAOINTERNA { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual NATUREZAFINANCEIRA NATUREZAFINANCEIRA { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
    }
}
