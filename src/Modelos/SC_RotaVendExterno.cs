/*
 * Nullable IDCLIENTE, IDVEN, DIASEMANA, period and visit values stored as public fields, not
 * properties, so property-based binding skips them.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_RotaVendExterno
    {
        public int? IDCLIENTE;
        public string IDCLIENTEALVO;
        public int? IDVEN;
        public int? DIASEMANA;
        public short? PERIODODIAS;
        public short? PERIODOMESES;
        public DateTime? DATAULTIMAVISITA;
        public string NOMECONTATO;
    }
}
