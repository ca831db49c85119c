/*
 * Holds an operator record with a status label. Because ATIVO is bool?, both null and false yield
 * Inativo, and only true yields Ativo.
 */
namespace CamadaDados.Modelos
{
    public class SC_Operador
    {
        public int IDOPERADOR { get; set; }
        public string NOME { get; set; }
        public bool? ATIVO { get; set; }
        public int? IDTIPO { get; set; }
        public string DESCTIPO { get; set; }
        public string DESCATIVO {
            get
            {
                if (ATIVO == true)
                    return "Ativo";

                return "Inativo";
            } }
    }
}
