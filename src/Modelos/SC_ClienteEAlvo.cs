/*
 * Holds one flat row as settable auto-properties with no logic; each value is copied in by the
 * caller and none is derived from another field. Most value types are nullable, so missing data
 * reads as null; the exceptions are the plain int ORDENACAO and ISALVO, which read 0 when unset.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CamadaDados.Modelos
{
    public class SC_ClienteEAlvo
    {
        /// <summary>
        /// IDCLIENTE is a String here, while RL_Orcamento exposes a nullable int IDCLIENTE and a
        /// string IDCLIENTEALVO.
        /// </summary>
        public String IDCLIENTE { get; set; }
        public String NOME { get; set; }
        public String CNPJCPF { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public String VENDEDOR { get; set; }
        public Nullable<DateTime> DATACRIACAO { get; set; }
        public String NOMEFANTASIA { get; set; }
        public Nullable<int> IDCIDADEPRI { get; set; }
        public String CIDADEPRI { get; set; }
        public String UFPRI { get; set; }
        public String BAIRROPRI { get; set; }
        public String RUAPRI { get; set; }
        public String NOMECONTATOPRI { get; set; }
        public String NUMEROPRI { get; set; }
        public String CEPPRI { get; set; }
        public String EMAILPRI { get; set; }
        public String COMPLEMENTOPRI { get; set; }
        public Nullable<int> IDCLIENTETIPO { get; set; }
        public Nullable<Int16> CIFFOB { get; set; }
        public Nullable<int> IDTIPOCADASTRO { get; set; }
        public Nullable<bool> ISREPOSICAOESTOQUE { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<bool> LIMITECREDITO { get; set; }
        public Nullable<bool> ISOPTANTEPELOSIMPLES { get; set; }
        public Nullable<bool> ISCONTRIBUINTE { get; set; }
        public Nullable<bool> ISDESCISS { get; set; }
        public Nullable<bool> ISCADASTRADOSUFRAMA { get; set; }
        public Nullable<Int16> DIASEMANA { get; set; }
        public Nullable<int> IDPERIODICIDADE { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        /// <summary>
        /// DESCATIVO is stored text set alongside the nullable ATIVO flag; it is not computed from
        /// ATIVO, so the two can disagree if only one is updated.
        /// </summary>
        public String DESCATIVO { get; set; }
        public Nullable<int> IDSEGMENTO { get; set; }
        public String SEGMENTO { get; set; }
        public String TELEFONE1PRI { get; set; }
        public int ORDENACAO { get; set; }
        /// <summary>
        /// ISALVO is an int, not a bool, so any value, not only 0 and 1, can be stored.
        /// </summary>
        public int ISALVO { get; set; }
        public Nullable<int> IDARQUIVO { get; set; }
        public String INFOENTREGA { get; set; }
        public String INFOPRODUCAO { get; set; }
        public String INFOFATURAMENTO { get; set; }
        public String INSCRESTADUAL { get; set; }
        public String CODIGOSUFRAMA { get; set; }
        /// <summary>
        /// VALIDADESUFRAMA is a nullable date held apart from CODIGOSUFRAMA and the
        /// ISCADASTRADOSUFRAMA flag; no rule here ties the three together.
        /// </summary>
        public Nullable<DateTime> VALIDADESUFRAMA { get; set; }
        public Nullable<int> TIPOUTILIZACAO { get; set; }
        public Nullable<int> IDEMPPADRAO { get; set; }
    }
}
