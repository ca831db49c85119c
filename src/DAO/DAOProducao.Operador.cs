/*
 * Reads and writes nonconformity reports, report types, operators and operator types through the
 * shared ConexaoEntity contexts, and turns the entities into BD_ and SC_ objects for callers.
 * Queries run against uNIPRODEntities, while inserts are added to and saved through
 * uNIPRODEntitiesModificacao. Search methods build a filtered IQueryable and pass it to a private
 * projection helper, so filter, joins and projection run as one query when ToList executes. The
 * BD_ readers instead copy each entity through a small mapper while the rows are enumerated. Every
 * method catches any exception and throws what Excecao returns: lancarExcecao for most reads,
 * lancarExcecaoInnerException for writes and mappers.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// Runs the report query it is given, adds client and address data, and turns the result
        /// into SC_RelConformidadePesq rows. Both search methods below use it and only choose the
        /// filter. Nothing runs until ToList, so errors from the caller's filter or from these
        /// joins surface here and are rethrown through Excecao.lancarExcecao.
        /// </summary>
        private List<SC_RelConformidadePesq> preencheRelConformidadeScriptPesq(IQueryable<ZZRelNConformidade> listaRelConformidadeEntity)
        {
            try
            {
                // Each report is paired with its client and its main address (the lowest id of
                // type 1) by left joins inside the same query, so the whole search is translated
                // into one SQL statement (the SQLite stand-in does not translate a FirstOrDefault
                // subquery). CODCFO is a string while IDCLIENTE is numeric, so the numeric id is
                // converted to text before comparing. A CODCFO with leading zeros or spaces will
                // therefore match no client.
                return (from row in listaRelConformidadeEntity
                        join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.CODCFO equals cli.IDCLIENTE.ToString() into clientes
                        from cli in clientes.DefaultIfEmpty()
                        let idEndereco = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(end => end.IDCLIENTE.ToString() == row.CODCFO && end.IDENDTIPO == 1).Min(end => (int?)end.IDENDERECO)
                        join end in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEndereco equals (int?)end.IDENDERECO into enderecos
                        from end in enderecos.DefaultIfEmpty()
                        select new
                        {
                            // The second Select reads through CLIENTE, ENDERECO and
                            // ENDERECO.CIDADE inside the same translated query. When a left join
                            // finds no client or address, fields such as NOMEFANTASIACLIENTE or
                            // CIDADEPRI come back null instead of causing an error.
                            RELCONFORMIDADE = row,
                            CLIENTE = cli,
                            ENDERECO = end
                        }).Select(row => new SC_RelConformidadePesq()
                        {
                            NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                            IDARQUIVOCLIENTE = row.CLIENTE.IDARQUIVO,
                            TELEFONE1PRI = row.ENDERECO.TELEFONE1,
                            CIDADEPRI = row.ENDERECO.CIDADE.NOME,
                            UFPRI = row.ENDERECO.UF,
                            DESCTIPOCONFORMIDADE = row.RELCONFORMIDADE.RELCONFORMIDADETIPO.DESCTIPO,
                            IDRELCONFORMIDADE = row.RELCONFORMIDADE.Id,
                            IDCLIENTE = row.RELCONFORMIDADE.CODCFO,
                            CODUSUARIO = row.RELCONFORMIDADE.Usuario,
                            RESUMO = row.RELCONFORMIDADE.Resumo,
                            DATA = row.RELCONFORMIDADE.Data,
                            HORARIO = row.RELCONFORMIDADE.HORARIO,
                            IDTIPO = (int?)row.RELCONFORMIDADE.Tipo
                        }
                        ).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Lists every report whose CODCFO is exactly idCliente, with client and main address
        /// attached. It returns an empty list when none match.
        /// </summary>
        public List<SC_RelConformidadePesq> getRelConformidadeScriptPesqByIdCliente(string idCliente)
        {
            try
            {
                // The match is an exact string comparison, so idCliente has to be in the same text
                // form the reports store in CODCFO.
                var relConformidadeEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidade.Where(row => row.CODCFO == idCliente);
                return preencheRelConformidadeScriptPesq(relConformidadeEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Lists the reports dated within the period, optionally limited to one type.
        /// </summary>
        public List<SC_RelConformidadePesq> getRelConformidadeScriptPesqByPeriodoTipo(DateTime dataInicio, DateTime dataFim, int idTipo)
        {
            try
            {
                // Both bounds are inclusive and are compared with Data, which
                // insertRelConformidade stores as midnight of the day. So a dataFim at midnight
                // still includes its own day, while a dataInicio carrying a time of day excludes
                // its own day. With idTipo -1 the type test passes, so every type is returned,
                // including reports with no Tipo. Any other value, for example 2, keeps only rows
                // whose Tipo equals 2.
                var relConformidadeEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidade.Where(row => row.Data >= dataInicio && row.Data <= dataFim && (idTipo == -1 || row.Tipo == idTipo));
                return preencheRelConformidadeScriptPesq(relConformidadeEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Overwrites the client, summary and type of one report, while Data, HORARIO and Usuario
        /// keep their values. Passing a null idTipo clears the type.
        /// </summary>
        public void updateRelConformidade(int idRelConformidade, string idCliente, string resumo, short? idTipo)
        {
            try
            {
                var relConformidadeEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidade.FirstOrDefault(row => row.Id == idRelConformidade);
                // When no report has idRelConformidade, the method returns with no change and no
                // error.
                if (relConformidadeEntity != null)
                {
                    relConformidadeEntity.CODCFO = idCliente;
                    relConformidadeEntity.Resumo = resumo;
                    relConformidadeEntity.Tipo = idTipo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates a report stamped with dataHora and codUsuario and returns its new key.
        /// </summary>
        public int insertRelConformidade(string idCliente, string resumo, short? idTipo, DateTime dataHora, string codUsuario)
        {
            try
            {
                // Data keeps only the date part and HORARIO the full timestamp. A call made at
                // 14:30 stores that day's midnight in Data and the 14:30 value in HORARIO, which
                // is why the period search can compare whole days.
                ZZRelNConformidade zzRelNConformidade = new ZZRelNConformidade()
                {
                    CODCFO = idCliente,
                    Data = dataHora.Date,
                    HORARIO = dataHora,
                    Resumo = resumo,
                    Tipo = idTipo,
                    Usuario = codUsuario
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZRelNConformidade.Add(zzRelNConformidade);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // The key is read only after SaveChanges, since a store-generated Id is filled in
                // on the tracked entity by the insert itself.
                return zzRelNConformidade.Id;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Copies an already loaded type entity into a BD_RelConformidadeTipo and runs no query. A
        /// null entity yields null rather than an exception.
        /// </summary>
        private BD_RelConformidadeTipo getRelConformidadeTipoByPK(RELCONFORMIDADETIPO relConformidadeEntity)
        {
            try
            {
                BD_RelConformidadeTipo relConformidade = null;
                if (relConformidadeEntity != null)
                {
                    relConformidade = new BD_RelConformidadeTipo()
                    {
                        IDTIPO = relConformidadeEntity.IDTIPO,
                        DESCTIPO = relConformidadeEntity.DESCTIPO
                    };
                }
                return relConformidade;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<BD_RelConformidadeTipo> getRelConformidadeTipoByTodos()
        {
            try
            {
                List<BD_RelConformidadeTipo> listaRelConformidade = new List<BD_RelConformidadeTipo>();
                // Rows are mapped one at a time while the query is enumerated. No ordering is
                // applied, so the list follows whatever order the database returns.
                foreach (var relConformidadeEntity in ConexaoEntity.uNIPRODEntities.RELCONFORMIDADETIPO.AsQueryable())
                {
                    listaRelConformidade.Add(getRelConformidadeTipoByPK(relConformidadeEntity));
                }
                return listaRelConformidade;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Shared mapper for every BD_Operador reader below. It copies the four columns of a loaded
        /// OPERADOR, and a null input yields null.
        /// </summary>
        private BD_Operador getOperadorByPK(OPERADOR operadorEntity)
        {
            try
            {
                BD_Operador operador = null;
                if (operadorEntity != null)
                {
                    operador = new BD_Operador()
                    {
                        IDOPERADOR = operadorEntity.IDOPERADOR,
                        NOME = operadorEntity.NOME,
                        ATIVO = operadorEntity.ATIVO,
                        IDTIPO = operadorEntity.IDTIPO
                    };
                }
                return operador;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Returns the operator with the given id, or null when there is none.
        /// </summary>
        public BD_Operador getOperadorByIdOperador(int idOperador)
        {
            try
            {
                BD_Operador operador = null;
                var operadorEntity = ConexaoEntity.uNIPRODEntities.OPERADOR.FirstOrDefault(row => row.IDOPERADOR == idOperador);
                if (operadorEntity != null)
                {
                    operador = getOperadorByPK(operadorEntity);
                }
                return operador;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns only operators whose ATIVO is true, one BD_Operador per row, in database order.
        /// </summary>
        public List<BD_Operador> getOperadorByAtivo()
        {
            try
            {
                List<BD_Operador> listaOperador = new List<BD_Operador>();
                foreach (var operadorEntity in ConexaoEntity.uNIPRODEntities.OPERADOR.Where(row => row.ATIVO == true))
                {
                    listaOperador.Add(getOperadorByPK(operadorEntity));
                }
                return listaOperador;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Applies the same active filter, narrowed to one operator type. An idTipo that no
        /// operator has gives an empty list rather than null.
        /// </summary>
        public List<BD_Operador> getOperadorByAtivoIdTipo(int idTipo)
        {
            try
            {
                List<BD_Operador> listaOperador = new List<BD_Operador>();
                foreach (var operadorEntity in ConexaoEntity.uNIPRODEntities.OPERADOR.Where(row => row.ATIVO == true && row.IDTIPO == idTipo))
                {
                    listaOperador.Add(getOperadorByPK(operadorEntity));
                }
                return listaOperador;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns every operator, active or not, with no filter or ordering.
        /// </summary>
        public List<BD_Operador> getOperadorByTodos()
        {
            try
            {
                List<BD_Operador> listaOperador = new List<BD_Operador>();
                foreach (var operadorEntity in ConexaoEntity.uNIPRODEntities.OPERADOR.AsQueryable())
                {
                    listaOperador.Add(getOperadorByPK(operadorEntity));
                }
                return listaOperador;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Projects in SQL, including the type description reached through OPERADORTIPO, so each
        /// row's DESCTIPO comes from the same query with no lookup per operator.
        /// </summary>
        private List<SC_Operador> preencherOperadorScript(IQueryable<OPERADOR> listaOperadorEntity)
        {
            try
            {
                return listaOperadorEntity.Select(row => new SC_Operador()
                                                            {
                                                                IDOPERADOR = row.IDOPERADOR,
                                                                NOME = row.NOME,
                                                                ATIVO = row.ATIVO,
                                                                IDTIPO = row.IDTIPO,
                                                                DESCTIPO = row.OPERADORTIPO.DESCRICAO
                                                            }
                                         ).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Passes the whole OPERADOR set, unfiltered, as the query for the projection helper.
        /// </summary>
        public List<SC_Operador> getOperadorScriptByTodos()
        {
            try
            {
                var listaOperadorEntity = ConexaoEntity.uNIPRODEntities.OPERADOR;
                return preencherOperadorScript(listaOperadorEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }            
        }

        /// <summary>
        /// Overwrites the name, active flag and type of one operator together. A missing idOperador
        /// leaves everything unchanged and raises no error.
        /// </summary>
        public void updateOperadorByIdOperador(int idOperador, string nome, bool ativo, int idTipo)
        {
            try
            {
                var operadorEntity = ConexaoEntity.uNIPRODEntities.OPERADOR.FirstOrDefault(row => row.IDOPERADOR == idOperador);
                if (operadorEntity != null)
                {
                    operadorEntity.NOME = nome;
                    operadorEntity.ATIVO = ativo;
                    operadorEntity.IDTIPO = idTipo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Adds a new operator with the given name, flag and type.
        /// </summary>
        public int insertOperador(string nome, bool ativo, int idTipo)
        {
            try
            {
                OPERADOR operadorEntity = new OPERADOR()
                {
                    NOME = nome,
                    ATIVO = ativo,
                    IDTIPO = idTipo
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.OPERADOR.Add(operadorEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // IDOPERADOR is read after SaveChanges so the caller receives the key assigned
                // when the row was inserted.
                return operadorEntity.IDOPERADOR;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Copies a loaded OPERADORTIPO into a BD_OperadorTipo, and a null input yields null.
        /// </summary>
        private BD_OperadorTipo getOperadorTipoByPK(OPERADORTIPO operadorTipoEntity)
        {
            try
            {
                BD_OperadorTipo operadorTipo = null;
                if (operadorTipoEntity != null)
                {
                    operadorTipo = new BD_OperadorTipo()
                    {
                        IDTIPO = operadorTipoEntity.IDTIPO,
                        DESCRICAO = operadorTipoEntity.DESCRICAO
                    };
                }
                return operadorTipo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Lists every operator type, mapped one by one while the set is enumerated and left in
        /// database order.
        /// </summary>
        public List<BD_OperadorTipo> getOperadorTipoByTodos()
        {
            try
            {
                List<BD_OperadorTipo> listaOperadorTipo = new List<BD_OperadorTipo>();
                foreach (var operadorTipoEntity in ConexaoEntity.uNIPRODEntities.OPERADORTIPO)
                {
                    listaOperadorTipo.Add(getOperadorTipoByPK(operadorTipoEntity));
                }
                return listaOperadorTipo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

    }
}
