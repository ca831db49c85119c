/*
 * Adds one text property, DESCTIPOCONFORMIDADE, to the partial SC_RelConformidade.
 */
namespace CamadaDados.Modelos
{

    public partial class SC_RelConformidade
    {
        public string DESCTIPOCONFORMIDADE { get; set; }
    }
}
