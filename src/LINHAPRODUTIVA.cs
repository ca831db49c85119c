/*
 * Entity keyed by IDLINHAPRODUTIVA holding minimum and maximum limit pairs, an ATIVA flag,
 * NUMCORES and HORASDISPONIVEIS. It has navigations to CENTROCUSTO and two OPERADOR rows, plus
 * four child collections that the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class LINHAPRODUTIVA
    {
        public LINHAPRODUTIVA()
        {
            this.ORDEMPRODLANC = new HashSet<ORDEMPRODLANC>();
            this.ORDEMPRODUCAO = new HashSet<ORDEMPRODUCAO>();
            this.TEMPOPRODUCAO = new HashSet<TEMPOPRODUCAO>();
            this.DESEMPENHOPRODUCAO = new HashSet<DESEMPENHOPRODUCAO>();
        }

        public int IDLINHAPRODUTIVA { get; set; }
        public string NOME { get; set; }
        public Nullable<int> IDCENTROCUSTO { get; set; }
        /// <summary>
        /// The LARGURA and CHAPA limits are strings while the GRAMATURA limits are nullable ints,
        /// so only the GRAMATURA pair can be compared numerically without parsing.
        /// </summary>
        public string LARGURAMINIMA { get; set; }
        public string LARGURAMAXIMA { get; set; }
        public string CHAPAMINIMA { get; set; }
        public string CHAPAMAXIMA { get; set; }
        public Nullable<int> GRAMATURAMINIMA { get; set; }
        public Nullable<int> GRAMATURAMAXIMA { get; set; }
        /// <summary>
        /// ATIVA is a plain bool, so a new instance starts as false until it is set.
        /// </summary>
        public bool ATIVA { get; set; }
        public Nullable<int> NUMCORES { get; set; }
        public Nullable<int> IDOPERADOR { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public string DESCRICAOTECNICA { get; set; }
        public Nullable<int> IDOPERADORCOORD { get; set; }
        public Nullable<TimeSpan> HORASDISPONIVEIS { get; set; }
        
        public virtual CENTROCUSTO CENTROCUSTO { get; set; }
        public virtual ICollection<ORDEMPRODLANC> ORDEMPRODLANC { get; set; }
        public virtual ICollection<ORDEMPRODUCAO> ORDEMPRODUCAO { get; set; }
        /// <summary>
        /// OPERADOR and COORDENADOR are both typed OPERADOR, next to IDOPERADOR and
        /// IDOPERADORCOORD, so code must use the property that matches the role it means.
        /// </summary>
        public virtual OPERADOR OPERADOR { get; set; }
        public virtual OPERADOR COORDENADOR { get; set; }
        public virtual ICollection<TEMPOPRODUCAO> TEMPOPRODUCAO { get; set; }
        public virtual ICollection<DESEMPENHOPRODUCAO> DESEMPENHOPRODUCAO { get; set; }
    }
}
