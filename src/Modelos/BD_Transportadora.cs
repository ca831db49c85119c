/*
 * Data holder for a transportadora row: mostly address, document and contact strings, plus a few
 * numeric and boolean flags, and it can copy itself through ICloneable. Clone makes a shallow
 * copy. Every property here is a string, a value type or a nullable value, so setting a property
 * on the copy leaves the source unchanged.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Transportadora : ICloneable
    {
            #region[Atributos]
            public int IDTRA { get; set; }
            public string NOME { get; set; }
            public string RUA { get; set; }
            public int? NUMERO { get; set; }
            public string COMPLEMENTO { get; set; }
            public string BAIRRO { get; set; }
            public string CIDADE { get; set; }
            public string UF { get; set; }
            public string CEP { get; set; }
            public string CNPJCPF { get; set; }
            public string INSCRESTADUAL { get; set; }
            public string CONTATO { get; set; }
            public string TELEFONE { get; set; }
            public string TELEX { get; set; }
            public string FAX { get; set; }
            public string LIVRE { get; set; }
            public string NOMEFANTASIA { get; set; }
            public string PAIS { get; set; }
            public string CEI { get; set; }
            public string INSCRMUNICIPAL { get; set; }
            /// <summary>
            /// ENTREGAPROPRIA and RESPLOGISTICA are short? flags, while ATIVO is bool? and
            /// ISAUTOMATICO is a plain bool that reads false until set.
            /// </summary>
            public short? ENTREGAPROPRIA { get; set; }
            public short? RESPLOGISTICA { get; set; }
            public bool? ATIVO { get; set; }
            public bool ISAUTOMATICO { get; set; }

            public int? IDCLIENTE { get; set; }
            #endregion

            #region[Métodos]
            /// <summary>
            ///     Retorna uma cópia da classe!
            /// </summary>
            /// <returns>Retorna um objecto igual a classe.</returns>
            public object Clone()
            {
                try
                {
                    // MemberwiseClone copies each property value into a new instance of the same
                    // runtime type; string references are shared, not duplicated.
                    return this.MemberwiseClone();
                }
                catch (Exception ex)
                {
                    // Any exception is passed to Excecao.lancarExcecao with a null second
                    // argument, and whatever that call returns is thrown.
                    throw Excecao.lancarExcecao(ex, null);
                }
            }
            #endregion

    }
    }
