/*
 * Plain BD_Notificacao record with two user codes and three nullable timestamps. ISCHAMADO is a
 * Nullable<bool>, so null differs from false and tests must use == true.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Notificacao
    {
        public int IDNOT { get; set; }
        public string DESCRICAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string CODUSUARIONOT { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATANOT { get; set; }
        public Nullable<System.DateTime> DATAVISUALIZACAO { get; set; }
        public Nullable<bool> ISCHAMADO { get; set; }
    }
}
