/*
 * Note row whose computed members decide whether the note counts and what gap remains between its
 * financial value and VALORDP.
 */
using System;
namespace CamadaDados.Modelos {
public class SC_PortaC {


    public int IDNOTA { get; set; }
    public int? IDCLIENTE { get; set; }
    public string NUMERONOTA { get; set; }
    public string CHAVEACESSO { get; set; }
    public Decimal? VALORBRUTO { get; set; }
    public Decimal? VALORLIQUIDO { get; set; }
    public Decimal? VALORFINANCEIRO { get; set; }
    public Decimal? PESOLIQUIDO { get; set; }
    public string SERIE { get; set; }
    public string CORTEXTO { get; set; }
    public string MAXNUMERODP { get; set; }
    public int? RELCANCELADO { get; set; }
    public string TIPOTRANSP { get; set; }


    public string CODNAT { get; set; }


    public string DESCCONDPAGAMENTO { get; set; }
    
    public decimal? VALORDP { get; set; }


    /// <summary>
    /// Zero when the note does not count or when TIPOTRANSP is "ORC". Otherwise it is
    /// VALORFINANCEIRO minus VALORDP with nulls taken as 0, e.g. 150 and 100 gives 50.
    /// </summary>
    public decimal VALORDIFERENCA { get {
            return (!ISCONTABILIZADO || TIPOTRANSP == "ORC") ? 0 : (VALORFINANCEIRO ?? 0) - (VALORDP ?? 0); } }
 
    public string NOMECLIENTE { get; set; }

    public string UF { get; set; }

    public string STATUSTRANSMISSAO { get; set; }

    public bool JATRANSMITIDA { get; set; }

    public bool USATRIBUTO { get; set; }

    
    /// <summary>
    /// False only when GERABOLETO is true and either RELCANCELADO is 1 or CODNAT is "5.551" or
    /// "6.551". Otherwise it is true, so a note without GERABOLETO always counts.
    /// </summary>
    public bool ISCONTABILIZADO { get { return GERABOLETO && (RELCANCELADO == 1 || CODNAT == "5.551" || CODNAT == "6.551") ? false : true;} }
    


    public bool GERABOLETO { get; set; }

    public bool? ISDEVOLUCAO { get; set; }

}
}
