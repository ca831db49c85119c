using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Edition search row: the client and product an edition is linked to, with the edition data.
    /// </summary>
    public class SC_EdicaoPesq
    {
        public string IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public int IDPROD { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public string DESCCYRELSTATUS { get; set; }

        public int IDEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public bool? ATIVO { get; set; }
        public int? IDSTATUSCYREL { get; set; }
        public int? QUANTCYREL { get; set; }
        public int? CODARQUIVO { get; set; }
        public bool? ISLOGO { get; set; }
    }
}
