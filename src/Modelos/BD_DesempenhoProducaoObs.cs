/*
 * Holds an IDDESEMPENHOOBS, an IDDESEMPENHO and OBSERVACAO text, with no logic.
 */
namespace CamadaDados.Modelos
{
    public class BD_DesempenhoProducaoObs
    {
        /// <summary>
        /// Each field is read and written only through its same-named property below, which behaves
        /// like an auto-property.
        /// </summary>
        private int iDDESEMPENHOOBS;
        private int iDDESEMPENHO;
        private string oBSERVACAO;

        public int IDDESEMPENHOOBS { get => iDDESEMPENHOOBS; set => iDDESEMPENHOOBS = value; }
        public int IDDESEMPENHO { get => iDDESEMPENHO; set => iDDESEMPENHO = value; }
        public string OBSERVACAO { get => oBSERVACAO; set => oBSERVACAO = value; }
    }
}
