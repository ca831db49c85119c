/*
 * Holds a BANCO record: string fields such as CODIGOBANCO and AGENCIA, optional integer fields
 * from NOSSONUMIFIXO to DIGITO, a required IDEMP, and collections of CAIXA and
 * DUPCNABNUMEROCORRESPONDENTE objects. There is no logic beyond the constructor.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class BANCO
    {
        public BANCO()
        {
            // Both collections start empty rather than null, so callers can enumerate or add to
            // them on a fresh object. Each is a HashSet, so adding an element already present
            // leaves the count unchanged.
            this.CAIXA = new HashSet<CAIXA>();
            this.DUPCNABNUMEROCORRESPONDENTE = new HashSet<DUPCNABNUMEROCORRESPONDENTE>();
        }
    
        public int IDBANCO { get; set; }
        public string NOMEBANCO { get; set; }
        public string CODIGOBANCO { get; set; }
        public string CODIGOMOEDA { get; set; }
        public string CARTEIRA { get; set; }
        public string AGENCIA { get; set; }
        public string CONTACORRENTE { get; set; }
        public Nullable<int> NOSSONUMIFIXO { get; set; }
        public Nullable<int> BARRAFIXO { get; set; }
        public string DACCONTACORRENTE { get; set; }
        public Nullable<int> NOSSONUMI1 { get; set; }
        public Nullable<int> NOSSONUMI2 { get; set; }
        public Nullable<int> NOSSONUMQ1 { get; set; }
        public Nullable<int> NOSSONUMQ2 { get; set; }
        public string CONVENIO { get; set; }
        public Nullable<int> DIGITO { get; set; }
        public string CONTAMOVIMENTO { get; set; }
        public string CONTACOBRANCA { get; set; }
        /// <summary>
        /// IDEMP is a plain int, so it reads 0 until set, unlike the nullable integer fields above.
        /// </summary>
        public int IDEMP { get; set; }
        public string CODIGOEMPRESA { get; set; }
        /// <summary>
        /// The REMESSA strings are separate values from CARTEIRA, CODIGOBANCO and CODIGOMOEDA, and
        /// nothing here copies one into another.
        /// </summary>
        public string CARTEIRAREMESSA { get; set; }
        public string CODIGOBANCOREMESSA { get; set; }
        public string CODIGOMOEDAREMESSA { get; set; }
    
        public virtual ICollection<CAIXA> CAIXA { get; set; }
        public virtual ICollection<DUPCNABNUMEROCORRESPONDENTE> DUPCNABNUMEROCORRESPONDENTE { get; set; }
    }
}
