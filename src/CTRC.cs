/*
 * Holds one CTRC record as plain properties: parties by CNPJ and name, number, series, amounts and
 * flags, and ids for status, tomador type and scheduling. It also references the CLIENTE, EMPRESA,
 * TRANSPORTADORA, CTRCSTATUS and CTRCTOMADORTIPO types. CTRCNOTARELAC rows link it to NOTA or
 * NOTACOMPRA records.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CTRC
    {
        /// <summary>
        /// Starts all three collections as empty HashSets so they can be filled or enumerated at
        /// once.
        /// </summary>
        public CTRC()
        {
            this.CTRCNOTARELAC = new HashSet<CTRCNOTARELAC>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
            // A second DUPLICATA collection, separate from DUPLICATA above, so a DUPLICATA can
            // appear in either set independently.
            this.LISTADUPLICATARELAC = new HashSet<DUPLICATA>();
        }
    
        public int IDCTRC { get; set; }
        public int IDEMP { get; set; }
        /// <summary>
        /// Only IDCTRC and IDEMP are required ints. The transport and client ids are nullable, so a
        /// record can exist with neither set.
        /// </summary>
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string CNPJEMITENTE { get; set; }
        public string NOMEEMITENTE { get; set; }
        public string CNPJREMETENTE { get; set; }
        public string NOMEREMETENTE { get; set; }
        public string CNPJDESTINATARIO { get; set; }
        public string NOMEDESTINATARIO { get; set; }
        public Nullable<int> NUMERO { get; set; }
        public Nullable<int> SERIE { get; set; }
        public string CHAVEACESSO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<decimal> PESOBASECALCULO { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORCARGA { get; set; }
        public Nullable<decimal> VALORICMS { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public string CODCFOP { get; set; }
        /// <summary>
        /// Nullable&lt;bool&gt; has three states: true, false and no value. A test such as `if
        /// (ISENTRADA == true)` treats no value the same as false.
        /// </summary>
        public Nullable<bool> ISENTRADA { get; set; }
        public Nullable<bool> ISPORNOSSACONTA { get; set; }
        public Nullable<bool> ISHOMOLOGADO { get; set; }
        public Nullable<bool> ISDPGERADA { get; set; }
        public string INFOADICIONALTRANSPORTE { get; set; }
        public string INFOADICIONALSERVICO { get; set; }
        /// <summary>
        /// These ids share names with the keys of CTRCSTATUS and CTRCTOMADORTIPO, both of which
        /// keep a CTRC collection pointing back here.
        /// </summary>
        public Nullable<int> IDSTATUSCTRC { get; set; }
        public Nullable<int> IDTIPOTOMADOR { get; set; }
        public Nullable<int> IDTIPODATAPROGRAMADA { get; set; }
        public Nullable<System.DateTime> DATAPROGRAMADAINICIO { get; set; }
        public Nullable<System.DateTime> DATAPROGRAMADAFIM { get; set; }
        public string NSUIMPORTACAO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CTRCSTATUS CTRCSTATUS { get; set; }
        public virtual CTRCTOMADORTIPO CTRCTOMADORTIPO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        public virtual ICollection<CTRCNOTARELAC> CTRCNOTARELAC { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
        public virtual ICollection<DUPLICATA> LISTADUPLICATARELAC { get; set; }
    }
}
