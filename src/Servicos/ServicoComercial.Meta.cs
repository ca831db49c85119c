/*
 * Passes calls for visit routes, unvisited clients, visit summaries, order relations, edition
 * images, FaturarHoje records and notes, status lookups and a chain of Meta records straight to
 * the dAOComercial member of this partial class. Nothing here validates, transforms or caches;
 * arguments go through positionally and results come back unchanged. Each method catches any
 * exception, hands it to Excecao.lancarExcecao and throws whatever that returns. The Meta methods
 * form a key chain: a Meta id feeds the MetaVendedor calls, and a MetaVendedor id feeds the
 * segment, subcategory and class calls.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        /// <summary>
        /// idVen is nullable and is handed on as is, so a null vendor id reaches the DAO query
        /// unchanged; this layer adds no default.
        /// </summary>
        public List<SC_RotaVisita> getRotaVisitaByIdVen(int? idVen)
        {
            try
            {
                return this.dAOComercial.getRotaVisitaByIdVen(idVen);
            }
            catch (Exception e)
            {
                // Every method in this file repeats this catch. The caught exception goes to
                // Excecao.lancarExcecao, and the exception object it returns is what gets thrown,
                // so callers see that object rather than e itself unless the helper returns e.
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Takes the same nullable vendor key as getRotaVisitaByIdVen and returns the same model
        /// type, but calls the DAO's SemRota query instead. Callers can tell the two result sets
        /// apart only by which method they called.
        /// </summary>
        public List<SC_RotaVisita> getRotaVisitaByIdVenSemRota(int? idVen)
        {
            try
            {
                return this.dAOComercial.getRotaVisitaByIdVenSemRota(idVen);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The DateTime is forwarded with its time part intact; nothing here truncates it to the
        /// day.
        /// </summary>
        public List<SC_RotaVendExterno> getRotaVendExternoScriptByNaoAgendados(DateTime dataSelecionada)
        {
            try
            {
                return this.dAOComercial.getRotaVendExternoScriptByNaoAgendados(dataSelecionada);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// dataInicio and dataFim are forwarded in the given order with no check that the start
        /// precedes the end, so a reversed range reaches the DAO as is.
        /// </summary>
        public List<SC_ClienteNaoVisitado> getClienteNaoVisitadoScriptByNaoVisitados(int? idVen, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return this.dAOComercial.getClienteNaoVisitadoScriptByNaoVisitados(idVen, dataInicio, dataFim);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Unlike the route queries above, this is keyed by a date plus a non-nullable vendor id
        /// and yields a single BD_VisitaResumo rather than a list.
        /// </summary>
        public BD_VisitaResumo getVisitaResumoByDataIdVen(DateTime data, int idVen)
        {
            try
            {
                return this.dAOComercial.getVisitaResumoByDataIdVen(data, idVen);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// This and insertVisitaResumo take identical arguments, and nothing here checks whether a
        /// row for the date and vendor already exists. Choosing between update and insert is up to
        /// the caller, for example after calling getVisitaResumoByDataIdVen.
        /// </summary>
        public void setVisitaResumoUpdateKmInicioKmFim(DateTime data, int idVen, decimal? kmInicio, decimal? kmFim)
        {
            try
            {
                this.dAOComercial.setVisitaResumoUpdateKmInicioKmFim(data, idVen, kmInicio, kmFim);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// kmInicio and kmFim are not compared here, so a pair such as 120 and 95, with the end
        /// below the start, passes through; either may also be null.
        /// </summary>
        public void insertVisitaResumo(DateTime data, int idVen, decimal? kmInicio, decimal? kmFim)
        {
            try
            {
                this.dAOComercial.insertVisitaResumo(data, idVen, kmInicio, kmFim);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<SC_OrdemRelac> getOrdemRelacByIdPed(int idPed)
        {
            try
            {
                return this.dAOComercial.getOrdemRelacByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// All five arguments are int and are forwarded in the same order, so the compiler cannot
        /// catch a swapped pair such as idProd and idEdicao.
        /// </summary>
        public void updateOrdemRelacByIdSeqItem(int idPed, int idOrdem, int idProd, int idEdicao, int idItemNovo)
        {
            try
            {
                this.dAOComercial.updateOrdemRelacByIdSeqItem(idPed, idOrdem, idProd, idEdicao, idItemNovo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The key order here is idPed, idSeqItem, idOrdem, while updateOrdemRelacByIdSeqItem
        /// starts idPed, idOrdem. Callers moving between the two must reorder their arguments.
        /// </summary>
        public void deleteOrdemRelacByPedSeqItemOrdem(int idPed, int idSeqItem, int idOrdem)
        {
            try
            {
                this.dAOComercial.deleteOrdemRelacByPedSeqItemOrdem(idPed, idSeqItem, idOrdem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<BD_ImagemEdicao> getImagemEdicaoByIdEdicao(int idEdicao)
        {
            try
            {
                return this.dAOComercial.getImagemEdicaoByIdEdicao(idEdicao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The byte array is handed to the DAO without being copied or checked, so a null or empty
        /// imagem is not rejected at this layer.
        /// </summary>
        public void insertImagemEdicao(int idEdicao, String descricao, byte[] imagem)
        {
            try
            {
                this.dAOComercial.insertImagemEdicao(idEdicao, descricao, imagem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Reads are keyed by edition id, but deletion works on a single image id, so a caller
        /// first gets the list for the edition to obtain the id to remove.
        /// </summary>
        public void deleteImagemEdicaoByIdImagem(int idImagem)
        {
            try
            {
                this.dAOComercial.deleteImagemEdicaoByIdImagem(idImagem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The first parameter is named idmov and the second idItem; both are forwarded
        /// positionally.
        /// </summary>
        public BD_FaturarHoje getFaturarHojeByIdMovItem(int idmov, int idItem)
        {
            try
            {
                return this.dAOComercial.getFaturarHojeByIdMovItem(idmov, idItem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The nullable return from the DAO passes straight through, so callers must handle a null
        /// DateTime.
        /// </summary>
        public DateTime? scalarFaturarHojeUltimaDataProd()
        {
            try
            {
                return this.dAOComercial.scalarFaturarHojeUltimaDataProd();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// dataHoraAtual comes from the caller and is not read from the clock here, so the stored
        /// timestamp is whatever the caller supplies; isPrevisao is forwarded alongside it
        /// unchanged.
        /// </summary>
        public void insertFaturarHoje(int idPed, int idItem, DateTime dataHoraAtual, DateTime dataProducao, String codUsuario, Boolean isPrevisao)
        {
            try
            {
                this.dAOComercial.insertFaturarHoje(idPed, idItem, dataHoraAtual, dataProducao, codUsuario, isPrevisao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Forwards to the DAO's deleteFaturarHojeByIdPedItem, so a search for callers of that DAO
        /// method lands here under the IdMovItem name; idPed and idSeqItem go through in that
        /// order.
        /// </summary>
        public void deleteFaturarHojeByIdMovItem(int idPed, int idSeqItem)
        {
            try
            {
                this.dAOComercial.deleteFaturarHojeByIdPedItem(idPed, idSeqItem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Forwards to the DAO's deleteFaturarHojeByIdped with the single pedido id, so every
        /// FaturarHoje row the DAO matches on that id is affected, not just one item.
        /// </summary>
        public void deleteFaturarHojeByIdMov(int idPed)
        {
            try
            {
                this.dAOComercial.deleteFaturarHojeByIdped(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Both production dates are forwarded unchanged with no ordering check; whether the bounds
        /// are inclusive is decided by the DAO query.
        /// </summary>
        public List<BD_FaturarHojeObs> getFaturarHojeObsByDataProd(DateTime dataProdInicial, DateTime dataProdFinal)
        {
            try
            {
                return this.dAOComercial.getFaturarHojeObsByDataProd(dataProdInicial, dataProdFinal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// A note is stored with its production date and user code, but deleteFaturarHojeObs takes
        /// only the date, so removal does not single out one user's note.
        /// </summary>
        public void insertFaturarHojeObs(DateTime dataProd, String codUsuario, String observacao)
        {
            try
            {
                this.dAOComercial.insertFaturarHojeObs(dataProd, codUsuario, observacao);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public void deleteFaturarHojeObs(DateTime dataProd)
        {
            try
            {
                this.dAOComercial.deleteFaturarHojeObs(dataProd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The status code is a string forwarded without trimming or case change, so the lookup
        /// matches on exactly what the caller passes.
        /// </summary>
        public BD_StatusMov getStatusMovByCodStatusMov(String codStatusMov)
        {
            try
            {
                return this.dAOComercial.getStatusMovByCodStatusMov(codStatusMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #region Meta
        /// <summary>
        /// A Meta is the root of the chain: its id is the parent key for every MetaVendedor method
        /// below.
        /// </summary>
        public BD_Meta GetMetaByIdMeta(int idMeta)
        {
            try
            {
                return this.dAOComercial.GetMetaByIdMeta(idMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Looks up a single BD_Meta by date rather than by id, so callers can check whether a Meta
        /// exists for a date before calling InsertMeta.
        /// </summary>
        public BD_Meta GetMetaByDataMeta(DateTime dataMeta)
        {
            try
            {
                return this.dAOComercial.GetMetaByDataMeta(dataMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Changes only valorPatronal; UpdateMetaDiasUteisValorByIdMeta below also sets diasUteis
        /// in the same call.
        /// </summary>
        public void UpdateMetaValorPatronalByIdMeta(int idMeta, decimal valorPatronal)
        {
            try
            {
                this.dAOComercial.UpdateMetaValorPatronalByIdMeta(idMeta, valorPatronal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void UpdateMetaDiasUteisValorByIdMeta(int idMeta, int diasUteis, decimal valorPatronal)
        {
            try
            {
                this.dAOComercial.UpdateMetaDiasUteisValorByIdMeta(idMeta, diasUteis, valorPatronal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The int from the DAO insert is returned unchanged; it is not checked or adjusted here.
        /// </summary>
        public int InsertMeta(DateTime dataMeta, int diasUteis, decimal valorPatronal)
        {
            try
            {
                return this.dAOComercial.InsertMeta(dataMeta, diasUteis, valorPatronal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region MetaVendedor
        public BD_MetaVendedor GetMetaVendedorByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaVendedorByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Looks up a single row by the pair of keys. For example, with idMeta 7 and idVen 12 it
        /// returns the one MetaVendedor for vendor 12 under Meta 7, while
        /// GetMetaVendedorByIdMeta(7) lists all of them.
        /// </summary>
        public BD_MetaVendedor GetMetaVendedorByIdMetaIdVen(int idMeta, int idVen)
        {
            try
            {
                return this.dAOComercial.GetMetaVendedorByIdMetaIdVen(idMeta, idVen);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_MetaVendedor> GetMetaVendedorByIdMeta(int idMeta)
        {
            try
            {
                return this.dAOComercial.GetMetaVendedorByIdMeta(idMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Uses the same idMeta key as GetMetaVendedorByIdMeta but returns the SC_MetaVendedor
        /// model instead of BD_MetaVendedor.
        /// </summary>
        public List<SC_MetaVendedor> GetMetaVendedorScriptByIdMeta(int idMeta)
        {
            try
            {
                return this.dAOComercial.GetMetaVendedorScriptByIdMeta(idMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The row is located by idMetaVendedor, and idVen is passed as a value to write, so this
        /// call can reassign an existing row to another vendor.
        /// </summary>
        public void UpdateMetaVendedorByIdMetaVendedor(int idMetaVendedor, int idVen, decimal valorMeta)
        {
            try
            {
                this.dAOComercial.UpdateMetaVendedorByIdMetaVendedor(idMetaVendedor, idVen, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Needs the idMeta of an existing parent Meta; the int it returns is passed through
        /// unchanged.
        /// </summary>
        public int InsertMetaVendedor(int idMeta, int idVen, decimal valorMeta)
        {
            try
            {
                return this.dAOComercial.InsertMetaVendedor(idMeta, idVen, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Makes only the one DAO call. It does not delete the segment, subcategory or class rows
        /// that carry this idMetaVendedor; a caller wanting those removed must call their own
        /// delete methods.
        /// </summary>
        public void DeleteMetaVendedorByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                this.dAOComercial.DeleteMetaVendedorByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region MetaClienteSegmento
        /// <summary>
        /// Segment rows are identified by idMetaSegmento, and their parent key is idMetaVendedor,
        /// not idMeta.
        /// </summary>
        public BD_MetaClienteSegmento GetMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento)
        {
            try
            {
                return this.dAOComercial.GetMetaClienteSegmentoByIdMetaSegmento(idMetaSegmento);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns a single row for the pair of parent MetaVendedor and segment, which callers can
        /// use to see whether that combination already exists before inserting.
        /// </summary>
        public BD_MetaClienteSegmento GetMetaClienteSegmentoByIdMetaVendedorIdSegmento(int idMetaVendedor, int idSegmento)
        {
            try
            {
                return this.dAOComercial.GetMetaClienteSegmentoByIdMetaVendedorIdSegmento(idMetaVendedor, idSegmento);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_MetaClienteSegmento> GetMetaClienteSegmentoByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaClienteSegmentoByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same key as GetMetaClienteSegmentoByIdMetaVendedor, but returns SC_MetaClienteSegmento
        /// instead of the BD_ model.
        /// </summary>
        public List<SC_MetaClienteSegmento> GetMetaClienteSegmentoScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaClienteSegmentoScriptByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// idSegmento is a value to write, not part of the lookup, so this call can move an
        /// existing row to another segment along with its new valorMeta.
        /// </summary>
        public void UpdateMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento, int idSegmento, decimal valorMeta)
        {
            try
            {
                this.dAOComercial.UpdateMetaClienteSegmentoByIdMetaSegmento(idMetaSegmento, idSegmento, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Needs the idMetaVendedor of an existing MetaVendedor; the int from the DAO is returned
        /// unchanged.
        /// </summary>
        public int InsertMetaClienteSegmento(int idMetaVendedor, int idSegmento, decimal valorMeta)
        {
            try
            {
                return this.dAOComercial.InsertMetaClienteSegmento(idMetaVendedor, idSegmento, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public void DeleteMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento)
        {
            try
            {
                this.dAOComercial.DeleteMetaClienteSegmentoByIdMetaSegmento(idMetaSegmento);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region MetaProdSubCategoria
        /// <summary>
        /// Subcategory rows repeat the segment pattern: their own id is idMetaSubCategoria and
        /// their parent key is idMetaVendedor.
        /// </summary>
        public BD_MetaProdSubCategoria GetMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria)
        {
            try
            {
                return this.dAOComercial.GetMetaProdSubCategoriaByIdMetaSubCategoria(idMetaSubCategoria);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns a single row for the pair of parent MetaVendedor and subcategory; a list by
        /// parent alone comes from GetMetaProdSubCategoriaByIdMetaVendedor.
        /// </summary>
        public BD_MetaProdSubCategoria GetMetaProdSubCategoriaByIdMetaVendedorIdSubCategoria(int idMetaVendedor, int idSubCategoria)
        {
            try
            {
                return this.dAOComercial.GetMetaProdSubCategoriaByIdMetaVendedorIdSubCategoria(idMetaVendedor, idSubCategoria);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_MetaProdSubCategoria> GetMetaProdSubCategoriaByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaProdSubCategoriaByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same parent key as the BD_ list query, but returns SC_MetaProdSubCategoria.
        /// </summary>
        public List<SC_MetaProdSubCategoria> GetMetaProdSubCategoriaScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaProdSubCategoriaScriptByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The row is found by idMetaSubCategoria, while idSubCategoria and valorMeta are both
        /// written, so the subcategory itself can change here.
        /// </summary>
        public void UpdateMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria, int idSubCategoria, decimal valorMeta)
        {
            try
            {
                this.dAOComercial.UpdateMetaProdSubCategoriaByIdMetaSubCategoria(idMetaSubCategoria, idSubCategoria, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Takes the parent idMetaVendedor and passes the DAO's int result back unchanged.
        /// </summary>
        public int InsertMetaProdSubCategoria(int idMetaVendedor, int idSubCategoria, decimal valorMeta)
        {
            try
            {
                return this.dAOComercial.InsertMetaProdSubCategoria(idMetaVendedor, idSubCategoria, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Removes one subcategory row by its own id; the parent MetaVendedor and its other child
        /// rows are not touched here.
        /// </summary>
        public void DeleteMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria)
        {
            try
            {
                this.dAOComercial.DeleteMetaProdSubCategoriaByIdMetaSubCategoria(idMetaSubCategoria);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region MetaProdClasse
        /// <summary>
        /// Class rows follow the same layout as segments and subcategories: their own id is
        /// idMetaClasse and their parent key is idMetaVendedor.
        /// </summary>
        public BD_MetaProdClasse GetMetaProdClasseByIdMetaClasse(int idMetaClasse)
        {
            try
            {
                return this.dAOComercial.GetMetaProdClasseByIdMetaClasse(idMetaClasse);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns a single row for the pair of parent MetaVendedor and class, which is the check
        /// to make before InsertMetaProdClasse for the same pair.
        /// </summary>
        public BD_MetaProdClasse GetMetaProdClasseByIdMetaVendedorIdClasse(int idMetaVendedor, int idClasse)
        {
            try
            {
                return this.dAOComercial.GetMetaProdClasseByIdMetaVendedorIdClasse(idMetaVendedor, idClasse);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_MetaProdClasse> GetMetaProdClasseByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaProdClasseByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same parent key as GetMetaProdClasseByIdMetaVendedor, but returns SC_MetaProdClasse.
        /// </summary>
        public List<SC_MetaProdClasse> GetMetaProdClasseScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                return this.dAOComercial.GetMetaProdClasseScriptByIdMetaVendedor(idMetaVendedor);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// idClasse is written along with valorMeta, so the row located by idMetaClasse can be
        /// switched to another class.
        /// </summary>
        public void UpdateMetaProdClasseByIdMetaClasse(int idMetaClasse, int idClasse, decimal valorMeta)
        {
            try
            {
                this.dAOComercial.UpdateMetaProdClasseByIdMetaClasse(idMetaClasse, idClasse, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The parent idMetaVendedor must come from an existing MetaVendedor; the returned int is
        /// the DAO's, unchanged.
        /// </summary>
        public int InsertMetaProdClasse(int idMetaVendedor, int idClasse, decimal valorMeta)
        {
            try
            {
                return this.dAOComercial.InsertMetaProdClasse(idMetaVendedor, idClasse, valorMeta);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Deletes one class row by its own id, which is the last step when clearing a
        /// MetaVendedor's class rows before calling DeleteMetaVendedorByIdMetaVendedor.
        /// </summary>
        public void DeleteMetaProdClasseByIdMetaClasse(int idMetaClasse)
        {
            try
            {
                this.dAOComercial.DeleteMetaProdClasseByIdMetaClasse(idMetaClasse);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion
    }
}
