/*
 * Maps one IDRAMOATIVIDADE to a CODCFOP and NATUREZAOPERACAO text, with a reference to the
 * CLIENTERAMOATIVIDADE type.
 */
namespace CamadaDados
{
    public partial class CTRCEMITIDOTRIBUTACAOCFOP
    {
        public int IDTRIBCFOPCTRC { get; set; }
        public int IDRAMOATIVIDADE { get; set; }
        public string CODCFOP { get; set; }
        public string NATUREZAOPERACAO { get; set; }
    
        public virtual CLIENTERAMOATIVIDADE CLIENTERAMOATIVIDADE { get; set; }
    }
}
