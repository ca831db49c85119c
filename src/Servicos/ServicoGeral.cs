using CamadaDados.DAO;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace CamadaDados.Servicos
{
    public class ServicoGeral
    {
        /// <summary>
        /// This is created once per ServicoGeral instance, so every call made through the same
        /// service object uses the same DAOGeral.
        /// </summary>
        DAOGeral daoGeral;

        public ServicoGeral()
        {
            daoGeral = new DAOGeral();
        }

        #region -  FUNÇÕES PRIVADAS  -

        /// <summary>
        /// Returns a new list: the caller's list object is not changed. A null list fails in
        /// OrderBy and leaves through the catch.
        /// </summary>
        private List<BD_Usuario> addUsuarioTodos(List<BD_Usuario> listaBD_Usuario)
        {
            try
            {
                listaBD_Usuario = listaBD_Usuario.OrderBy(row => row.CODUSUARIO).ToList();
                listaBD_Usuario.Insert(0, new BD_Usuario() { CODUSUARIO = "TODOS", NOME = "TODOS" });
                return listaBD_Usuario;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  SERVICOS  -

        #region -  USUARIO  -

        /// <summary> Obter o usuario pelo codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        public BD_Usuario getUsuarioByCodUsuario(string codUsuario)
        {
            // Unlike most methods here, this one wraps the error in a new Exception and puts a
            // prefix on the message. The original exception is kept as InnerException.
            try
            {
                return daoGeral.getUsuarioByCodUsuarioBackground(codUsuario);
            }
            catch (Exception ex) { throw new Exception("- erro ao filtrar usuario por codusuario (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a lista de usuarios</summary>
        public List<BD_Usuario> getUsuarioByTodos()
        {
            try
            {
                return daoGeral.getUsuarioByTodos();
            }
            catch (Exception ex) { throw new Exception("- erro ao obter usuario todos (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a lista de usuarios ativos</summary>
        public List<BD_Usuario> getUsuarioByAtivo()
        {
            try
            {
                return daoGeral.getUsuarioByAtivo();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de usuarios ativos vinculados a um lider que tem estrutura</summary>
        public List<BD_Usuario> getUsuarioByAtivoCodUsuarioLider(string codUsuarioLider)
        {
            try
            {
                return daoGeral.getUsuarioByAtivoCodUsuarioLider(codUsuarioLider);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de usuarios que tem visitas na base com o opção TODOS</summary>
        public List<BD_Usuario> getUsuarioByTemVisitasComTodos()
        {
            try
            {
                List<BD_Usuario> listaUsuario = daoGeral.getUsuarioByTemVisitas();
                // The return value must be assigned back, because addUsuarioTodos builds a new
                // list instead of changing this one.
                listaUsuario = this.addUsuarioTodos(listaUsuario);
                return listaUsuario;
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de usuarios por idsetor</summary>
        public List<BD_Usuario> getUsuarioByIdSetor(int idSetor)
        {
            try
            {
                return daoGeral.getUsuarioByIdSetor(idSetor);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter se o usuario é modo leve pelo codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        public bool? scalarUsuarioIsModoLeveByCodUsuario(string codUsuario)
        {
            try
            {
                return daoGeral.scalarUsuarioIsModoLeveByCodUsuario(codUsuario);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Atualizar a cor do foco do usuario pelo COD_USUARIO</summary>
        /// <param name="codUsuario">O cod. usuario</param>
        /// <param name="codigoCor">0 ignora o foco</param>
        public void setUsuarioCorFoco(string codUsuario, int codigoCor)
        {
            try
            {
                daoGeral.setUsuarioCorFoco(codUsuario, codigoCor);
            }
            catch (Exception ex) { throw new Exception("- erro ao atualizar um usuario (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary> Atualizar o email do usuario pelo codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        /// <param name="email">O email do usuario</param>
        public void updateUsuarioEmailByCodUsuario(string codUsuario, string email)
        {
            try
            {
                daoGeral.updateUsuarioEmailByCodUsuario(codUsuario, email);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Atualizar os detalhes do usuario pelo codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        /// <param name="ativo">O usuário esta ativo?</param>
        /// <param name="nomeUsuario">O nome do usuario</param>
        /// <param name="senha">A senha do usuario</param>
        /// <param name="email">O email do usuario</param>
        /// <param name="ramal">O ramal do usuario</param>
        /// <param name="versaoExe">A versao do executavel</param>
        /// <param name="versaoBkp">A versao do backup</param>
        /// <param name="idSetor">O idsetor</param>
        /// <param name="isModoLeve">É modo leve?.</param>
        public void updateUsuarioDetalhesByCodUsuario(string codUsuario, bool ativo, string nomeUsuario, string senha, string email, string ramal, string versaoExe, string versaoBkp, int? idSetor, bool isModoLeve)
        {
            try
            {
                daoGeral.updateUsuarioDetalhesByCodUsuario(codUsuario, ativo, nomeUsuario, senha, email, ramal, versaoExe, versaoBkp, idSetor, isModoLeve);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Deletar o usuario pelo codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        public void deleteUsuarioByCodUsuario(string codUsuario)
        {
            try
            {
                daoGeral.deleteUsuarioByCodUsuario(codUsuario);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Inserir um usuario</summary>
        public void insertUsuario(string codUsuario, bool ativo, string nomeUsuario, string senha, string email, string ramal, string versaoExe, string versaoBkp, int? idSetor, bool isModoLeve)
        {
            try
            {
                daoGeral.insertUsuario(codUsuario, ativo, nomeUsuario, senha, email, ramal, versaoExe, versaoBkp, idSetor, isModoLeve);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  USUARIO LOGADO  -

        /// <summary>Obter o usuario logado pelo USUARIOWINDOWS e ENDERECOMAC</summary>
        /// <param name="usuarioWindows">O usuario Windows</param>
        /// <param name="enderecoMac">O endereco MAC</param>
        public BD_UsuarioLogado getUsuarioLogado(string usuarioWindows, string enderecoMac)
        {
            try
            {
                return daoGeral.getUsuarioLogadoByPK(usuarioWindows, enderecoMac);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter usuario logado (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Atualizar o usuario logado pelo usuariowindows e enderecomac</summary>
        public void setUsuarioLogado(string usuarioWindows, string enderecoMac, string codUsuario, int idEmpresa)
        {
            try
            {
                daoGeral.setUsuarioLogado(usuarioWindows, enderecoMac, codUsuario, idEmpresa);
            }
            catch (Exception ex) { throw new Exception("- erro ao atualizar o usuario logado (ServicoGeral): " + ex.Message, ex); }
        }

        #endregion

        #region -  USUARIO PERMISSAO  -

        /// <summary>Obter lista de permissao do usuario pelo idemp e codusuario</summary>
        /// <param name="codusuario">O cod. usuario</param>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByCodUsuario(int idEmp, string codUsuario)
        {
            try
            {
                return daoGeral.getUsuarioPermissaoByCodUsuario(idEmp, codUsuario);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter usuario permissao por idemp e codusuario (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>
        /// Overload without idEmp. It calls the DAO overload that takes only the user code.
        /// </summary>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByCodUsuario(string codUsuario)
        {
            try
            {
                return daoGeral.getUsuarioPermissaoByCodUsuario(codUsuario);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter usuario permissao por idemp, codusuario e idpermissao</summary>
        /// <param name="idEmp">O código da empresa da permissao</param>
        /// <param name="codUsuario">O código do usuário logado</param>
        /// <param name="idPermissao">O id da permissão</param>
        public BD_UsuarioPermissao getUsuarioPermissaoByCodUsuarioPermisssao(int idEmp, string codUsuario, int idPermissao)
        {
            try
            {
                return daoGeral.getUsuarioPermissaoByCodUsuarioPermisssao(idEmp, codUsuario, idPermissao);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter usuario permissao por idemp, codusuario e idpermissao (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a lista de usuario pelo idEmp, usuario e permissao</summary>
        /// <param name="codUsuario">O código do usuário logado</param>
        /// <param name="idPermissao">O id da permissão</param>
        public List<BD_UsuarioPermissao> getUsuarioPermissaoByUsuarioPermissao(string codUsuario, int idPermissao)
        {
            try
            {
                // The DAO method called here is the "Background" variant.
                return daoGeral.getUsuarioPermissaoByUsuarioPermissaoBackground(codUsuario, idPermissao);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de usuario permissao para o script pelo idemp e codusuario</summary>
        /// <param name="idEmp">O id da empresa</param>
        /// <param name="codUsuario">O código do usuário</param>
        public List<SC_UsuarioPermissao> getUsuarioPermissaoScriptByIdEmpCodUsuario(int idEmp, string codUsuario)
        {
            try
            {
                return daoGeral.getUsuarioPermissaoScriptByIdEmpCodUsuario(idEmp, codUsuario);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Inserir um usuario permissao</summary>
        /// <remarks> Default(GETDATE(), NULL)</remarks>
        public void insertUsuarioPermissao(int idEmp, string codUsuario, int idPermissao, DateTime? inicioPermissao, DateTime? fimPermissao)
        {
            try
            {
                // A null start or end date is passed through to the DAO as it is.
                daoGeral.insertUsuarioPermissao(idEmp, codUsuario, idPermissao, inicioPermissao, fimPermissao);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Deletar usuario permissao por idpermissao e codusuario e idemp</summary>
        /// <param name="idPermissao">O id da permissão</param>
        /// <param name="codUsuario">O código do usuário logado</param> 
        public void deleteUsuarioPermissaoByPermissaoUsuario(int idPermissao, string codUsuario, int idEmp)
        {
            try
            {
                daoGeral.deleteUsuarioPermissaoByPermissaoUsuario(idPermissao, codUsuario, idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Deletar usuario permissao por usuario</summary>
        /// <param name="codUsuario">O código do usuário logado</param> 
        public void deleteUsuarioPermissaoByUsuario(string codUsuario)
        {
            try
            {
                daoGeral.deleteUsuarioPermissaoByUsuario(codUsuario);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  FORMULARIO  -

        /// <summary>Obter o formulario por idform da tabela de formulario</summary>
        /// <param name="idform">O id do formulario</param>
        public BD_Formulario getFormularioByIdForm(int idForm)
        {
            try
            {
                return daoGeral.getFormularioByIdForm(idForm);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de formulario por idModulo</summary>
        /// <param name="idModulo">O id Modulo</param>
        public List<BD_Formulario> getFormularioByIdModulo(int idModulo)
        {
            try
            {
                return daoGeral.getFormularioByIdModulo(idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter os formularios por nome do modulo</summary>
        /// <param name="nomeModulo">O nome do modulo</param>
        /// <remarks>null retorna todos</remarks>
        public List<BD_Formulario> getFormularioByNomeModulo(string nomeModulo)
        {
            // This takes two separate DAO reads, first the module and then its forms, and no
            // transaction joins them.
            try
            {
                if (nomeModulo == null)
                    return daoGeral.getModuloByTodos().SelectMany(row => daoGeral.getFormularioByIdModulo(row.IDMODULO)).ToList();
                // If no module matches the name, bdModulo is null. Reading IDMODULO then throws a
                // NullReferenceException, and it is wrapped with the "nomeModulo" message.
                BD_Modulo bdModulo = daoGeral.getModuloByNomeModulo(nomeModulo);
                return daoGeral.getFormularioByIdModulo(bdModulo.IDMODULO);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter formularios por nomeModulo (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter um formulario pelo nomeform e nomemodulo</summary>
        /// <param name="nomeFormulario">O nome do formulario</param>
        /// <param name="nomeModulo">O nome do modulo</param>
        public BD_Formulario getFormularioByNomeFormNomeModulo(string nomeFormulario, string nomeModulo)
        {
            try
            {
                return daoGeral.getFormularioByNomeFormNomeModuloBackgroud(nomeFormulario, nomeModulo);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter formulario por nomeform (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a lista de formulario para o script</summary>
        public List<SC_Formulario> getFormularioScriptByTodos()
        {
            try
            {
                return daoGeral.getFormularioScriptByTodos();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Atualizar o idpermissao e o nomeform e idmodulo do formulario pelo idform</summary>
        /// <param name="idform">O id do formulario</param>
        /// <param name="idModulo">O id do modulo</param>
        /// <param name="idPermissao">O id da permissao</param>
        /// <param name="nomeForm">O nome do formulario</param>
        public void updateFormularioDetalhesByIdForm(int idForm, int idPermissao, string nomeForm, int idModulo)
        {
            try
            {
                daoGeral.updateFormularioDetalhesByIdForm(idForm, idPermissao, nomeForm, idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Deletar um formulario pelo idform</summary>
        /// <param name="idform">O id do formulario</param>
        public void deleteFormularioByIdForm(int idForm)
        {
            try
            {
                daoGeral.deleteFormularioByIdForm(idForm);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Deletar um formulario pelo idmodulo</summary>
        /// <param name="idmodulo">O id do módulo</param>
        public void deleteFormularioByIdModulo(int idModulo)
        {
            try
            {
                daoGeral.deleteFormularioByIdModulo(idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Inserir um formulario na tabela Formulario</summary>
        /// <param name="idPermissao">O id da permissao</param>
        /// <param name="nomeForm">O nome do formulario</param>
        /// <param name="idModulo">O id do modulo</param>
        public void insertFormulario(int idPermissao, string nomeForm, int idModulo)
        {
            try
            {
                daoGeral.insertFormulario(idPermissao, nomeForm, idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  MODULO  -

        public BD_Modulo getModuloByIdModulo(int idModulo)
        {
            try
            {
                return daoGeral.getModuloByIdModulo(idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de modulo</summary>
        public List<BD_Modulo> getModuloByTodos()
        {
            try
            {
                return daoGeral.getModuloByTodos();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Atualizar o nomeModulo do modulo pelo id id modulo</summary>
        /// <param name="idModulo">O id Modulo</param>
        /// <param name="nomeModulo">O nome do modulo</param>
        public void updateModuloDetalhesByIdModulo(int idModulo, string nomeModulo)
        {
            try
            {
                daoGeral.updateModuloDetalhesByIdModulo(idModulo, nomeModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary> Deletar um modulo pelo idmodulo</summary>
        /// <param name="idmodulo">O id do módulo</param>
        /// <remarks> Deletar todos os formularios em cascata</remarks>
        public void deleteModuloByIdModulo(int idModulo)
        {
            try
            {
                // Delete errors in this method go through lancarExcecaoInnerException instead of
                // lancarExcecao.
                daoGeral.deleteModuloByIdModulo(idModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>Inserir um modulo e retorna idmodulo gerado</summary>
        /// <param name="nomeModulo">O nome do modulo</param>
        public int insertModulo(string nomeModulo)
        {
            try
            {
                // The returned value is the idmodulo that the insert produced. Callers need it to
                // attach forms to the new module.
                return daoGeral.insertModulo(nomeModulo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  LOG_FOCO  -

        /// <summary>Obter a lista de log pelo período de data</summary>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // Both dates are passed on unchanged. No check here makes dataInicio come before
                // dataFim.
                return daoGeral.getLogFocoByPeriodo(dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de log pelo período de data e ID da origem</summary>
        /// <param name="idOrigem">O ID da origem do CodUsuario, Nro Pedido, ID do Cliente e etc</param>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByIdOrigem(string idOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return daoGeral.getLogFocoByIdOrigem(idOrigem, dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de log pelo período de data e ID e Descricao da origem</summary>
        /// <param name="idOrigem">O ID da origem do CodUsuario, Nro Pedido, ID do Cliente e etc</param>
        /// <param name="descOrigem">A descriçao da origem</param>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByIdOrigemDescOrigem(string idOrigem, string descOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return daoGeral.getLogFocoByIdOrigemDescOrigem(idOrigem, descOrigem, dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o log pelo período de data e Descricao da origem</summary>
        /// <param name="descOrigem">A descriçao da origem</param>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByDescOrigem(string descOrigem, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return daoGeral.getLogFocoByDescOrigem(descOrigem, dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de log pelo período de data e descricao</summary>
        /// <param name="descricao">A descricao do log</param>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByDescricao(string descricao, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return daoGeral.getLogFocoByDescricao(descricao, dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de log pelo período de data e FORMULARIO</summary>
        /// <param name="formulario">O nome do formulario</param>
        /// <param name="dataInicio">A data que inicia o período</param>
        /// <param name="dataFim">A data que finaliza o período</param>
        /// <remarks>As datas serão convertidas para yyyy-mm-dd hh:mm:ss</remarks>
        public List<BD_LogFoco> getLogFocoByFormulario(string formulario, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return daoGeral.getLogFocoByFormulario(formulario, dataInicio, dataFim);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de formulario log para o script</summary>
        public List<SC_FormularioLog> getFormularioLogScriptByTodos()
        {
            try
            {
                return daoGeral.getFormularioLogScriptByTodos();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Inserir um log</summary>
        /// <param name="descricao">A descricao do log</param>
        /// <param name="caminho">O caminho do log. exemplo: ORGANIZACAO->SETOR->USUARIO</param>
        /// <param name="formulario">O nome do formulario</param>
        /// <param name="codUsuario">O cod. do usuario</param>
        /// <param name="idOrigem">O id da origem</param>
        /// <param name="descOrigem">A descricao da origem</param>
        public void setLogFoco(string descricao, string caminho, string formulario, string codUsuario, string idOrigem, string descOrigem)
        {
            try
            {
                daoGeral.setLogFoco(descricao, caminho, formulario, codUsuario, idOrigem, descOrigem);
            }
            catch (Exception ex) { throw new Exception("- erro ao criar um log (ServicoGeral): " + ex.Message, ex); }
        }

        #endregion

        #region -  FERIADO  -

        /// <summary> Obter a data atual do BD</summary>
        public DateTime getDataAtual()
        {
            try
            {
                // The current date comes from the database rather than the local machine clock, so
                // every client sees the same "now".
                return daoGeral.getDataAtualBackground();
            }
            catch (Exception ex) { throw new Exception("- erro ao obter data atual (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary> Obter um feriado pelo dia, mes, ano</summary>
        /// <param name="dia">O dia</param>
        /// <param name="mes">O mes</param>
        /// <param name="ano">O ano</param>
        /// <remarks>Se mes igual a 0 retorna todos os anos</remarks>
        public BD_Feriado getFeriadoByData(int dia, int mes, int ano)
        {
            try
            {
                // The three date parts go to the DAO as separate ints and are never built into a
                // DateTime. Because of that, invalid combinations are not rejected at this layer.
                return daoGeral.getFeriadoByData(dia, mes, ano);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter feriado por data (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary> Obter a lista todos os feriados</summary>
        /// <remarks>Ordenado pela data</remarks>
        public List<RL_Feriado> getFeriadoByTodos()
        {
            try
            {
                // Each row is wrapped in an RL_Feriado, with the DAO row set as its BD_Feriado.
                // The list keeps the order the DAO returns, and an empty result gives an empty
                // list.
                List<RL_Feriado> listaRL_Feriado = new List<RL_Feriado>();
                foreach (BD_Feriado row in daoGeral.getFeriadoByTodos())
                { RL_Feriado rl_feriado = new RL_Feriado(); rl_feriado.BD_Feriado = row; listaRL_Feriado.Add(rl_feriado); }
                return listaRL_Feriado;
            }
            catch (Exception ex) { throw new Exception("- erro ao obter feriado todos (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary> Inserir um feriado</summary>
        /// <param name="dia">O dia</param>
        /// <param name="mes">O mes</param>
        /// <param name="ano">O ano</param>
        /// <param name="descricao">A descricao do feriado</param>
        public void setFeriado(int dia, int mes, int ano, string descricao)
        {
            try
            {
                daoGeral.setFeriado(dia, mes, ano, descricao);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir feriado (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary> Deletar um feriado</summary>
        /// <param name="dia">O dia</param>
        /// <param name="mes">O mes</param>
        /// <param name="ano">O ano</param>
        public void deleteFeriado(int dia, int mes, int ano)
        {
            try
            {
                daoGeral.deleteFeriado(dia, mes, ano);
            }
            catch (Exception ex) { throw new Exception("- erro ao delete feriado (ServicoGeral): " + ex.Message, ex); }
        }

        #endregion

        #region -  NOTIFICACAO  -

        /// <summary> Inserir uma notificacao</summary>
        /// <param name="descricao">A descricao da notificacao</param>
        /// <param name="codUsuarioCriacao">O cod. do usuario que esta criando</param>
        /// <param name="codUsuarioNot">O cod. do usuario que sera notificado</param>
        /// <param name="dataNot">A data que sera notificado</param>
        /// <param name="isChamado">Indica se a notificação veio do Chamado</param>
        public void setNotificacao(string descricao, string codUsuarioCriacao, string codUsuarioNot, DateTime dataNot, bool isChamado)
        {
            try
            {
                daoGeral.setNotificacao(descricao, codUsuarioCriacao, codUsuarioNot, dataNot, isChamado);
            }
            catch (Exception ex) { throw new Exception("- erro ao inserir notificacao (ServicoGeral): " + ex.Message, ex); }
        }

        #endregion

        #region -  EMPRESA  -

        /// <summary>Obter empresa por idEmp</summary>
        /// <param name="idEmp"> O id da empresa </param>
        public BD_Empresa getEmpresaByIdEmp(int idEmp)
        {
            try
            {
                // Calls the "Background" variant of the DAO lookup.
                return daoGeral.getEmpresaByIdEmpBackground(idEmp);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter empresa por idemp (ServicoGeral): " + ex.Message, ex); }
        }


        /// <summary>Obter todas as empresas (SEM BACKGROUND)</summary>
        public List<BD_Empresa> getEmpresaByTodas()
        {
            try
            {
                return daoGeral.getEmpresaByTodas();
            }
            catch (Exception ex) { throw new Exception("- erro ao obter empresa todas (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter as empresas que emitem pedido (SEM BACKGROUND)</summary>
        public List<BD_Empresa> getEmpresaByEmitePedido()
        {
            try
            {
                return daoGeral.getEmpresaByEmitePedido();
            }
            catch (Exception ex) { throw new Exception("- erro ao obter empresa todas (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a empresa pela LIKE CNPJ</summary>
        public List<BD_Empresa> getEmpresaByCNPJ(string cnpj)
        {
            try
            {
                return daoGeral.getEmpresaByCNPJ(cnpj);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter as empresas que usam emissor de nfse</summary>
        public List<BD_Empresa> getEmpresaByUsaEmissorNFSe()
        {
            try
            {
                return daoGeral.getEmpresaByUsaEmissorNFSe();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a empresa por lista de idemp</summary>
        /// <param name="listaIdEmp">A lista de idemp que deseja filtrar </param>
        public List<BD_Empresa> getEmpresaByListaIdEmp(List<int> listaIdEmp)
        {
            try
            {
                // The id list goes to the DAO without any check here for null or duplicate
                // entries.
                return daoGeral.getEmpresaByListaIdEmp(listaIdEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de empresa que fatura franquia</summary>
        public List<BD_Empresa> getEmpresaByIsFaturaFranquia()
        {
            try
            {
                return daoGeral.getEmpresaByIsFaturaFranquia();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o cnpj da contabilidade nfe pelo idEmp</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public string scalarEmpresaContabilidadeCNPJNFEByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.scalarEmpresaContabilidadeCNPJNFEByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter se a empresa usa importador de xml pelo idEmp</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public bool? scalarEmpresaUsaImportadorXMLByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.scalarEmpresaUsaImportadorXMLByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o percFatura pelo idemp e a subcategoria</summary>
        /// <param name="idEmp">O id da empresa</param>
        /// <param name="idSubCategoria">O id da subcategoria</param>
        public decimal? scalarEmpresaPercFaturaByEmpSubCat(int idEmp, int idSubCategoria)
        {
            try
            {
                return daoGeral.scalarEmpresaPercFaturaByEmpSubCat(idEmp, idSubCategoria);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter os dados para o XML através do IdEmp</summary>
        /// <param name="idEmp">ID da Empresa</param>
        public BD_EmpresaLocalXml GetEmpresaLocalXmlByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.GetEmpresaLocalXmlByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  AUTOINC  -

        /// <summary>Atualizar o autoinc pelo cod autoinc</summary>
        /// <param name="codAutoInc">O cod. autoinc que deseja retornar</param>
        /// <remarks>deve ser chamado no using TransactionScope scope</remarks>
        public int setAutoInc(string codAutoInc)
        {
            // Puts the autoinc update in its own TransactionScope, so the counter change commits
            // or rolls back as one unit.
            try
            {
                int autoInc = 0;
                // The default TransactionScope option is Required. Inside a caller's ambient
                // transaction, this scope joins it, and nothing is committed until the outer scope
                // completes. With no ambient transaction, it commits on its own when the scope is
                // disposed.
                using (TransactionScope scope = new TransactionScope())
                {
                    // If this throws, Complete is never reached and disposing the scope rolls the
                    // update back. When joined to an outer scope, that outer transaction is doomed
                    // as well.
                    autoInc = daoGeral.setAutoInc(codAutoInc);
                    // Complete must stay as the last step inside the using block. If it is
                    // missing, disposal rolls back the counter change even though a value was
                    // returned.
                    scope.Complete();
                }
                // The value is returned only after the scope has been disposed, so within a scope
                // of its own the counter change has already committed.
                return autoInc;
            }
            catch (Exception ex) { throw new Exception("- erro ao atualizar/obter auto inc (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Atualizar o autoinc pelo codserie</summary>
        /// <param name="codSerie">O código da série</param>
        public int updateAutoIncByCodSerie(string codSerie)
        {
            try
            {
                // Unlike setAutoInc, this opens no TransactionScope. Whether the update is atomic
                // depends on whatever ambient transaction the caller provides.
                return daoGeral.updateAutoIncByCodSerie(codSerie);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter count da AutoInc pelo codAutoInc</summary>
        /// <param name="codAutoInc">O cod. autoinc que deseja retornar</param>
        /// <remarks>deve ser chamado no using TransactionScope scope</remarks>
        public int scalarAutoIncCountByCodAutoInc(string codAutoInc)
        {
            try
            {
                // This is a read only. It opens no scope of its own.
                return daoGeral.scalarAutoIncCountByCodAutoInc(codAutoInc);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter count da AutoInc pelo codSerie</summary>
        /// <param name="codSerie">O cod. autoinc que deseja retornar</param>
        /// <remarks>deve ser chamado no using TransactionScope scope</remarks>
        public int scalarAutoIncCountByCodSerie(string codSerie)
        {
            try
            {
                return daoGeral.scalarAutoIncCountByCodSerie(codSerie);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  REGISTRO BLOQUEADO  -

        /// <summary>Obter registro bloqueado por origem</summary>
        /// <param name="idOrigem">O ID da origem do registro</param>
        /// <param name="descOrigem">A desc. da origem do registro</param>
        public BD_RegistroBloqueado getRegistroBloqueadoByOrigem(int idOrigem, string descOrigem)
        {
            try
            {
                // idOrigem and descOrigem together identify the record being looked up. The same
                // pair is used by set and delete.
                return daoGeral.getRegistroBloqueadoByOrigem(idOrigem, descOrigem);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter registro bloqueado por origem (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Inserir um registro bloqueado</summary>
        /// <param name="idOrigem">O ID da origem do registro</param>
        /// <param name="descOrigem">A desc. da origem do registro</param>
        /// <param name="codUsuario">O COD. USUARIO</param>
        public void setRegistroBloqueado(int idOrigem, string descOrigem, string codUsuario)
        {
            try
            {
                // Nothing here checks for an existing lock before inserting. Callers that need a
                // lock held by only one user must read with getRegistroBloqueadoByOrigem first,
                // and those two steps are not joined in a transaction here.
                daoGeral.setRegistroBloqueado(idOrigem, descOrigem, codUsuario);
            }
            catch (Exception ex) { throw new Exception("- erro inserir registro bloqueado (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Deletar um registro bloqueado</summary>
        /// <param name="idOrigem">O ID da origem do registro</param>
        /// <param name="descOrigem">A desc. da origem do registro</param>
        public void deleteRegistroBloqueado(int idOrigem, string descOrigem)
        {
            try
            {
                daoGeral.deleteRegistroBloqueado(idOrigem, descOrigem);
            }
            catch (Exception ex) { throw new Exception("- erro deletar registro bloqueado (ServicoGeral): " + ex.Message, ex); }
        }

        #endregion

        #region -  PERMISSAO  -

        /// <summary>Obter a permissao por idPermissao da tabela de permissao</summary>
        /// <param name="idPermissao">A id da permissão</param>
        public BD_Permissao getPermissaoByIdPermissao(int idPermissao)
        {
            try
            {
                return daoGeral.getPermissaoByIdPermissao(idPermissao);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter permissao por idPermissao (ServicoGeral): " + ex.Message, ex); }
        }

        /// <summary>Obter a lista de permissao</summary>
        /// <remarks>Ordenado por IDPERMISSAO</remarks>
        public List<BD_Permissao> getPermissaoByTodos()
        {
            try
            {
                return daoGeral.getPermissaoByTodos();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de permissao que o usuario não tem na empresa</summary>
        /// <param name="codUsuario">O codigo do usuario</param>
        /// <param name="idEmp">O id da empresa</param>
        public List<BD_Permissao> getPermissaoByUsuarioNaoTemIdEmp(string codUsuario, int idEmp)
        {
            try
            {
                return daoGeral.getPermissaoByUsuarioNaoTemIdEmp(codUsuario, idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de permissao que o usuario não tem na empresa de acordo com o líder</summary>
        /// <param name="codUsuario">O codigo do usuario</param>
        /// <param name="codLider">O codigo do líder</param>
        /// <param name="idEmp">O id da empresa</param>
        public List<BD_Permissao> getPermissaoByUsuarioNaoTemCodLiderIdEmp(string codUsuario, string codLider, int idEmp)
        {
            try
            {
                return daoGeral.getPermissaoByUsuarioNaoTemCodLiderIdEmp(codUsuario, codLider, idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o maxima da permissao</summary>
        public int scalarPermissaoMaxIdPermissao()
        {
            try
            {
                // Only returns the current maximum id. insertPermissao does not call this method,
                // so choosing the next idPermissao is left to the caller.
                return daoGeral.scalarPermissaoMaxIdPermissao();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Atualizar os detalhes do permissao pelo idPermissao</summary>
        /// <param name="idPermissao">A id da permissão</param>
        /// <param name="descricao">A descricao da permissão</param>
        /// <param name="local">O local da permissão</param>
        /// <param name="ativa">A se a permissão esta ativa 0 false, 1 true. Default 1</param>
        public void updatePermissaoDetalhesByIdPermissao(int idPermissao, string descricao, string local, byte ativa)
        {
            try
            {
                daoGeral.updatePermissaoDetalhesByIdPermissao(idPermissao, descricao, local, ativa);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Deletar um permissao pelo idPermissao</summary>
        /// <param name="idPermissao">A id da permissão</param>
        public void deletePermissaoByIdPermissao(int idPermissao)
        {
            try
            {
                // Delete errors in this method go through lancarExcecaoInnerException.
                daoGeral.deletePermissaoByIdPermissao(idPermissao);
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>Inserir um permissão na tabela Permissao</summary>
        /// <param name="idPermissao">A id da permissão</param>
        /// <param name="descricao">A descricao da permissão</param>
        /// <param name="local">O local da permissão</param>
        /// <param name="ativa">A se a permissão esta ativa 0 false, 1 true. Default 1</param>
        public void insertPermissao(int idPermissao, string descricao, string local, byte ativa)
        {
            try
            {
                // The caller supplies idPermissao explicitly, and no id is generated in this
                // layer.
                daoGeral.insertPermissao(idPermissao, descricao, local, ativa);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  PARAMS  -

        /// <summary>Obter parametros pelo idemp</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public BD_Params getParamsByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.getParamsByIdEmp(idEmp);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter params por idEmp (DAOGeral): " + ex.Message, ex); }
        }

        /// <summary>Atualizar a data que foi aplicado o preco</summary>
        /// <param name="dataAplicacaoPreco">A data que foi aplicado o preco</param>
        public void updateParamsDataAplicacaoPreco(DateTime dataAplicacaoPreco)
        {
            try
            {
                daoGeral.updateParamsDataAplicacaoPreco(dataAplicacaoPreco);
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>Atualizar o APURANDOCAIXA pelo ID da empresa</summary>
        /// <param name="idEmp">O ID da empresa</param>
        /// <param name="apurandoCaixa">1 Concluiu o processo e 0 esta em andamento</param>
        public void updateParamsApurandoCaixaByIdEmp(int idEmp, short apurandoCaixa)
        {
            try
            {
                // apurandoCaixa is passed through as a short, and no range check is done here.
                daoGeral.updateParamsApurandoCaixaByIdEmp(idEmp, apurandoCaixa);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Atualizar a ultima execução do criador de pedidos</summary>
        public void updateParamsUltimaExecCriadorPedidos(DateTime ultimaExec)
        {
            try
            {
                daoGeral.updateParamsUltimaExecCriadorPedidos(ultimaExec);
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>Obter o LIMITEHORATRANSP pelo ID da Empresa</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public TimeSpan? scalarParamsLimiteHoraTranspByIdEmp(int idEmp)
        {
            try
            {
                // A null return means the DAO found no value for this company.
                return daoGeral.scalarParamsLimiteHoraTranspByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o LIMITEHORACASASOL pelo ID da Empresa</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public TimeSpan? scalarParamsLimiteHoraCasaSolByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.scalarParamsLimiteHoraCasaSolByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter o horacarro pelo ID da Empresa</summary>
        /// <param name="idEmp">O ID da empresa</param>
        public TimeSpan? scalarParamsHoraCarroDefinidoByIdEmp(int idEmp)
        {
            try
            {
                return daoGeral.scalarParamsHoraCarroDefinidoByIdEmp(idEmp);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        #endregion

        #region -  SETOR  -

        /// <summary>Obter o setor pelo idsetor da tabela de setor</summary>
        /// <param name="idSetor">O id do setor</param>
        public BD_Setor getSetorByIdSetor(int idSetor)
        {
            try
            {
                return daoGeral.getSetorByIdSetor(idSetor);
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }

        /// <summary>Obter a lista de setores</summary>
        public List<BD_Setor> getSetorByTodos()
        {
            try
            {
                return daoGeral.getSetorByTodos();
            }
            catch (Exception ex) { throw Excecao.lancarExcecao(ex); }
        }
        #endregion
        #region - CHAMADO - 
        public void insertChamado(string codUsuarioCriacao, DateTime dataCriacao, int idAreaOperacao, int idStatusChamado, string motivo)
        {
            try
            {
                // dataCriacao is taken from the caller rather than from getDataAtual, so it
                // follows the caller's clock.
                daoGeral.insertChamado(codUsuarioCriacao, dataCriacao, idAreaOperacao, idStatusChamado, motivo);
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }
        #endregion

        #endregion

    }
}
