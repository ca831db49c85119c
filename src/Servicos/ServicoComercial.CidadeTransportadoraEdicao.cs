#region

using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;

#endregion

namespace CamadaDados.Servicos
{
	public partial class ServicoComercial
	{
		#region #Cidade
		/// <summary>
		/// Sorts the DAO rows by NOME with OrderBy, which is a stable sort, so cities with equal
		/// names keep the order the DAO gave them. ToList runs the query inside the try, so any
		/// failure while enumerating is still caught and wrapped.
		/// </summary>
		public List<BD_Cidade> getCidadeByUF(string uf)
		{
			try
			{
				return dAOComercial.getCidadeByUF(uf).OrderBy(row => row.NOME).ToList();
			}
			catch(Exception ex)
			{
				// Keeps the original exception as InnerException and puts the prefix before its
				// message, e.g. "- erro ao obter cidade por uf (ServicoComercial): <original
				// message>".
				throw new Exception("- erro ao obter cidade por uf (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Cidade> getCidadeByUFComTodos(string uf)
		{
			try
			{
			   List<BD_Cidade> listaBD_Cidade = dAOComercial.getCidadeByUF(uf).OrderBy(row => row.NOME).ToList<BD_Cidade>();
			   // The insert happens after sorting on purpose. If the placeholder were added first,
			   // OrderBy would move it in among the names starting with T.
			   listaBD_Cidade.Insert(0, new BD_Cidade { IDCIDADE = -1, NOME = "Todos" });
			   return listaBD_Cidade;
			}
			catch (Exception ex)
			{
				// The caller receives the exception returned by Excecao.lancarExcecao, not ex
				// itself.
				throw Excecao.lancarExcecao(ex);
			}
   
		}
		public BD_Cidade getCidadeByNomeCidade(string nomeCidade)
		{
			try
			{
				// Returns whatever single BD_Cidade the DAO finds for this name, with no sorting
				// or other processing.
				return dAOComercial.getCidadeByNomeCidade(nomeCidade);
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter cidade por nomeCidade (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Cidade> getCidadeByIdTraComTodos(int idTra)
		{
			try
			{
				List<BD_Cidade> listaBD_Cidade = dAOComercial.getCidadeByIdTra(idTra);
				listaBD_Cidade = addCidadeTodos(listaBD_Cidade);
				return listaBD_Cidade;
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		private List<BD_Cidade> addCidadeTodos(List<BD_Cidade> listaBD_Cidade)
		{
			try
			{   //ordena por cidade, em seguida adiciona uma cidade no inicio
				listaBD_Cidade = listaBD_Cidade.OrderBy(row => row.NOME).ToList<BD_Cidade>();
				listaBD_Cidade.Insert(0, new BD_Cidade() { IDCIDADE = -1, NOME = "TODOS"});
				return listaBD_Cidade;
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Cidade> getCidadeByTodosBackground()
		{
			try
			{
				// Returns the rows in the order the DAO gives them; no sort is applied here.
				return dAOComercial.getCidadeByTodosBackground();
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #CIDADEEMPRESA
		/// <summary>
		/// Looks up the city–company link by city id. The write methods below either add a link
		/// (city id plus company id) or change the company on an existing link, which is identified
		/// by its own idCidadeEmpresa.
		/// </summary>
		public BD_CidadeEmpresa getCidadeEmpresaByIdCidade(int idCidade)
		{
			try
			{
				return dAOComercial.getCidadeEmpresaByIdCidade(idCidade);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_CidadeEmpresa> getCidadeEmpresaScriptByUF(string siglaUF)
		{
			try
			{
				// Forwards the state abbreviation and returns the DAO's SC_CidadeEmpresa rows
				// unchanged.
				return dAOComercial.getCidadeEmpresaScriptByUF(siglaUF);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void insertCidadeEmpresa(int idCidade, int idEmp)
		{
			try
			{
				// Adds a link between idCidade and idEmp; nothing is returned to confirm it.
				dAOComercial.insertCidadeEmpresa(idCidade, idEmp);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void updateCidadeEmpresaByIdCidadeEmpresa(int idCidadeEmpresa, int idEmpNovo)
		{
			try
			{
				// Only the company side changes: the link keeps its id and city, and idEmpNovo
				// replaces the company.
				dAOComercial.updateCidadeEmpresaByIdCidadeEmpresa(idCidadeEmpresa, idEmpNovo);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Bairro
		public List<BD_Bairro> getBairroByTodos()
		{
			try
			{
				// Returns every neighbourhood unsorted; only getBairroByIdCidade in this region
				// sorts by BAIRRO.
				return dAOComercial.getBairroByTodos();
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter todos bairros (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Bairro> getBairroByIdCidade(int idCidade)
		{
			try
			{
				// The list is sorted by the BAIRRO column before it is returned, so it is the one
				// ordered neighbourhood list in this region.
				return dAOComercial.getBairroByIdCidade(idCidade).OrderBy(row => row.BAIRRO).ToList(); ;
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter bairro por idCidade (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Bairro> getBairroByIdCidadeAtivo(int idCidade, bool isAtivo)
		{
			try
			{
				// Filters on city and active flag together and returns the DAO's order unchanged.
				// The wrapped message text is the same one getBairroByIdCidade uses.
				return dAOComercial.getBairroByIdCidadeAtivo(idCidade, isAtivo);
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter bairro por idCidade (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Bairro> getBairroByIdCidadeAtivoNome(int idCidade, bool isAtivo, string nomeBairro)
		{
			try
			{
				// Adds a neighbourhood-name filter to the city and active filters; how the name is
				// matched is up to the DAO.
				return dAOComercial.getBairroByIdCidadeAtivoNome(idCidade, isAtivo, nomeBairro);
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter bairro por idCidade (ServicoComercial): " + ex.Message, ex);
			}
		}
		public BD_Bairro getBairroByNomeBairro(string nomeBairro)
		{
			try
			{
				// Returns the single BD_Bairro the DAO finds for this name.
				return dAOComercial.getBairroByNomeBairro(nomeBairro);
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter bairro por nomeBairro (ServicoComercial): " + ex.Message, ex);
			}
		}
		public BD_Bairro getBairroByIdBairro(int idBairro)
		{
			try
			{
				// Looks up one neighbourhood by its id and returns it unchanged.
				return dAOComercial.getBairroByIdBairro(idBairro);
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter bairro por idCidade (ServicoComercial): " + ex.Message, ex);
			}
		}
		public int insertBairro(int idCidade, string nome)
		{
			try
			{
				// Returns the int that dAOComercial.insertBairro produces. The write methods in
				// this region rethrow through lancarExcecaoInnerException, while the reads wrap
				// with a message.
				return dAOComercial.insertBairro(idCidade, nome);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}
		public void updateBairroAtivo(int idBairro, bool ativo)
		{
			try
			{
				// Changes only the active flag of the given neighbourhood.
				dAOComercial.updateBairroAtivo(idBairro,ativo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}
		public void deleteBairroByIdBairro(int idBairro)
		{
			try
			{
				// Deletes the neighbourhood by id; any database error reaches the caller through
				// lancarExcecaoInnerException.
				dAOComercial.deleteBairroByIdBairro(idBairro);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}
		#endregion
		#region #TipoPrazoEntrega
		public List<BD_TipoPrazoEntrega> getTipoPrazoEntregaByTodos()
		{
			try
			{
				// Sorts by DESCRICAO. The active-only variant below does not sort.
				return dAOComercial.getTipoPrazoEntregaByTodos().OrderBy(row => row.DESCRICAO).ToList();
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter Tipo Prazo Todos (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_TipoPrazoEntrega> getTipoPrazoEntregaByTodosAtivo()
		{
			try
			{
				// ToList copies whatever sequence the DAO returns into a new list, with the DAO's
				// order kept.
				return dAOComercial.getTipoPrazoEntregaByTodosAtivo().ToList();
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter Tipo Prazo Todos ativos (ServicoComercial): " + ex.Message, ex);
			}
		}
		#endregion
		#region #Transportadora
		public BD_Transportadora getTransportadoraByIdTra(int idTra)
		{
			try
			{
				// Looks up one carrier by idTra and returns it unchanged.
				return dAOComercial.getTransportadoraByIdTra(idTra);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Transportadora> getTransportadoraByTodas()
		{
			try
			{
				// Returns every carrier unsorted. The active-only variant below sorts by NOME.
				return dAOComercial.getTransportadoraByTodas();
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter todas transportadora (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Transportadora> getTransportadoraByTodasAtiva()
		{
			try
			{
				  // Only active carriers, sorted by NOME in a stable sort.
				  return dAOComercial.getTransportadoraByTodasAtiva().OrderBy(row => row.NOME).ToList();
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter todas transportadora ativas (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Transportadora> getTransportadoraByCNPJ(string cnpj)
		{
			try
			{
				// Both CNPJ lookups take the same string but call different DAO queries
				// (getTransportadoraByCNPJ and getTransportadoraByCNPJTRANSP), and each returns a
				// list rather than a single row.
				return dAOComercial.getTransportadoraByCNPJ(cnpj);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Transportadora> getTransportadoraByCNPJTRANSP(string cnpj)
		{
			try
			{
				return dAOComercial.getTransportadoraByCNPJTRANSP(cnpj);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public string scalarTransportadoraNomeFantasiaByIdTra(int idTra)
		{
			try
			{
				// Returns the single string value the DAO reads for this carrier; errors go
				// through lancarExcecaoInnerException.
				return dAOComercial.scalarTransportadoraNomeFantasiaByIdTra(idTra);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}
		/// <summary>
		/// Passes all 24 arguments to the DAO in the same positions. Many of them are strings of
		/// the same type, so swapping two of them still compiles. Check every position when adding
		/// or reordering a field here, in InsertTransportadora and in the DAO. The address fields
		/// bairro, cidade and uf are free text, not ids.
		/// </summary>
		public void UpdateTransportadora(int idTra, string nome, string rua, int? numero, string complemento, string bairro, string cidade, string uf, string cep,
		string cnpjCpf, string inscrEstadual, string contato, string telefone, string celular, string fax, string livre, string nomeFantasia, string pais, 
		string inscrMunicipal, Int16 entregaPropria, Int16 respLogistica, bool ativo, bool isAutomatico, int? idCliente)
		{
			try
			{
				dAOComercial.UpdateTransportadora(idTra, nome, rua, numero, complemento, bairro, cidade, uf, cep, cnpjCpf, inscrEstadual, contato, telefone, celular, fax, livre, nomeFantasia, pais, inscrMunicipal, entregaPropria, respLogistica,ativo,isAutomatico, idCliente);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		/// <summary>
		/// Takes the same fields as UpdateTransportadora except idTra, 23 in all, and returns the
		/// int from dAOComercial.InsertTransportadora. numero and idCliente may be null and are
		/// forwarded as null.
		/// </summary>
		public int InsertTransportadora(string nome, string rua, int? numero, string complemento, string bairro, string cidade, string uf, string cep,
		string cnpjCpf, string inscrEstadual, string contato, string telefone, string celular, string fax, string livre, string nomeFantasia, string pais,
		string inscrMunicipal, Int16 entregaPropria, Int16 respLogistica, bool ativo, bool isAutomatico, int? idCliente)
		{
			try
			{
				return dAOComercial.InsertTransportadora(nome, rua, numero, complemento, bairro, cidade, uf, cep, cnpjCpf, inscrEstadual, contato, telefone, celular, fax, livre, nomeFantasia, pais, inscrMunicipal, entregaPropria,respLogistica,ativo,isAutomatico, idCliente);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Carro
		public BD_Carro getCarroByIdCarro(int idCarro)
		{
			try
			{
				// Looks up one car by idCarro and returns it unchanged.
				return dAOComercial.getCarroByIdCarro(idCarro);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Carro> getCarroByTodosIdEmp(int idEmp)
		{
			try
			{
				// Returns the cars the DAO selects for company idEmp; getCarroByTodos below
				// applies no company filter.
				return dAOComercial.getCarroByTodosIdEmp(idEmp);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Carro> getCarroByTodos()
		{
			try
			{
				// Returns the full car list as the DAO gives it.
				return dAOComercial.getCarroByTodos();
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void updateCarroDescricaoByIdCarro(int idCarro, string descricao)
		{
			try
			{
				// Changes only the description of the given car.
				dAOComercial.updateCarroDescricaoByIdCarro( idCarro, descricao);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}

		public void updateCarroRNTRCByIdCarro(int idCarro, string RNTRC)
		{
			try
			{
				// Changes only the RNTRC value of the given car, passing the string unchanged.
				dAOComercial.updateCarroRNTRCByIdCarro(idCarro, RNTRC);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Edicao
		/// <summary>
		/// Despite the set prefix, this calls dAOComercial.insertRelacEdicao, so each call adds an
		/// origin→destination pair. deleteRelacEdicao removes the same pair, given the same two
		/// ids.
		/// </summary>
		public void setRelacEdicao(int idEdicaoOrigem, int idEdicaoDestino)
		{
			try
			{
				dAOComercial.insertRelacEdicao(idEdicaoOrigem, idEdicaoDestino);
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao inserir RelacEdicao (ServicoComercial): " + ex.Message, ex);
			}
		}
		/// <summary>
		/// Removes the pair (idEdicaoOrigem, idEdicaoDestino); the argument order must match the
		/// order used when the pair was created.
		/// </summary>
		public void deleteRelacEdicao(int idEdicaoOrigem, int idEdicaoDestino)
		{
			try
			{
				dAOComercial.deleteRelacEdicao(idEdicaoOrigem, idEdicaoDestino);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public BD_Edicao getEdicaoByIdEdicao(int idEdicao)
		{
			try
			{
				// Unlike the other wrapped reads, only ex.Message goes into the new exception; ex
				// is not attached as InnerException.
				return dAOComercial.getEdicaoByIdEdicao(idEdicao);
			}
			catch(Exception ex)
			{
				throw new Exception("- erro ao obter a edicao pelo id (ServicoComercial): " + ex.Message);
			}
		}

		/// <summary>
		/// idCliente and idArquivo are passed as strings, while idProd is an int; the DAO receives
		/// them unchanged.
		/// </summary>
		public List<BD_Edicao> getEdicaoByClienteProdEdicao(string idCliente, string idArquivo, int idProd)
		{
			try
			{
				return dAOComercial.getEdicaoByClienteProdEdicao(idCliente, idArquivo, idProd);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}

		public List<BD_Edicao> getEdicaoByRelacEdicaoOrig(int idEdicaoOrigem)
		{
			try
			{
				// Returns the editions the DAO links to idEdicaoOrigem.
				return dAOComercial.getEdicaoByRelacEdicaoOrig(idEdicaoOrigem);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByIdEdicao(int idEdicao)
		{
			try
			{
				// All of the getEdicaoPesq methods return SC_EdicaoPesq rows. In the Ativo
				// variants the flag is an int, not a bool, and is forwarded as given.
				return dAOComercial.getEdicaoPesqByIdEdicao(idEdicao);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByIdEdicaoAtivo(int idEdicao, int ativo)
		{
			try
			{
				// Same lookup by edition id as above, also filtered by the int ativo value.
				return dAOComercial.getEdicaoPesqByIdEdicaoAtivo(idEdicao, ativo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByIdClienteAtivo(string idCliente, int ativo)
		{
			try
			{
				// The client id is a string here, the same as in getEdicaoByClienteProdEdicao.
				return dAOComercial.getEdicaoPesqByIdClienteAtivo(idCliente,ativo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByIdProdAtivo(int idProd, int ativo)
		{   
			try
			{
				// Filters by product id plus the int ativo flag; the rows come back in the DAO's
				// order.
				return dAOComercial.getEdicaoPesqByIdProdAtivo(idProd,ativo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByIdArquivoAtivo(int codArquivo, int ativo)
		{
			try
			{
				// The file is identified by its int codArquivo, while getEdicaoByClienteProdEdicao
				// takes a string idArquivo.
				return dAOComercial.getEdicaoPesqByIdArquivoAtivo(codArquivo, ativo);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoPesq> getEdicaoPesqByNomeEdicaoAtivo(string nomeEdicao, int ativo)
		{
			try
			{
				// Searches editions by name plus the int ativo flag; how the name is matched is up
				// to the DAO.
				return dAOComercial.getEdicaoPesqByNomeEdicaoAtivo(nomeEdicao, ativo);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoEmAnalise> getEdicaoEmAnaliseByEmAnalise()
		{
			try
			{
				// The two SC_EdicaoEmAnalise reads take no parameters and return the DAO's lists
				// unchanged.
				return dAOComercial.getEdicaoEmAnaliseByEmAnalise();
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoEmAnalise> getEdicaoEmAnaliseBySemSylerel()
		{
			try
			{
				// Same row type as getEdicaoEmAnaliseByEmAnalise, taken from a different DAO
				// query.
				return dAOComercial.getEdicaoEmAnaliseBySemSylerel();
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		/// <summary>
		/// Has the same body as insertEdicao: both call dAOComercial.insertEdicao with identical
		/// arguments and return its int, so they behave the same.
		/// </summary>
		public int setEdicao(string descricao, string tintas,DateTime dataCriacao, bool ativo, byte statusSylerel, int quantSylerel, int? codArquivo, bool isLogo)
		{
			try
			{
				return  dAOComercial.insertEdicao( descricao, tintas, dataCriacao, ativo, statusSylerel, quantSylerel, codArquivo, isLogo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public int insertEdicao(string descricao, string tintas, DateTime dataCriacao, bool ativo, byte statusSylerel, int quantSylerel, int? codArquivo, bool isLogo)
		{
			try
			{
				// Returns the int produced by dAOComercial.insertEdicao; codArquivo may be null.
				return dAOComercial.insertEdicao(descricao, tintas, dataCriacao, ativo, statusSylerel, quantSylerel, codArquivo, isLogo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		/// <summary>
		/// idStatusSylerel is a nullable byte here, while updateEdicaoAtivoStatusSylerelByIdEdicao
		/// takes an int. Errors go through lancarExcecaoInnerException, unlike the other edition
		/// updates.
		/// </summary>
		public void updateEdicaoDetalhesByIdEdicao(int idEdicao, string descricao, string tintas, bool ativo, byte? idStatusSylerel, int quantSylerel, int? codArquivo)
		{
			try
			{
				dAOComercial.updateEdicaoDetalhesByIdEdicao(idEdicao, descricao, tintas, ativo, idStatusSylerel, quantSylerel, codArquivo );
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecaoInnerException(ex);
			}
		}
		public void updateEdicaoTintasByIdEdicao(int idEdicao, string tintas)
		{
			try
			{
				// Changes only the tintas text of the edition; the edition–ink rows handled
				// further down are not touched here.
				dAOComercial.updateEdicaoTintasByIdEdicao(idEdicao, tintas);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void updateEdicaoDescricaoByIdEdicao(int idEdicao, string descricao)
		{
			try
			{
				// Changes only the description of the given edition.
				dAOComercial.updateEdicaoDescricaoByIdEdicao(idEdicao,descricao);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void updateEdicaoAtivoStatusSylerelByIdEdicao(int idEdicao, bool ativo, int idStatusSylerel)
		{
			try
			{
				// Changes the active flag and the sylerel status id in a single DAO call.
				dAOComercial.updateEdicaoAtivoStatusSylerelByIdEdicao(idEdicao, ativo, idStatusSylerel);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void updateEdicaoAtivoByIdEdicao(int idEdicao, bool ativo)
		{
			try
			{
				// Changes only the active flag of the given edition.
				dAOComercial.updateEdicaoAtivoByIdEdicao(idEdicao,ativo);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}

		public int? scalarJaExisteNomeEdicao(int idProd, string nomeEdicao)
		{
			try
			{
				// The nullable int from the DAO is returned as is; a caller must handle null
				// before using the value.
				return dAOComercial.scalarJaExisteNomeEdicao(idProd, nomeEdicao);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Sylerel Status

		public List<BD_SylerelStatus> getSylerelStatusByTodos()
		{
			try
			{
				// Returns every sylerel status the DAO lists, unchanged.
				return dAOComercial.getSylerelStatusByTodos();
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}

		#endregion
		#region #EdicaoTinta
		public SC_EdicaoTinta getEdicaoTintaScriptByIdEdicaoIdTinta(int idEdicao, int idTinta)
		{
			try
			{
				// Reads one edition–ink row, identified by the (idEdicao, idTinta) pair.
				return dAOComercial.getEdicaoTintaScriptByIdEdicaoIdTinta(idEdicao, idTinta);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_EdicaoTinta> getEdicaoTintaScriptByIdEdicao(int idEdicao)
		{
			try
			{
				// Returns every edition–ink row for idEdicao.
				return dAOComercial.getEdicaoTintaScriptByIdEdicao( idEdicao);
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void insertEdicaoTinta(int idEdicao, int idTinta, int? idNivelGasto)
		{
			try
			{
				// idNivelGasto may be null and is forwarded as null.
				dAOComercial.insertEdicaoTinta( idEdicao, idTinta, idNivelGasto);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public void deleteEdicaoTintaByEdicaoTinta(int idEdicao, int idTinta)
		{
			try
			{
				// Deletes by the same (idEdicao, idTinta) pair that the insert uses.
				dAOComercial.deleteEdicaoTintaByEdicaoTinta(idEdicao, idTinta);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Tinta
		
		public List<BD_Tinta> getTintaByTodos()
		{
			try
			{
				// Returns every ink as the DAO gives it.
				return dAOComercial.getTintaByTodos();
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public BD_Tinta getTintaByIdTinta(int idTinta)
		{
			try
			{
				// Looks up one ink by id.
				return dAOComercial.getTintaByIdTinta(idTinta);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public BD_Tinta getTintaByDescTinta(string descTinta)
		{
			try
			{
				// Looks up one ink by its description text.
				return dAOComercial.getTintaByDescTinta(descTinta);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<SC_TintaSeparar> getTintaScriptSepararByListaPedidoItem(List<BD_Empresa> listaEmpresaValida)
		{
			try
			{
				// The DAO call takes no arguments, so every row comes back first. The company
				// restriction is applied afterwards, in memory.
				List<SC_TintaSeparar> listaSC_TintaSeparar= dAOComercial.getTintaScriptSepararByListaPedidoItem();
				listaSC_TintaSeparar = filtraEmpresaTintaScriptSeparar(listaSC_TintaSeparar, listaEmpresaValida);
				return  listaSC_TintaSeparar;
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public int insertTinta(string descTinta)
		{
			try
			{
				  // Returns the int from dAOComercial.insertTinta for the given description.
				  return dAOComercial.insertTinta(descTinta);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		/// <summary>
		/// Keeps only the rows whose IDEMP is in the list of valid companies. Example: companies
		/// [1, 3] and rows with IDEMP 1, 2, 3, 3 leave the rows with IDEMP 1, 3, 3. An empty
		/// company list gives an empty result, duplicate companies change nothing, and a null list
		/// makes Select throw, which lancarExcecao then rethrows.
		/// </summary>
		private  List<SC_TintaSeparar> filtraEmpresaTintaScriptSeparar(List<SC_TintaSeparar> listaSC_TintaSeparar, List<BD_Empresa> listaEmpresaValida)
		{
			try
			{
				List<int> listaIdEmp = listaEmpresaValida.Select(row=> row.IDEMP).ToList<int>();
				// List.Contains checks the company ids one by one, so the cost grows with rows ×
				// companies; the row order is kept.
				listaSC_TintaSeparar = listaSC_TintaSeparar.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList<SC_TintaSeparar>();
				return listaSC_TintaSeparar;
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #TintaNivelGasto
		public List<BD_TintaNivelGasto> getTintaNivelGastoByTodos()
		{
			try
			{
				// Returns every ink spend level, unchanged.
				return dAOComercial.getTintaNivelGastoByTodos();
			}
			catch(Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
		#region #Vendedor
		public BD_Vendedor getVendedorByIdVen(int idVen)
		{
			try
			{
				// Looks up one seller by idVen.
				return dAOComercial.getVendedorByIdVen(idVen);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public BD_Vendedor getVendedorByCodUsuario(string codUsuario)
		{
			try
			{
				// Looks up the seller tied to a user code string.
				return dAOComercial.getVendedorByCodUsuario(codUsuario);
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Vendedor> getVendedorByTodos()
		{
			try
			{
				// Returns every seller, unsorted.
				return dAOComercial.getVendedorByTodos();
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter todos os vendedore (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Vendedor> getVendedorByTodosAtivo()
		{
			try
			{
				// Returns active sellers in the DAO's order; the ComTodos variant below also
				// passes them through addVendedorTodos.
				return dAOComercial.getVendedorByTodosAtivo();
			}
			catch (Exception ex)
			{
				throw new Exception("- erro ao obter todos os vendedores ativos (ServicoComercial): " + ex.Message, ex);
			}
		}
		public List<BD_Vendedor> getVendedorByTodosAtivoComTodos()
		{
			try
			{
				// Passes the active sellers through addVendedorTodos and returns its result. No
				// OrderBy is applied in this method itself.
				List<BD_Vendedor> listaBD_Vendedor = dAOComercial.getVendedorByTodosAtivo();
				listaBD_Vendedor = addVendedorTodos(listaBD_Vendedor);
				return listaBD_Vendedor;
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Vendedor> getVendedorBySemExternos()
		{
			try
			{
				// Sorts by NOME before returning.
				return dAOComercial.getVendedorBySemExternos().OrderBy(row => row.NOME).ToList();
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		public List<BD_Vendedor> getVendedorByApenasExternosTodos()
		{
			try
			{
				// Same pattern as getVendedorByTodosAtivoComTodos, but the list starts from
				// dAOComercial.getVendedorByApenasExternos.
				List<BD_Vendedor> listaBD_Vendedor = dAOComercial.getVendedorByApenasExternos();
				listaBD_Vendedor = addVendedorTodos(listaBD_Vendedor);
				return listaBD_Vendedor;
			}
			catch (Exception ex)
			{
				throw Excecao.lancarExcecao(ex);
			}
		}
		#endregion
	}
}
