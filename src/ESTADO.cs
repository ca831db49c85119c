/*
 * Holds one ESTADO row with CODIBGE and SIGLA as strings, nullable FCP, ALIQINTERNA and
 * IDREGIAOPRECO values, and related rows. The constructor sets all six collections to empty
 * HashSets, while the single REGIAOPRECO reference stays null until set.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class ESTADO
    {
        public ESTADO()
        {
            this.CIDADEs = new HashSet<CIDADE>();
            this.ENDERECO = new HashSet<ENDERECO>();
            this.CLIENTEALVO = new HashSet<CLIENTEALVO>();
            this.TRIBICMSST = new HashSet<TRIBICMSST>();
            this.TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
            this.WEBSERVICENFE = new HashSet<WEBSERVICENFE>();
        }
    
        public string CODIBGE { get; set; }
        public string SIGLA { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// Nullable short, narrower than the nullable int IDPAIS on ENDERECO, so values above 32767
        /// that fit there cannot be stored here.
        /// </summary>
        public Nullable<short> IDPAIS { get; set; }
        public Nullable<decimal> FCP { get; set; }
        public Nullable<decimal> ALIQINTERNA { get; set; }
        public Nullable<int> IDREGIAOPRECO { get; set; }
        public virtual ICollection<CIDADE> CIDADEs { get; set; }
        public virtual REGIAOPRECO REGIAOPRECO { get; set; }
        /// <summary>
        /// Named ENDERECO although it is a collection, unlike the plural CIDADEs above.
        /// </summary>
        public virtual ICollection<ENDERECO> ENDERECO { get; set; }
        public virtual ICollection<CLIENTEALVO> CLIENTEALVO { get; set; }
        public virtual ICollection<TRIBICMSST> TRIBICMSST { get; set; }
        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
        public virtual ICollection<WEBSERVICENFE> WEBSERVICENFE { get; set; }
    }
}
