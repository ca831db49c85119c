namespace CamadaDados.Modelos
{
    /// <summary>
    /// Customer activity branch.
    /// </summary>
    public class BD_ClienteRamoAtividade
    {
        public int IDRAMOATIVIDADE { get; set; }
        public string DESCRICAO { get; set; }
    }
}
