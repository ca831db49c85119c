namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order item to ship today, one row per invoice-today entry of the period.
    /// </summary>
    public class SC_PedidoItemEmbarcarHoje
    {
    }
}
