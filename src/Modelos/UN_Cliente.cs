/*
 * Presents clients and client targets through one shape, so calling code can handle both kinds as
 * UN_ClienteEAlvo. The base class declares every column as a virtual property, plus read-only
 * texts for status, segment, type and seller. RL_ClienteUnion reads each value live from a wrapped
 * RL_Cliente and its RL_EnderecoPrincipal. RL_ClienteAlvoUnion reads from a wrapped RL_ClienteAlvo
 * and its BD_ClienteAlvo. The wrapped object must be assigned before any overridden property is
 * read, or the getter throws NullReferenceException. For targets, several columns are fixed to 0,
 * false or null.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Used directly, it behaves as a plain property bag. The two subclasses turn most properties
    /// into views over their wrapped record. IDCLIENTE is a string so that client ids, turned into
    /// text by ToString, and target ids fit the same property.
    /// </summary>
    public class UN_ClienteEAlvo
    {
        /// <summary>
        /// ATIVO is a non-nullable bool, so only two texts occur: false gives "Inativo" and true
        /// gives "Ativo".
        /// </summary>
        public string DESCATIVO { get { return (ATIVO == false ? "Inativo" : "Ativo"); } }
        public virtual BD_Estado BD_Estado { get; set; }
        public virtual BD_ClienteSegmento BD_ClienteSegmento { get; set; }
        /// <summary>
        /// Throws NullReferenceException when BD_ClienteSegmento is null, so a segment must be
        /// present before this is read. In the subclasses, that means present on the wrapped
        /// record.
        /// </summary>
        public string DESCSEGMENTO { get { return BD_ClienteSegmento.DESCRICAO; } }
        public virtual BD_ClienteTipo BD_ClienteTipo { get; set; }
        /// <summary>
        /// Same rule as DESCSEGMENTO: BD_ClienteTipo must be non-null when this is read.
        /// </summary>
        public string DESCTIPO { get { return BD_ClienteTipo.DESCRICAO; } }
        public virtual BD_Vendedor BD_Vendedor { get; set; }
        /// <summary>
        /// Reads the seller's NOME, so BD_Vendedor must be non-null when this is read.
        /// </summary>
        public string VENDEDOR { get { return BD_Vendedor.NOME; } }

        /// <summary>
        /// Virtual so that each subclass can redirect the value to its wrapped record. The base
        /// auto-property remains the target of any assignment.
        /// </summary>
        public virtual string IDCLIENTE { get; set; }
        public virtual string NOMEFANTASIA { get; set; }
        public virtual string NOME { get; set; }
        public virtual string CNPJCPF { get; set; }
        public virtual string INSCRESTADUAL { get; set; }
        public virtual string RUA { get; set; }
        public virtual string NUMERO { get; set; }
        public virtual string COMPLEMENTO { get; set; }
        public virtual string BAIRRO { get; set; }
        public virtual string CIDADE { get; set; }
        public virtual string UF { get; set; }
        public virtual string CEP { get; set; }
        public virtual string TELEFONE1 { get; set; }
        public virtual string TELEFONE2 { get; set; }
        public virtual string CELULAR { get; set; }
        public virtual string EMAIL { get; set; }
        public virtual string CONTATO { get; set; }
        /// <summary>
        /// Non-nullable, so the target adapter collapses a null source value to false.
        /// </summary>
        public virtual bool ATIVO { get; set; }
        public virtual string INSCRMUNICIPAL { get; set; }
        public virtual string PAIS { get; set; }
        public virtual string CAIXAPOSTAL { get; set; }
        public virtual int? IDORIGEM { get; set; }
        public virtual string ORIGEM { get; set; }
        /// <summary>
        /// Holds a city code as text. The client side turns the address's IDCIDADE into a string,
        /// and the target side passes CODMUNICIPIO through.
        /// </summary>
        public virtual string IDCIDADE { get; set; }
        public virtual DateTime? DATACRIACAO { get; set; }
        public virtual string PESSOAFISOUJUR { get; set; }
        public virtual string USUARIOCRIACAO { get; set; }
        public virtual int? IDVEN { get; set; }
        public virtual short? DIASEMANA { get; set; }
        /// <summary>
        /// Both subclasses fill this through Convert.ToInt16, so a null source comes back as 0, not
        /// null.
        /// </summary>
        public virtual short? IDPERIODICIDADE { get; set; }
        public virtual string MOTIVOSEMROTA { get; set; }
        public virtual int? IDCLIENTETIPO { get; set; }
        public virtual bool? ISOPTANTEPELOSIMPLES { get; set; }
        public virtual bool? ISDESCISS { get; set; }
        public virtual bool? ISCONTRIBUINTE { get; set; }
        public virtual string CODIGOSUFRAMA { get; set; }
        public virtual bool? ISCADASTRADOSUFRAMA { get; set; }
        public virtual DateTime? VALIDADESUFRAMA { get; set; }
        public virtual int? IDSEGMENTO { get; set; }
        public virtual short? TIPOUTILIZACAO { get; set; }
        /// <summary>
        /// IDCONDPAG, IDTRA, IDCARRO and ISREPOSICAOESTOQUE are non-nullable, so each subclass must
        /// supply 0 or false when its source has no value.
        /// </summary>
        public virtual int IDCONDPAG { get; set; }
        public virtual int IDTRA { get; set; }
        public virtual int IDCARRO { get; set; }
        public virtual bool ISREPOSICAOESTOQUE { get; set; }
        public virtual short? CIFFOB { get; set; }
        public virtual bool? LIMITECREDITO { get; set; }
        public virtual int? IDTIPOPRAZO { get; set; }
        public virtual int? IDTIPOCADASTRO { get; set; }
        /// <summary>
        /// bool here, though BD_Cliente stores ISENDENTREGADIFERENTE as short?; RL_ClienteUnion
        /// converts it.
        /// </summary>
        public virtual bool ISENDENTREGADIFERENTE { get; set; }

    }






    /// <summary>
    /// Adapts an RL_ClienteAlvo to UN_ClienteEAlvo. Each override below defines only a getter.
    /// Assigning one of these properties stores into the base backing field, and a later read still
    /// returns the wrapped record's value or the fixed default. To change what is shown, change
    /// RL_ClienteAlvo.
    /// </summary>
    public class RL_ClienteAlvoUnion : UN_ClienteEAlvo
    {
        /// <summary>
        /// Must be set before any other property is read. Every override that is not a fixed value
        /// dereferences it, and most also dereference its BD_ClienteAlvo.
        /// </summary>
        public RL_ClienteAlvo RL_ClienteAlvo { get; set; }

        public override BD_ClienteSegmento BD_ClienteSegmento
        {
            get { return RL_ClienteAlvo.BD_ClienteSegmento; }
        }

        public override BD_ClienteTipo BD_ClienteTipo
        {
            get { return RL_ClienteAlvo.BD_ClienteTipo; }
        }

        /// <summary>
        /// The state object comes straight from the target wrapper, while the client adapter takes
        /// it from the principal address.
        /// </summary>
        public override BD_Estado BD_Estado
        {
            get { return RL_ClienteAlvo.BD_Estado; }
        }

        public override BD_Vendedor BD_Vendedor
        {
            get { return RL_ClienteAlvo.BD_Vendedor; }
        }

        public override string IDCLIENTE
        {
            // ToString turns the wrapped id into the union's string key. A null id throws here
            // rather than returning null.
            get { return RL_ClienteAlvo.BD_ClienteAlvo.IDCLIENTE.ToString(); }
        }

        public override string NOMEFANTASIA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.NOMEFANTASIA; }
        }

        public override string NOME
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.NOME; }
        }

        public override string CNPJCPF
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CNPJCPF; }
        }

        public override string INSCRESTADUAL
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.INSCRESTADUAL; }
        }

        public override string RUA
        {
            // Address fields come straight from the target row, whereas the client adapter reads
            // them from RL_EnderecoPrincipal.
            get { return RL_ClienteAlvo.BD_ClienteAlvo.RUA; }
        }

        public override string NUMERO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.NUMERO; }
        }

        public override string COMPLEMENTO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.COMPLEMENTO; }
        }

        public override string BAIRRO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.BAIRRO; }
        }

        public override string CIDADE
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CIDADE; }
        }

        public override string UF
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.UF; }
        }

        public override string CEP
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CEP; }
        }

        public override string TELEFONE1
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.TELEFONE1; }
        }

        public override string TELEFONE2
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.TELEFONE2; }
        }

        public override string CELULAR
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CELULAR; }
        }

        public override string EMAIL
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.EMAIL; }
        }

        public override string CONTATO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CONTATO; }
        }

        public override bool ATIVO
        {
            // GetValueOrDefault maps a null ATIVO to false, so such a target reads as inactive and
            // DESCATIVO returns "Inativo".
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ATIVO.GetValueOrDefault(); }
        }

        public override string INSCRMUNICIPAL
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.INSCRMUNICIPAL; }
        }

        public override string PAIS
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.PAIS; }
        }

        public override string CAIXAPOSTAL
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CAIXAPOSTAL; }
        }

        public override int? IDORIGEM
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.IDORIGEM; }
        }

        public override string ORIGEM
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ORIGEM; }
        }

        public override string IDCIDADE
        {
            // IDCIDADE is filled from the target's CODMUNICIPIO code, not from a numeric city id.
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CODMUNICIPIO; }
        }

        public override DateTime? DATACRIACAO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.DATACRIACAO; }
        }

        public override string PESSOAFISOUJUR
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.PESSOAFISOUJUR; }
        }

        public override string USUARIOCRIACAO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.USUARIOCRIACAO; }
        }

        public override int? IDVEN
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.IDVEN; }
        }

        public override short? DIASEMANA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.DIASEMANA; }
        }

        public override short? IDPERIODICIDADE
        {
            // Convert.ToInt16 returns 0 for a null source instead of keeping null, so a target
            // without a periodicity reads as 0. A value outside the short range throws
            // OverflowException.
            get { return Convert.ToInt16(RL_ClienteAlvo.BD_ClienteAlvo.IDPERIODICIDADE); }
        }

        public override string MOTIVOSEMROTA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.MOTIVOSEMROTA; }
        }

        public override int? IDCLIENTETIPO
        {
            // Passed through unchanged, null included. DESCTIPO does not use this id; it reads
            // BD_ClienteTipo.
            get { return RL_ClienteAlvo.BD_ClienteAlvo.IDCLIENTETIPO; }
        }

        public override bool? ISOPTANTEPELOSIMPLES
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ISOPTANTEPELOSIMPLES; }
        }

        public override bool? ISDESCISS
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ISDESCISS; }
        }

        public override bool? ISCONTRIBUINTE
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ISCONTRIBUINTE; }
        }

        public override string CODIGOSUFRAMA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.CODIGOSUFRAMA; }
        }

        public override bool? ISCADASTRADOSUFRAMA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.ISCADASTRADOSUFRAMA; }
        }

        public override DateTime? VALIDADESUFRAMA
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.VALIDADESUFRAMA; }
        }

        public override int? IDSEGMENTO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.IDSEGMENTO; }
        }

        public override short? TIPOUTILIZACAO
        {
            get { return RL_ClienteAlvo.BD_ClienteAlvo.TIPOUTILIZACAO; }
        }

        public override int IDCONDPAG
        {
            // Fixed at 0 for every target, and the setter inherited from the base cannot change
            // what is read.
            get { return 0; }
        }

        public override int IDTRA
        {
            // Fixed at 0 for every target, as with IDCONDPAG.
            get { return 0; }
        }

        public override int IDCARRO
        {
            // Fixed at 0 for every target.
            get { return 0; }
        }

        public override bool ISREPOSICAOESTOQUE
        {
            // Fixed at false for every target.
            get { return false; }
        }

        public override short? CIFFOB
        {
            // The property is nullable, so the fixed value for targets is null rather than a
            // default. LIMITECREDITO, IDTIPOPRAZO and IDTIPOCADASTRO below follow the same
            // pattern.
            get { return null; }
        }

        public override bool? LIMITECREDITO
        {
            get { return null; }
        }

        public override int? IDTIPOPRAZO
        {
            get { return null; }
        }

        public override int? IDTIPOCADASTRO
        {
            get { return null; }
        }

        public override bool ISENDENTREGADIFERENTE
        {
            // Fixed at false for every target. The client adapter instead derives this from a
            // stored number.
            get { return false; }
        }
    }

    /// <summary>
    /// Adapts an RL_Cliente to UN_ClienteEAlvo. As in the target adapter, the overrides are
    /// getter-only and read live from the wrapped object. The exceptions are IDORIGEM and ORIGEM,
    /// which are stored on this object. Address, phone, e-mail and contact values come from
    /// RL_Cliente.RL_EnderecoPrincipal, so that must be non-null too.
    /// </summary>
    public class RL_ClienteUnion : UN_ClienteEAlvo
    {
        /// <summary>
        /// Must be assigned before anything else is read. Most getters go through it and then
        /// through RL_EnderecoPrincipal or BD_Cliente.
        /// </summary>
        public RL_Cliente RL_Cliente { get; set; }

        public override BD_ClienteSegmento BD_ClienteSegmento
        {
            get { return RL_Cliente.BD_ClienteSegmento; }
        }

        public override BD_ClienteTipo BD_ClienteTipo
        {
            get { return RL_Cliente.BD_ClienteTipo; }
        }

        public override BD_Estado BD_Estado
        {
            // The state comes from the principal address, not from the client record itself.
            get { return RL_Cliente.RL_EnderecoPrincipal.BD_Estado; }
        }

        public override BD_Vendedor BD_Vendedor
        {
            get { return RL_Cliente.BD_Vendedor; }
        }

        public override string IDCLIENTE
        {
            // ToString gives the id as text, for example an id of 42 becomes "42", so it fits the
            // same string property as target ids.
            get { return RL_Cliente.IDCLIENTE.ToString(); }
        }

        public override string NOMEFANTASIA
        {
            get { return RL_Cliente.NOMEFANTASIA; }
        }

        public override string NOME
        {
            get { return RL_Cliente.NOME; }
        }

        public override string CNPJCPF
        {
            get { return RL_Cliente.CNPJCPF; }
        }

        public override string INSCRESTADUAL
        {
            get { return RL_Cliente.INSCRESTADUAL; }
        }

        public override string RUA
        {
            // From here on, the address fields need RL_EnderecoPrincipal to be loaded, or the read
            // throws NullReferenceException.
            get { return RL_Cliente.RL_EnderecoPrincipal.RUA; }
        }

        public override string NUMERO
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.NUMERO; }
        }

        public override string COMPLEMENTO
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.COMPLEMENTO; }
        }

        public override string BAIRRO
        {
            // The address exposes names under NOMEBAIRRO, NOMECIDADE and NOMECONTATO. They are
            // mapped to the union's BAIRRO, CIDADE and CONTATO.
            get { return RL_Cliente.RL_EnderecoPrincipal.NOMEBAIRRO; }
        }

        public override string CIDADE
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.NOMECIDADE; }
        }

        public override string UF
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.UF; }
        }

        public override string CEP
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.CEP; }
        }

        public override string TELEFONE1
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.TELEFONE1; }
        }

        public override string TELEFONE2
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.TELEFONE2; }
        }

        public override string CELULAR
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.CELULAR; }
        }

        public override string EMAIL
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.EMAIL; }
        }

        public override string CONTATO
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.NOMECONTATO; }
        }

        public override bool ATIVO
        {
            // Taken as is from the client. Unlike the target adapter, no null-to-false step is
            // applied here.
            get { return RL_Cliente.ATIVO; }
        }

        public override string INSCRMUNICIPAL
        {
            get { return RL_Cliente.INSCRMUNICIPAL; }
        }

        public override string PAIS
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.PAIS; }
        }

        public override string CAIXAPOSTAL
        {
            get { return RL_Cliente.RL_EnderecoPrincipal.CAIXAPOSTAL; }
        }

        /// <summary>
        /// Plain overriding auto-properties. A client's origin is not read from RL_Cliente, so
        /// these stay null until the caller sets them. Unlike the other members, setting them does
        /// change what is read.
        /// </summary>
        public override int? IDORIGEM { get; set; }
        public override string ORIGEM { get; set; }

        public override string IDCIDADE
        {
            // ToString of the address city id. If that id is a nullable holding no value, the
            // result is an empty string, not null.
            get { return RL_Cliente.RL_EnderecoPrincipal.IDCIDADE.ToString(); }
        }

        public override DateTime? DATACRIACAO
        {
            get { return RL_Cliente.DATACRIACAO; }
        }

        public override string PESSOAFISOUJUR
        {
            get { return RL_Cliente.PESSOAFISOUJUR; }
        }

        public override string USUARIOCRIACAO
        {
            // Mapped from CODUSUARIOCRIACAO, while the target side uses USUARIOCRIACAO.
            get { return RL_Cliente.CODUSUARIOCRIACAO; }
        }

        public override int? IDVEN
        {
            get { return RL_Cliente.IDVEN; }
        }

        public override short? DIASEMANA
        {
            get { return RL_Cliente.DIASEMANA; }
        }

        public override short? IDPERIODICIDADE
        {
            // Convert.ToInt16 narrows the client periodicity to short. A null becomes 0, a value
            // of 3 stays 3, and a value outside the short range throws OverflowException.
            get { return Convert.ToInt16(RL_Cliente.IDPERIODICIDADE); }
        }

        public override string MOTIVOSEMROTA
        {
            get { return RL_Cliente.MOTIVOSEMROTA; }
        }

        public override int? IDCLIENTETIPO
        {
            get { return RL_Cliente.IDCLIENTETIPO; }
        }

        public override bool? ISOPTANTEPELOSIMPLES
        {
            get { return RL_Cliente.ISOPTANTEPELOSIMPLES; }
        }

        public override bool? ISDESCISS
        {
            get { return RL_Cliente.ISDESCISS; }
        }

        public override bool? ISCONTRIBUINTE
        {
            get { return RL_Cliente.ISCONTRIBUINTE; }
        }

        public override string CODIGOSUFRAMA
        {
            get { return RL_Cliente.CODIGOSUFRAMA; }
        }

        public override bool? ISCADASTRADOSUFRAMA
        {
            get { return RL_Cliente.ISCADASTRADOSUFRAMA; }
        }

        public override DateTime? VALIDADESUFRAMA
        {
            get { return RL_Cliente.VALIDADESUFRAMA; }
        }

        public override int? IDSEGMENTO
        {
            get { return RL_Cliente.IDSEGMENTO; }
        }

        public override short? TIPOUTILIZACAO
        {
            get { return RL_Cliente.TIPOUTILIZACAO; }
        }

        public override int IDCONDPAG
        {
            // GetValueOrDefault reports a missing IDCONDPAG as 0, the same value that targets
            // always return.
            get { return RL_Cliente.IDCONDPAG.GetValueOrDefault(); }
        }

        public override int IDTRA
        {
            // A missing IDTRA also reads as 0.
            get { return RL_Cliente.IDTRA.GetValueOrDefault(); }
        }

        public override int IDCARRO
        {
            // IDCARRO and ISREPOSICAOESTOQUE are read from the nested BD_Cliente rather than from
            // RL_Cliente itself, so that member must be loaded too. A null maps to 0 or false.
            get { return RL_Cliente.BD_Cliente.IDCARRO.GetValueOrDefault(); }
        }

        public override bool ISREPOSICAOESTOQUE
        {
            get { return RL_Cliente.BD_Cliente.ISREPOSICAOESTOQUE.GetValueOrDefault(); }
        }

        public override short? CIFFOB
        {
            get { return RL_Cliente.CIFFOB; }
        }

        public override bool? LIMITECREDITO
        {
            get { return RL_Cliente.LIMITECREDITO; }
        }

        public override int? IDTIPOPRAZO
        {
            get { return RL_Cliente.IDTIPOPRAZO; }
        }

        public override int? IDTIPOCADASTRO
        {
            // Passed through, so a client can report a null IDTIPOCADASTRO just as a target always
            // does.
            get { return RL_Cliente.IDTIPOCADASTRO; }
        }

        public override bool ISENDENTREGADIFERENTE
        {
            // GetValueOrDefault turns null into 0. For a numeric value, such as BD_Cliente's
            // short?, Convert.ToBoolean then maps 0 to false and any nonzero value to true; for
            // example, 1 gives true.
            get { return Convert.ToBoolean(RL_Cliente.ISENDENTREGADIFERENTE.GetValueOrDefault()); }
        }
    }
}
