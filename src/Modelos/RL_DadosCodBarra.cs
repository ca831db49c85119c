/*
 * Read-only view that joins a BD_Caixa, a BD_Duplicata and a BD_Banco into one flat object, so
 * caixa, duplicata and bank fields can be read side by side. Callers assign the three source
 * objects through their setters and then read the flat properties, each of which forwards to one
 * field of its source. An unset source is never returned as null: each getter hands back a new
 * default instance instead, so the flat properties yield that instance's defaults rather than
 * throwing.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;



    public class RL_DadosCodBarra {
        //nao atributo da tabela mapeado
        public BD_Caixa BD_Caixa {
            // The fallback BD_Caixa is built on every read while the field is null and is never
            // stored, so changes made to the returned object are lost. Assign a real instance
            // through the setter instead.
            get {
                if (bD_Caixa == null) {
                    return new BD_Caixa();
                } else {
                    return bD_Caixa;
                }
            }
            set { bD_Caixa = value; }
        }
        private BD_Caixa bD_Caixa;

        public int IDCAIXA {
            // Reads 0 when no caixa was assigned, because the fallback BD_Caixa leaves IDCAIXA at
            // its int default.
            get { return this.BD_Caixa.IDCAIXA; }
        }

        public BD_Duplicata BD_Duplicata {
            get {
                if (bD_Duplicata == null) {
                    return new BD_Duplicata();
                } else {
                    return bD_Duplicata;
                }
            }
            set { bD_Duplicata = value; }
        }
        private BD_Duplicata bD_Duplicata;

        public int IDDUP {
            // IDDUP and IDEMP both come from the duplicata, so the IDEMP of the assigned BD_Banco
            // is never consulted here.
            get { return this.BD_Duplicata.IDDUP; }
        }
        public int IDEMP {
            get { return this.BD_Duplicata.IDEMP; }
        }
        public string NUMERO {
            get { return this.BD_Duplicata.NUMERO; }
        }
        public DateTime? DATAPREVBAIXA {
            get { return this.BD_Duplicata.DATAPREVBAIXA; }
        }

        public BD_Banco BD_Banco {
            // This uses the same non-stored fallback as BD_Caixa. With no bank assigned, every
            // string and nullable-int property below reads null from a fresh BD_Banco.
            get {
                if (bD_Banco == null) {
                    return new BD_Banco();
                } else {
                    return bD_Banco;
                }
            }
            set { bD_Banco = value; }
        }
        private BD_Banco bD_Banco;

        public int IDBANCO {
            get { return this.BD_Banco.IDBANCO; }
        }
        public string NOMEBANCO {
            get { return this.BD_Banco.NOMEBANCO; }
        }
        public string CODIGOBANCO {
            get { return this.BD_Banco.CODIGOBANCO; }
        }
        public string CODIGOMOEDA {
            get { return this.BD_Banco.CODIGOMOEDA; }
        }
        public string CARTEIRA {
            get { return this.BD_Banco.CARTEIRA; }
        }
        public string AGENCIA {
            get { return this.BD_Banco.AGENCIA; }
        }
        public string CONTACORRENTE {
            get { return this.BD_Banco.CONTACORRENTE; }
        }
        public string DACCONTACORRENTE {
            get { return this.BD_Banco.DACCONTACORRENTE; }
        }
        /// <summary>
        /// The nullable bank settings pass through as they are, so null means either that the bank
        /// row had no value or that no bank was assigned.
        /// </summary>
        public int? NOSSONUMIFIXO {
            get { return this.BD_Banco.NOSSONUMIFIXO; }
        }
        public int? BARRAFIXO {
            get { return this.BD_Banco.BARRAFIXO; }
        }
        public int? NOSSONUMI1 {
            get { return this.BD_Banco.NOSSONUMI1; }
        }
        public int? NOSSONUMI2 {
            get { return this.BD_Banco.NOSSONUMI2; }
        }
        public int? NOSSONUMQ1 {
            get { return this.BD_Banco.NOSSONUMQ1; }
        }
        public int? NOSSONUMQ2 {
            get { return this.BD_Banco.NOSSONUMQ2; }
        }
        public int? DIGITO {
            get { return this.BD_Banco.DIGITO; }
        }
        public string CONVENIO {
            get { return this.BD_Banco.CONVENIO; }
        }
        public string CONTAMOVIMENTO {
            get { return this.BD_Banco.CONTAMOVIMENTO; }
        }
        public string CONTACOBRANCA {
            get { return this.BD_Banco.CONTACOBRANCA; }
        }
        /// <summary>
        /// This is the last forwarded bank field, so CARTEIRAREMESSA, CODIGOBANCOREMESSA and
        /// CODIGOMOEDAREMESSA are not reachable through this view.
        /// </summary>
        public string CODIGOEMPRESA {
            get { return this.BD_Banco.CODIGOEMPRESA; }
        }
    }
}
