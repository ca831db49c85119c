/*
 * Holds one contact person of a client. It is tied to BD_Cliente through the int IDCLIENTE and
 * told apart from other contacts by IDCONTATO. ATIVO is a short? here, not a bool as on
 * BD_Cliente.
 */
using System;

#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteContato
    {
        public int IDCLIENTE { get; set; }
        public int IDCONTATO { get; set; }
        public string NOME { get; set; }
        public string EMAIL { get; set; }
        public string TELEFONE { get; set; }
        public string RAMAL { get; set; }
        public string FAX { get; set; }
        public string FUNCAO { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODUSUARIO { get; set; }
        public short? ATIVO { get; set; }
        public DateTime? DATANASCIMENTO { get; set; }




    }
}
