/*
 * Plain model with the fields of EMISSOR_CABECALHO, with IDMOV placed last and IDCONDPAG in place
 * of CODCPG. System is imported only for the DateTime? type of dhEmi and dhSaiEnt.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Invoice header for one movement; IDCONDPAG holds the payment condition code.
    /// </summary>
    public class BD_EmissorCabecalho
    {
        public string versao { get; set; }
        public string Id { get; set; }
        public string cUF { get; set; }
        public string cNF { get; set; }
        public string natOp { get; set; }
        /// <summary>
        /// Every tag field is a string or a nullable value, so a header can be built and filled one
        /// field at a time. IDMOV is the only non-nullable field and starts at 0.
        /// </summary>
        public int? indPag { get; set; }
        public string indPagDesc { get; set; }
        public int? IDCONDPAG { get; set; }
        public int? mod { get; set; }
        public string serie { get; set; }
        public string nNF { get; set; }
        public DateTime? dhEmi { get; set; }
        public DateTime? dhSaiEnt { get; set; }
        public int? tpNF { get; set; }
        public int? idDest { get; set; }
        public string cMunFG { get; set; }
        public int? tpImp { get; set; }
        public string cDV { get; set; }
        public int? tpAmb { get; set; }
        public int? finNFe { get; set; }
        public int? indFinal { get; set; }
        public int? indPres { get; set; }
        public int? procEmi { get; set; }
        public string verProc { get; set; }
        public int IDMOV { get; set; }
    }
}
