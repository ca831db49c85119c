/*
 * Invoice-header row keyed by IDMOV. Its lowercase fields carry the names of the Brazilian NF-e
 * identification tags (cUF, nNF, dhEmi, tpAmb and the rest), and each one is a string or a
 * nullable value, so any of them may be missing.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_CABECALHO
    {
        public int IDMOV { get; set; }
        public string versao { get; set; }
        public string Id { get; set; }
        public string cUF { get; set; }
        public string cNF { get; set; }
        public string natOp { get; set; }
        public Nullable<int> indPag { get; set; }
        /// <summary>
        /// indPagDesc and CODCPG sit beside the tag fields; BD_EmissorCabecalho has the same
        /// columns, with IDCONDPAG where this class has CODCPG.
        /// </summary>
        public string indPagDesc { get; set; }
        public Nullable<int> CODCPG { get; set; }
        public Nullable<int> mod { get; set; }
        public string serie { get; set; }
        public string nNF { get; set; }
        public Nullable<System.DateTime> dhEmi { get; set; }
        public Nullable<System.DateTime> dhSaiEnt { get; set; }
        public Nullable<int> tpNF { get; set; }
        public Nullable<int> idDest { get; set; }
        public string cMunFG { get; set; }
        public Nullable<int> tpImp { get; set; }
        public string cDV { get; set; }
        public Nullable<int> tpAmb { get; set; }
        public Nullable<int> finNFe { get; set; }
        public Nullable<int> indFinal { get; set; }
        public Nullable<int> indPres { get; set; }
        public Nullable<int> procEmi { get; set; }
        public string verProc { get; set; }
    }
}
