/*
 * Mutable header record holding identifiers, a status byte, flags, history text and display names,
 * with no behaviour of its own. Most keys are nullable ints, so an unset value stays distinct from
 * zero. IDDEV and IDEMP are non-nullable and read as 0 until assigned.
 */
using System;

namespace CamadaDados.Modelos {
public class SC_Devolucao {
    public int IDTIPOMOV { get; set; }
    public int? IDVEN { get; set; }
    public int? IDCLIENTE { get; set; }
    public int? IDTRA { get; set; }
    public int? IDCARRO { get; set; }
    public int? IDCONDPAG { get; set; }
    public bool? ISFRETEFOB { get; set; }
    public string INFOENTREGA { get; set; }
    public string NUMERONOTA { get; set; }
    public bool? ISIPIBALCAOSUSPENSO { get; set; }
    public int? VOLUME { get; set; }
    


    public int IDDEV { get; set; }
    public int IDEMP { get; set; }
    public int? IDNOTA { get; set; }
    public string HISTORICO { get; set; }
    public string CODUSUARIO { get; set; }
    public byte? IDSTATUSDEV { get; set; }
    public DateTime? DATA { get; set; }
    public bool ISBOLETO { get; set; }
    public short? IDCONFIRMAENTREGA { get; set; }
    public bool ISBONIFICACAO { get; set; }

    /// <summary>
    /// Display-only names stored beside the keys. Nothing in the class keeps them in step with
    /// IDCLIENTE, IDVEN or IDEMP.
    /// </summary>
    public string NOMEFANTASIA { get; set; }

    public string NOMEVENDEDOR { get; set; }
    public string NOMEEMPRESA { get; set; }


    
    
}
}
