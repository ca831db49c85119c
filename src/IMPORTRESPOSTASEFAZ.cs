/*
 * Entity holding an XML payload with its NSU and DESCSCHEMA strings and two optional dates. Its
 * required IDEMP and IDTIPOORIGEM sit alongside navigations to EMPRESA and
 * IMPORTRESPOSTASEFAZTIPOORIGEM.
 */
using System;

namespace CamadaDados
{
    public partial class IMPORTRESPOSTASEFAZ
    {
        public int IDEMP { get; set; }
        public int IDTIPOORIGEM { get; set; }
        public string NSU { get; set; }
        public string DESCSCHEMA { get; set; }
        public string XML { get; set; }
        public Nullable<System.DateTime> DATASEFAZ { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual IMPORTRESPOSTASEFAZTIPOORIGEM IMPORTRESPOSTASEFAZTIPOORIGEM { get; set; }
    }
}
