namespace CamadaDados.Modelos
{
    /// <summary>
    /// Ink record.
    /// </summary>
    public class BD_Tinta
    {
        public int IDTINTA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
