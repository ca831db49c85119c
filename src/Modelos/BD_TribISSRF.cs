namespace CamadaDados.Modelos
{
    /// <summary>
    /// ISS withholding rule by the issuer's Simples option.
    /// </summary>
    public class BD_TribISSRF
    {
        public bool EMITENTEISOPTANTEPELOSIMPLES { get; set; }
        public bool ISSRETIDO { get; set; }
    }
}
