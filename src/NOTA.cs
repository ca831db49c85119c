/*
 * Holds one NOTA header: keys, dates, money totals, tri-state flags and approximate-tax summary
 * fields, followed by references to related records and collections of dependent ones. Items live
 * in NOTAITEM, which repeats IDEMP and IDNOTA and carries a NOTA back-reference. NOTA also links
 * directly to NOTACOMPRA and DUPLICATA objects through two list collections.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class NOTA
    {
        /// <summary>
        /// Starts all seven collections empty so items, events and links can be added to a new NOTA
        /// at once; a setter can still replace any of them with null later.
        /// </summary>
        public NOTA()
        {
            this.NOTAITEM = new HashSet<NOTAITEM>();
            this.CTRCEMITIDONOTARELAC = new HashSet<CTRCEMITIDONOTARELAC>();
            this.CTRCNOTARELAC = new HashSet<CTRCNOTARELAC>();
            this.NOTANFEEVENTO = new HashSet<NOTANFEEVENTO>();
            this.NOTANFERESPOSTA = new HashSet<NOTANFERESPOSTA>();
            this.LISTANOTACOMPRARELAC = new HashSet<NOTACOMPRA>();
            this.LISTADUPLICATARELAC = new HashSet<DUPLICATA>();
        }
        
        /// <summary>
        /// IDEMP and IDNOTA are plain ints, so a new NOTA holds zero in both until they are
        /// assigned.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        /// <summary>
        /// IDCLIENTE is nullable, so a NOTA can exist with no CLIENTE key at all.
        /// </summary>
        public Nullable<int> IDCLIENTE { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// Every date in this block is nullable, so an unset date reads as null and not
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public Nullable<System.DateTime> DATAENTREGAREAL { get; set; }
        public Nullable<System.DateTime> DATAPREVENTREGA { get; set; }
        public Nullable<System.DateTime> DATASEFAZ { get; set; }
        public Nullable<System.DateTime> DATACANCELAMENTO { get; set; }
        /// <summary>
        /// The four money totals and both weights are nullable decimals, so a missing total stays
        /// distinct from a real zero; sums over them must handle null.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORAFATURAR { get; set; }
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDNAT { get; set; }
        /// <summary>
        /// IDTIPOMOV is a plain int, unlike the nullable IDs around it, so it defaults to zero when
        /// not assigned.
        /// </summary>
        public int IDTIPOMOV { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDTRAREDESPACHO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDSTATUSSUFRAMA { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        /// <summary>
        /// Every flag on NOTA is a nullable bool with three states, true, false and null, so a test
        /// such as ISBALCAO == true treats null the same as false.
        /// </summary>
        public Nullable<bool> TEMINCENTIVOPIS { get; set; }
        public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
        public Nullable<bool> TEMINCENTIVOIPI { get; set; }
        public Nullable<bool> TEMINCENTIVOICMS { get; set; }
        public Nullable<bool> ISBALCAO { get; set; }
        public Nullable<bool> ISFRETEFOB { get; set; }
        public Nullable<bool> ISNOTAIMPRESSA { get; set; }
        public Nullable<bool> ISROMANEIOIMPRESSO { get; set; }
        public Nullable<bool> ISROMANEIOAVULSO { get; set; }
        public Nullable<bool> ISEXPORTADO { get; set; }
        public Nullable<bool> ISEMAILENVIADO { get; set; }
        public string SERIE { get; set; }
        public string CODIGOPBH { get; set; }
        public Nullable<int> IDCFOPTRIB { get; set; }
        /// <summary>
        /// These five fields have the same types as Versao, Fonte and the nullable decimal amounts
        /// on NCMs_Tributos, so values can be copied across without conversion.
        /// </summary>
        public string TRIBAPROXVERSAO { get; set; }
        public string TRIBAPROXFONTE { get; set; }
        public Nullable<decimal> TRIBAPROXVALORFEDERAL { get; set; }
        public Nullable<decimal> TRIBAPROXVALORESTADUAL { get; set; }
        public Nullable<decimal> TRIBAPROXVALORMUNICIPAL { get; set; }
        public string CHAVEACESSO { get; set; }
        public Nullable<bool> ISDPGERADA { get; set; }
        public Nullable<decimal> VALOROUTROS { get; set; }
        public Nullable<bool> ISFINALIZADOEXPEDICAO { get; set; }
        public string DISPOSITIVOLEGAL { get; set; }
        public Nullable<int> IDSTATUSTRANSMISSAO { get; set; }
        public string NUMERORPSNFSE { get; set; }
        public Nullable<bool> ISIPIBALCAOSUSPENSO { get; set; }
    
        /// <summary>
        /// Single references start null, because the constructor creates only the collections.
        /// </summary>
        public virtual CARRO CARRO { get; set; }
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual PRODFORMAFISCAL PRODFORMAFISCAL { get; set; }
        public virtual STATUSMOV STATUSMOV { get; set; }
        public virtual STATUSSUFRAMA STATUSSUFRAMA { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        /// <summary>
        /// TRANSPORTADORAREDESPACHO shares the TRANSPORTADORA type, so one NOTA can reference two
        /// distinct TRANSPORTADORA records at once.
        /// </summary>
        public virtual TRANSPORTADORA TRANSPORTADORAREDESPACHO { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual ICollection<NOTAITEM> NOTAITEM { get; set; }
        public virtual TIPOMOVIMENTO TIPOMOVIMENTO { get; set; }
        public virtual ICollection<CTRCEMITIDONOTARELAC> CTRCEMITIDONOTARELAC { get; set; }
        public virtual ICollection<CTRCNOTARELAC> CTRCNOTARELAC { get; set; }
        public virtual NOTASTATUSTRANSMISSAO NOTASTATUSTRANSMISSAO { get; set; }
        public virtual ICollection<NOTANFEEVENTO> NOTANFEEVENTO { get; set; }
        public virtual ICollection<NOTANFERESPOSTA> NOTANFERESPOSTA { get; set; }
        /// <summary>
        /// These two collections hold NOTACOMPRA and DUPLICATA objects directly, with no link class
        /// in between; NOTACOMPRA declares LISTANOTARELAC, a collection of NOTA, on its side.
        /// </summary>
        public virtual ICollection<NOTACOMPRA> LISTANOTACOMPRARELAC { get; set; }
        public virtual ICollection<DUPLICATA> LISTADUPLICATARELAC { get; set; }
    }
}
