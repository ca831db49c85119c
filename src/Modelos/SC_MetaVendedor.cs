namespace CamadaDados.Modelos
{
    /// <summary>
    /// Seller target row of a goal, returned by the script query of the goal's sellers.
    /// </summary>
    public class SC_MetaVendedor
    {
    }
}
