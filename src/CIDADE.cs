/*
 * Holds a CIDADE record with one ESTADO reference and five collections: CIDADEINSENTIVOFISCALs,
 * ENDERECO, BAIRRO, CIDADEEMPRESA and TRIBISS. The constructor creates each collection empty, and
 * the class has no other logic.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CIDADE
    {
        public CIDADE()
        {
            // Each set starts empty, so code can add related objects to a new CIDADE at once.
            // Adding an object that is already present has no effect.
            this.CIDADEINSENTIVOFISCALs = new HashSet<CIDADEINSENTIVOFISCAL>();
            this.ENDERECO = new HashSet<ENDERECO>();
            this.BAIRRO = new HashSet<BAIRRO>();
            this.CIDADEEMPRESA = new HashSet<CIDADEEMPRESA>();
            this.TRIBISS = new HashSet<TRIBISS>();
        }
    
        public string CODIBGE { get; set; }
        public string UF { get; set; }
        public string NOME { get; set; }
        public string NOMEABREV { get; set; }
        public Nullable<short> REGIAOMETRO { get; set; }
        public Nullable<short> PRAZOENTREGA { get; set; }
        /// <summary>
        /// LATITUDE and LONGITUDE are strings here, whereas CLIENTE keeps them as nullable
        /// decimals, so values passed between the two need conversion.
        /// </summary>
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public int IDCIDADE { get; set; }
        public Nullable<short> IDREGIAO { get; set; }
        public Nullable<int> REGFRETE { get; set; }
        public Nullable<short> ROTAENTREGA { get; set; }
    
        public virtual ESTADO ESTADO { get; set; }
        public virtual ICollection<CIDADEINSENTIVOFISCAL> CIDADEINSENTIVOFISCALs { get; set; }
        public virtual ICollection<ENDERECO> ENDERECO { get; set; }
        public virtual ICollection<BAIRRO> BAIRRO { get; set; }
        public virtual ICollection<CIDADEEMPRESA> CIDADEEMPRESA { get; set; }
        public virtual ICollection<TRIBISS> TRIBISS { get; set; }
    }
}
