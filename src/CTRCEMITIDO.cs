/*
 * Holds one CTRCEMITIDO record: emitting EMPRESA, three CLIENTE parties, CTE number, series and
 * access key, CFOP, freight and cargo values, and the set of ICMS bases, rates and amounts. It
 * references lookup types for tomador role and type, payment condition, status and user. It keeps
 * collections of linked NOTA relations and several duplicate types. The constructor makes every
 * collection an empty set before use.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CTRCEMITIDO
    {
        /// <summary>
        /// Creates all five collections as empty HashSets, so Add works on a new instance without
        /// null checks.
        /// </summary>
        public CTRCEMITIDO()
        {
            this.CTRCEMITIDONOTARELAC = new HashSet<CTRCEMITIDONOTARELAC>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
            this.DUPLICATACOMPRA = new HashSet<DUPLICATACOMPRA>();
            this.DUPLICATAINAD = new HashSet<DUPLICATAINAD>();
            // LISTADUPLICATA is a second DUPLICATA collection, kept apart from DUPLICATA, so the
            // two sets are filled independently.
            this.LISTADUPLICATA = new HashSet<DUPLICATA>();
        }
    
        public int IDCTRCEMITIDO { get; set; }
        /// <summary>
        /// These three party ids are non-nullable ints and read 0 on a new instance.
        /// IDCLIENTETOMADOR, further down, is nullable.
        /// </summary>
        public int IDEMPEMITENTE { get; set; }
        public int IDCLIENTEREMETENTE { get; set; }
        public int IDCLIENTEDESTINATARIO { get; set; }
        /// <summary>
        /// SERIESEFAZ is a nullable int, while SERIECODIGO is free text. The same SERIECODIGO and
        /// NUMEROCTE names and types appear on CTRCEMITIDORECNUM.
        /// </summary>
        public Nullable<int> SERIESEFAZ { get; set; }
        public string SERIECODIGO { get; set; }
        public int NUMEROCTE { get; set; }
        public string CHAVEACESSOCTE { get; set; }
        /// <summary>
        /// Non-nullable, so an unset emission date reads DateTime.MinValue.
        /// </summary>
        public System.DateTime DATAEMISSAO { get; set; }
        public string CODCFOP { get; set; }
        public string NATOPERACAO { get; set; }
        public string RNTRC { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORCARGA { get; set; }
        public Nullable<decimal> PESODECLARADO { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public Nullable<int> IDTIPOTOMADOR { get; set; }
        public Nullable<int> IDPAPELTOMADOR { get; set; }
        public Nullable<int> IDCLIENTETOMADOR { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public string INFOADICIONALFISCO { get; set; }
        public string CSTICMS { get; set; }
        /// <summary>
        /// Every ICMS base, rate and amount is a nullable decimal. A sum such as BASEICMS *
        /// ALIQICMS yields null if either side has no value.
        /// </summary>
        public Nullable<decimal> BASEICMS { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public Nullable<decimal> VALORICMS { get; set; }
        public Nullable<decimal> PERCREDUCAOBASE { get; set; }
        public Nullable<decimal> BASEICMSSTRETIDO { get; set; }
        public Nullable<decimal> VALORICMSSTRETIDO { get; set; }
        public Nullable<decimal> ALIQICMSSTRETIDO { get; set; }
        public Nullable<decimal> VALORICMSCREDITO { get; set; }
        public Nullable<decimal> ALIQFCPUFFIM { get; set; }
        public Nullable<decimal> VALORFCPUFFIM { get; set; }
        public Nullable<decimal> ALIQICMSINTER { get; set; }
        public Nullable<decimal> VALORICMSUFINI { get; set; }
        /// <summary>
        /// Plain bool, false on a new instance.
        /// </summary>
        public bool ISEXPORTADO { get; set; }
        public string CODSTATUSMOV { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
    
        /// <summary>
        /// Three references of the same CLIENTE type, one per party, match the
        /// IDCLIENTEDESTINATARIO, IDCLIENTEREMETENTE and IDCLIENTETOMADOR ids above.
        /// </summary>
        public virtual CLIENTE CLIENTEDESTINATARIO { get; set; }
        public virtual CLIENTE CLIENTEREMETENTE { get; set; }
        public virtual CLIENTE CLIENTETOMADOR { get; set; }
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
        public virtual CTRCTOMADORPAPEL CTRCTOMADORPAPEL { get; set; }
        public virtual CTRCTOMADORTIPO CTRCTOMADORTIPO { get; set; }
        /// <summary>
        /// The EMPRESAEMITENTE reference sits beside the IDEMPEMITENTE scalar.
        /// </summary>
        public virtual EMPRESA EMPRESAEMITENTE { get; set; }
        public virtual STATUSMOV STATUSMOV { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual ICollection<CTRCEMITIDONOTARELAC> CTRCEMITIDONOTARELAC { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
        public virtual ICollection<DUPLICATACOMPRA> DUPLICATACOMPRA { get; set; }
        public virtual ICollection<DUPLICATAINAD> DUPLICATAINAD { get; set; }
        public virtual ICollection<DUPLICATA> LISTADUPLICATA { get; set; }
    }
}
