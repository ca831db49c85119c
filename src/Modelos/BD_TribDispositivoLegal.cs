/*
 * A plain id-and-description row with no behaviour; DESCRICAO may be null.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Legal provision.
    /// </summary>
    public class BD_TribDispositivoLegal
    {
        public int IDDISPOSITIVOLEGAL { get; set; }
        public string DESCRICAO { get; set; }
    }
}
