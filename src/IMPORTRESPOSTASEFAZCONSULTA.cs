/*
 * Entity with the same IDEMP, IDTIPOORIGEM and NSU columns as IMPORTRESPOSTASEFAZ plus a required
 * DATACONSULTA date, and navigations to the same two entities.
 */
using System;

namespace CamadaDados
{
    public partial class IMPORTRESPOSTASEFAZCONSULTA
    {
        public int IDEMP { get; set; }
        public int IDTIPOORIGEM { get; set; }
        public string NSU { get; set; }
        public System.DateTime DATACONSULTA { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual IMPORTRESPOSTASEFAZTIPOORIGEM IMPORTRESPOSTASEFAZTIPOORIGEM { get; set; }
    }
}
