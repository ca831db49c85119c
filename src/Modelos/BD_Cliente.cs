/*
 * Holds one client row as flat properties, mostly nullable. Lookups such as IDSEGMENTO,
 * IDCLIENTETIPO, IDTIPOCADASTRO, IDVEN and IDCONDPAG are kept as integer ids, not as linked
 * objects. Only IDCLIENTE and ATIVO are non-nullable value types, so on a new instance they read
 * as 0 and false while every other member reads as null. Some columns use a different type here
 * than in the shared UN_ClienteEAlvo view, which converts them.
 */
using System;

#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_Cliente
    {
        public int IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string NOME { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRESTADUAL { get; set; }
        public int? IDTIPOCADASTRO { get; set; }
        public int? IDCLIENTEMASTER { get; set; }
        /// <summary>
        /// Text, the same type as BD_ClienteAlvo.IDCLIENTE, so it holds the same kind of key as a
        /// target row, not the int IDCLIENTE above.
        /// </summary>
        public string IDCLIENTEALVO { get; set; }
        public string EMAILXML { get; set; }
        /// <summary>
        /// Stored as short?, while UN_ClienteEAlvo exposes ISENDENTREGADIFERENTE as bool.
        /// RL_ClienteUnion maps 0 or null to false and any nonzero value to true.
        /// </summary>
        public short? ISENDENTREGADIFERENTE { get; set; }
        public string INFOENTREGA { get; set; }
        public int? IDCLIENTETIPO { get; set; }
        public bool ATIVO { get; set; }
        public bool? LIMITECREDITO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public string MOTIVOBLOQUEIO { get; set; }
        public int? IDARQUIVO { get; set; }
        public short? DIASEMANA { get; set; }
        /// <summary>
        /// int? here, but the union view narrows it to short? through Convert.ToInt16.
        /// </summary>
        public int? IDPERIODICIDADE { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string CODIGOSUFRAMA { get; set; }
        public string PESSOAFISOUJUR { get; set; }
        public bool? ISOPTANTEPELOSIMPLES { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public int? IDTIPOPRAZO { get; set; }
        public int? IDSEGMENTO { get; set; }
        public int? IDCONDPAG { get; set; }
        public int? IDVEN { get; set; }
        public short? CIFFOB { get; set; }
        public int? IDTRA { get; set; }
        public int? IDTRAREDESPACHO { get; set; }
        public int? IDCARRO { get; set; }
        public bool? ISDESCISS { get; set; }
        public bool? ISCONTRIBUINTE { get; set; }
        public string MOTIVOSEMROTA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public bool? ISREPOSICAOESTOQUE { get; set; }
        public bool? ISCADASTRADOSUFRAMA { get; set; }
        public DateTime? VALIDADESUFRAMA { get; set; }
        public short? TIPOUTILIZACAO { get; set; }
        public decimal? LATITUDE { get; set; }
        public decimal? LONGITUDE { get; set; }
        public string FACEBOOK { get; set; }
        public string TWITTER { get; set; }
        public string INSTAGRAM { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public bool? TEMCARTAIPI { get; set; }
        public int? IDEMPPADRAO { get; set; }
        public int? IDRAMOATIVIDADE { get; set; }




    }
}
