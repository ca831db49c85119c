/*
 * Reads and writes app order headers (APPPEDIDO) and their items (APPPEDIDOITEM) through an Entity
 * Framework context, turning entity rows into BD_ and SC_ objects. Public query methods build an
 * IQueryable filter and hand it to a private or public filler that projects it and runs it with
 * ToList. Some fillers left-join seller, customer, company, status, product and edition tables.
 * Most methods open a fresh context from ConexaoEntity.criarInstanciaUNIPRODEntities, while the
 * item readers and the edition update use the shared ConexaoEntity.uNIPRODEntities context.
 * Updates find a row by its keys and change it, inserts add a new entity, and both end in
 * SaveChanges; every method routes failures through an Excecao helper or a wrapping exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and on the context it opens or
    /// reaches through ConexaoEntity.
    /// </summary>
    class DAOAppPedido
    {

        /// <summary>
        /// Maps one already loaded APPPEDIDO entity to a BD_AppPedido field by field and runs no
        /// query itself. A null entity gives null, so lookups that find no row pass null on to
        /// their callers instead of throwing. The entity column IDCONDPG lands in IDCONDPAG.
        /// </summary>
        private BD_AppPedido getAppPedidoByPK(APPPEDIDO appPedidoEntity)
        {
            try
            {
                BD_AppPedido appPedido = null;
                if (appPedidoEntity != null)
                {
                    appPedido = new BD_AppPedido
                    {
                        IDEMP = appPedidoEntity.IDEMP,
                        IDPEDIDO = appPedidoEntity.IDPEDIDO,
                        IDCLIENTE = appPedidoEntity.IDCLIENTE,
                        IDVENDEDOR = appPedidoEntity.IDVENDEDOR,
                        IDCONDPAG = appPedidoEntity.IDCONDPG,
                        IDTIPOPEDIDO = appPedidoEntity.IDTIPOPEDIDO,
                        VALORTOTAL = appPedidoEntity.VALORTOTAL,
                        TIPOENTREGA = appPedidoEntity.TIPOENTREGA,
                        DATAENTREGA = appPedidoEntity.DATAENTREGA,
                        INFOENTREGA = appPedidoEntity.INFOENTREGA,
                        INFOPRODUCAO = appPedidoEntity.INFOPRODUCAO,
                        INFOFATURAMENTO = appPedidoEntity.INFOFATURAMENTO,
                        IDPEDOFICIAL = appPedidoEntity.IDPEDOFICIAL,
                        DATACRIACAO = appPedidoEntity.DATACRIACAO,
                        PRONTO = appPedidoEntity.PRONTO

                    };
                }

                return appPedido;

            }
            catch(Exception e)
            {
                // Whatever the Excecao helper returns is what the caller receives; the original
                // exception is passed to it.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #region appPedido

        public BD_AppPedido getAppPedidoByIdPedOficialIdEmp(int idPedOficial ,int idEmp)
        {
            try
            {
                // Each call creates its own context, so the row is loaded fresh and is not tracked
                // alongside other methods' entities.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // FirstOrDefault yields null when no row has this IDPEDOFICIAL and IDEMP, and the
                // mapper then returns null.
                APPPEDIDO appPedidoEntity = uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDOFICIAL == idPedOficial
                && row.IDEMP == idEmp).FirstOrDefault();
                return this.getAppPedidoByPK(appPedidoEntity);

            }
            catch (Exception e)
            {
                // Unlike its siblings, this builds its own exception: the message gets a prefix
                // naming the lookup, and the original is kept as InnerException.
                throw new Exception("- erro ao obter AppPedido por idPedOficial (DAOAppPedido): " + e.Message, e);
            }
        }

        public BD_AppPedido getAppPedidoByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // Same lookup keyed on the app order id and company; with no match the method
                // returns null.
                APPPEDIDO appPedidoEntity = uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDIDO == idPedido
                && row.IDEMP == idEmp).FirstOrDefault();

                return this.getAppPedidoByPK(appPedidoEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        /// <summary>
        /// Lists pending orders across all companies: no official order id yet, PRONTO equal to 0,
        /// and at least one item row sharing both IDPEDIDO and IDEMP. Orders with no items are left
        /// out, and the result is empty rather than null when nothing qualifies.
        /// </summary>
        public List<BD_AppPedido> getAppProdutoByPendentes()
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_AppPedido> listaAppPedido = new List<BD_AppPedido>();

                // The item Count inside Where is translated into a correlated subquery, and the
                // query only runs when foreach starts enumerating, so database errors surface
                // inside this try and each row is mapped as it arrives.
                foreach (APPPEDIDO appPedido in uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDOFICIAL == null 
                && row.PRONTO == 0 && uNIPRODEntities.APPPEDIDOITEM.Count(item => item.IDPEDIDO == row.IDPEDIDO
                && item.IDEMP == row.IDEMP) > 0))
                {
                    listaAppPedido.Add(getAppPedidoByPK(appPedido));
                }
                    
                return listaAppPedido;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
                
            }
        }


        /// <summary>
        /// Same filter as getAppProdutoByPendentes plus IDEMP == idEmp; e.g. idEmp 3 returns only
        /// company 3's pending orders that have items.
        /// </summary>
        public List<BD_AppPedido> getAppProdutoByIdEmpPendentes(int idEmp)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_AppPedido> listaAppPedido = new List<BD_AppPedido>();

                foreach (APPPEDIDO appPedido in uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDOFICIAL == null 
                && row.PRONTO == 0 && row.IDEMP == idEmp && uNIPRODEntities.APPPEDIDOITEM.Count(item => item.IDPEDIDO
                == row.IDPEDIDO && item.IDEMP == row.IDEMP) > 0))
                {
                    listaAppPedido.Add(getAppPedidoByPK(appPedido));
                }
                    
                return listaAppPedido;

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);

            }
        }

        #region methodsScript

        /// <summary>
        /// Returns script rows for every order whose PRONTO equals the given value, across all
        /// companies and whether or not it has items or an official id.
        /// </summary>
        public List<SC_AppPedido> getAppPedidoScriptByPronto(int pronto)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                IQueryable<APPPEDIDO> listaAppPedidoEntity = uNIPRODEntities.APPPEDIDO.Where(row => row.PRONTO == pronto);
                
                // The same context is passed on because the filler joins this query with other
                // sets, and a LINQ to Entities query cannot combine sets from different context
                // instances.
                return this.preencherAppPedidoScript(listaAppPedidoEntity, uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds the seller NOME and the customer's NOMEFANTASIA and IDARQUIVO to each order. When
        /// no seller or customer row matches, the order is kept and those fields come back null.
        /// </summary>
        private List<SC_AppPedido> preencherAppPedidoScript(IQueryable<APPPEDIDO> listaAppPedidoEntity, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // The lookups match only on seller or customer id, not on company, so the first
                // matching row is used whatever its IDEMP. They are left joins (o substituto SQLite
                // não traduz um FirstOrDefault na projeção, que vira APPLY).
                var retorno = (from row in listaAppPedidoEntity
                               join vend in uNIPRODEntities.VENDEDORs on row.IDVENDEDOR equals vend.IDVEN into vendedores
                               from vend in vendedores.DefaultIfEmpty()
                               join cli in uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cli.IDCLIENTE into clientes
                               from cli in clientes.DefaultIfEmpty()
                               select new
                {
                    // The anonymous object keeps order, seller and customer together for the
                    // second Select; both Selects remain one SQL query until ToList.
                    row = row,
                    vendedor = vend,
                    cliente = cli,
                }).Select(row => new SC_AppPedido
                {
                    NOMEVENDEDOR = row.vendedor.NOME,
                    NOMEFANTASIACLIENTE = row.cliente.NOMEFANTASIA,
                    IDARQUIVO = row.cliente.IDARQUIVO,
                    IDEMP = row.row.IDEMP,
                    IDPEDIDO = row.row.IDPEDIDO,
                    IDCLIENTE = row.row.IDCLIENTE,
                    IDVENDEDOR = row.row.IDVENDEDOR,
                    IDCONDPAG = row.row.IDCONDPG,
                    IDTIPOPEDIDO = row.row.IDTIPOPEDIDO,
                    VALORTOTAL = row.row.VALORTOTAL,
                    TIPOENTREGA = row.row.TIPOENTREGA,
                    DATAENTREGA = row.row.DATAENTREGA,
                    INFOENTREGA = row.row.INFOENTREGA,
                    INFOPRODUCAO = row.row.INFOPRODUCAO,
                    INFOFATURAMENTO = row.row.INFOFATURAMENTO,
                    IDPEDOFICIAL = row.row.IDPEDOFICIAL,
                    DATACRIACAO = row.row.DATACRIACAO,
                    PRONTO = row.row.PRONTO
                });

                // ToList executes the query here, inside this try, so connection or translation
                // errors are caught and wrapped in this method rather than by the caller.
                return retorno.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion  methodsScript

        #region methodPendenteScript

        /// <summary>
        /// Returns pending orders for one seller: no official id, PRONTO 0 or -1, and at least one
        /// item. Passing idVen -1 turns the seller filter off; e.g. idVen 12 keeps only orders with
        /// IDVENDEDOR 12, while -1 keeps every seller.
        /// </summary>
        public List<SC_AppPedido> getAppPedidoPendenteScriptByVendedor(int idVen)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                DbSet<APPPEDIDO> listaAppPedido = uNIPRODEntities.APPPEDIDO;
                // The idVen == -1 test is part of the SQL predicate, so one query covers both the
                // filtered and the unfiltered case.
                IQueryable<APPPEDIDO> listaAppPedidoTemp = listaAppPedido.Where(pedido => pedido.IDPEDOFICIAL == null
                && (pedido.PRONTO == 0 || pedido.PRONTO == -1) 
                && uNIPRODEntities.APPPEDIDOITEM
                .Count(item => item.IDPEDIDO == pedido.IDPEDIDO && item.IDEMP == pedido.IDEMP) > 0
                && (pedido.IDVENDEDOR == idVen || idVen == -1));

                return this.preencherAppPedidoPendenteScriptByVendedor(listaAppPedidoTemp, uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
 
        }

        /// <summary>
        /// Builds the pending-order view with company NOME, customer NOMEFANTASIA, seller NOME and
        /// the status DESCRICAO looked up by the order's PRONTO value. Unlike
        /// preencherAppPedidoScript it sets no IDCONDPAG, IDTIPOPEDIDO, TIPOENTREGA, DATACRIACAO,
        /// PRONTO or IDARQUIVO. Being public, it accepts any order query, provided that query comes
        /// from the context passed in.
        /// </summary>
        public List<SC_AppPedido> preencherAppPedidoPendenteScriptByVendedor(IQueryable<APPPEDIDO> listaAppPedido, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // Left joins (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY).
                var retorno = (from row in listaAppPedido
                               join emp in uNIPRODEntities.EMPRESAs on row.IDEMP equals emp.IDEMP into empresas
                               from emp in empresas.DefaultIfEmpty()
                               join cli in uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cli.IDCLIENTE into clientes
                               from cli in clientes.DefaultIfEmpty()
                               join ven in uNIPRODEntities.VENDEDORs on row.IDVENDEDOR equals ven.IDVEN into vendedores
                               from ven in vendedores.DefaultIfEmpty()
                               join sta in uNIPRODEntities.APPPEDIDOPRONTO on row.PRONTO equals (int?)sta.PRONTO into situacoes
                               from sta in situacoes.DefaultIfEmpty()
                               select new
                {
                    // The status join casts sta.PRONTO to int? because both join keys must share a
                    // type and the order's PRONTO is nullable; an order with null PRONTO or no
                    // status row still appears, with STATUSPEDIDO null.
                    row = row,
                    empresa = emp,
                    cliente = cli,
                    vendedor = ven,
                    status = sta
                }).Select(pedido => new SC_AppPedido
                {
                    IDEMP = pedido.row.IDEMP,
                    NOMEEMPRESA = pedido.empresa.NOME,
                    IDPEDIDO = pedido.row.IDPEDIDO,
                    STATUSPEDIDO = pedido.status.DESCRICAO,
                    IDCLIENTE = pedido.row.IDCLIENTE,
                    NOMEFANTASIACLIENTE = pedido.cliente.NOMEFANTASIA,
                    IDVENDEDOR = pedido.row.IDVENDEDOR,
                    NOMEVENDEDOR = pedido.vendedor.NOME,
                    VALORTOTAL = pedido.row.VALORTOTAL,
                    DATAENTREGA = pedido.row.DATAENTREGA,
                    INFOENTREGA = pedido.row.INFOENTREGA,
                    INFOPRODUCAO = pedido.row.INFOPRODUCAO,
                    INFOFATURAMENTO = pedido.row.INFOFATURAMENTO,
                    IDPEDOFICIAL = pedido.row.IDPEDOFICIAL
                
                });

                // The joins, the projection and the item subquery all run here as a single query.
                return retorno.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }

        }

        #endregion methodPendenteScript

        /// <summary>
        /// Sets PRONTO on the order matching idEmp and idPedido and saves. When no row matches,
        /// nothing is written and the method returns normally without signalling it.
        /// </summary>
        public void setAppPedidoUpdatePronto(int idEmp, int idPedido, int pronto)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // The loaded entity is tracked by this context, so assigning PRONTO marks it
                // modified and SaveChanges writes an update for just this row.
                APPPEDIDO appPedido = uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDIDO == idPedido && row.IDEMP == idEmp).FirstOrDefault();


                if(appPedido != null)
                {
                    appPedido.PRONTO = pronto;
                    uNIPRODEntities.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets PRONTO and IDPEDOFICIAL together in one SaveChanges. A non-null idPedOficial
        /// removes the order from every pending list, since they require IDPEDOFICIAL to be null;
        /// null with pronto 0 makes an order that has items show up again in
        /// getAppProdutoByPendentes.
        /// </summary>
        public void updateAppPedidoProntoIdPedByidPedido(int idEmp, int idPedido ,int pronto, int? idPedOficial)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                APPPEDIDO appPedido = uNIPRODEntities.APPPEDIDO.Where(row => row.IDPEDIDO == idPedido && row.IDEMP == idEmp).FirstOrDefault();


                if (appPedido != null)
                {
                    appPedido.PRONTO = pronto;
                    appPedido.IDPEDOFICIAL = idPedOficial;
                    uNIPRODEntities.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Counts rows with this IDPEDIDO under every company except IDEMP 1; e.g. the same
        /// idPedido stored under companies 1, 2 and 5 gives 2.
        /// </summary>
        public int scalarAppPedidoCountByPedidoTodasEmpresas( int idPedido)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                return uNIPRODEntities.APPPEDIDO.Count(row =>row.IDPEDIDO == idPedido && row.IDEMP != 1 );

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Counts rows for the exact IDPEDIDO and IDEMP pair; callers can test for a result above 0
        /// before calling insertAppPedido.
        /// </summary>
        public int scalarAppPedidoCountByJaExiste(int idPedido, int idEmp)
        {

            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                return uNIPRODEntities.APPPEDIDO.Count(row => row.IDPEDIDO == idPedido && row.IDEMP == idEmp);

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates a new APPPEDIDO from the arguments and saves it at once, without checking for an
        /// existing row. The idCondPG argument fills the IDCONDPG column, and any failure from
        /// SaveChanges goes to the Excecao helper.
        /// </summary>
        public void insertAppPedido(int idEmp, int idPedido ,int idCliente, int idVendedor, int idCondPG, int idTipoPedido, decimal valorTotal, 
            string tipoEntrega, DateTime dataEntrega, string infoEntrega, string infoProducao, 
            string infoFaturamento, int? idPedOficial, DateTime dataCriacao, int pronto)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                APPPEDIDO appPedidoEntity = new APPPEDIDO
                {
                    IDEMP = idEmp,
                    IDPEDIDO = idPedido,
                    IDCLIENTE = idCliente,
                    IDVENDEDOR = idVendedor,
                    IDCONDPG = idCondPG,
                    IDTIPOPEDIDO = idTipoPedido,
                    VALORTOTAL = valorTotal,
                    TIPOENTREGA = tipoEntrega,
                    DATAENTREGA = dataEntrega,
                    INFOENTREGA = infoEntrega,
                    INFOPRODUCAO = infoProducao,
                    INFOFATURAMENTO = infoFaturamento,
                    IDPEDOFICIAL = idPedOficial,
                    DATACRIACAO = dataCriacao,
                    PRONTO = pronto
                };
                uNIPRODEntities.APPPEDIDO.Add(appPedidoEntity);
                uNIPRODEntities.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion appPedido

        #region appPedidoItem

        #region methodsCamadaNegocio

        /// <summary>
        /// Copies each item into BD_AppPedidoItem, with IDPRODUTO going to IDPROD and PRECO to
        /// PRECOUNITARIO; VALORUNITARIO and IDPRD are not carried over. The projection runs in SQL
        /// when ToList is called.
        /// </summary>
        private List<BD_AppPedidoItem> preencherAppPedidoItem(IQueryable<APPPEDIDOITEM> listaAppPedidoItemEntity)
        {
            try
            {
                var retorno = listaAppPedidoItemEntity.Select(row => new BD_AppPedidoItem
                {
                    IDEMP = row.IDEMP,
                    IDPEDIDO = row.IDPEDIDO,
                    NSEQITEM = row.NSEQITEM,
                    IDPROD = row.IDPRODUTO,
                    IDEDICAO = row.IDEDICAO, 
                    QUANTIDADE = row.QUANTIDADE,
                    PRECOUNITARIO = row.PRECO
                });

                return retorno.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// This uses the shared ConexaoEntity.uNIPRODEntities context, not a new instance, so
        /// tracked state is shared with any other caller of that context.
        /// </summary>
        public List<BD_AppPedidoItem> getAppPedidoItemByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                // Items are matched on both IDPEDIDO and IDEMP because the same IDPEDIDO may exist
                // under more than one company, as scalarAppPedidoCountByPedidoTodasEmpresas
                // counts.
                IQueryable<APPPEDIDOITEM> listaAppPedidoItemEntity = ConexaoEntity.uNIPRODEntities.APPPEDIDOITEM.Where(row => row.IDPEDIDO == idPedido && row.IDEMP == idEmp);

                return this.preencherAppPedidoItem(listaAppPedidoItemEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion methodsCamadaNegocio

        /// <summary>
        /// Reads one order's items from the shared context and enriches them with product, edition
        /// and company data; an order with no items yields an empty list.
        /// </summary>
        public List<SC_AppPedidoItem> getAppPedidoItemScriptByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                // The query must come from ConexaoEntity.uNIPRODEntities since the filler joins it
                // with sets from that same context.
                IQueryable<APPPEDIDOITEM> listaAppPedidoItemEntity = ConexaoEntity.uNIPRODEntities.APPPEDIDOITEM.Where(row => row.IDPEDIDO == idPedido && row.IDEMP == idEmp);

                return this.preencherAppPedidoItemScript(listaAppPedidoItemEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #region methodsCamadaScript

        /// <summary>
        /// Besides the item's own columns, it takes trade name, class, subcategory, multiple,
        /// weights, width, stock location and tax code from the product, ISBALCAO through the
        /// product's PRODCLASSE navigation, the edition DESCRICAO and the company NOME.
        /// </summary>
        private List<SC_AppPedidoItem> preencherAppPedidoItemScript(IQueryable<APPPEDIDOITEM> listaAppPedidoItemEntity)
        {
            try
            {
                // Each related row is found with its own left join (o substituto SQLite não traduz
                // um FirstOrDefault na projeção, que vira APPLY). Product, edition or company
                // rows that are missing leave their fields empty without dropping the item.
                var retorno = (from row in listaAppPedidoItemEntity
                               join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPRODUTO equals prod.IDPROD into produtos
                               from prod in produtos.DefaultIfEmpty()
                               join edi in ConexaoEntity.uNIPRODEntities.EDICAO on row.IDEDICAO equals edi.IDEDICAO.ToString() into edicoes
                               from edi in edicoes.DefaultIfEmpty()
                               join emp in ConexaoEntity.uNIPRODEntities.EMPRESAs on row.IDEMP equals emp.IDEMP into empresas
                               from emp in empresas.DefaultIfEmpty()
                               select new
                {
                    // The item stores IDEDICAO as a string, so the edition key is converted with
                    // ToString in the join and matched as text against it.
                    row = row,
                    produto = prod,
                    edicao = edi,
                    empresa = emp,
                }).Select(row => new SC_AppPedidoItem
                {
                    NOMEFANTASIAPRODUTO = row.produto.NOMEFANTASIA,
                    IDCLASSE = row.produto.IDCLASSE,
                    IDSUBCATEGORIA = row.produto.IDSUBCATEGORIA,
                    MULTIPLO = row.produto.MULTIPLO,
                    PESOBRUTO = row.produto.PESOBRUTO,
                    PESOLIQUIDO = row.produto.PESOLIQUIDO,
                    LARGURAPROD = row.produto.LARGURA,
                    IDLOCALESTOQUE = row.produto.IDLOCALESTOQUE,
                    CODFORMAFISCAL = row.produto.CODFORMAFISCAL,
                    ISBALCAO = row.produto.PRODCLASSE.ISBALCAO,
                    DESCEDICAO = row.edicao.DESCRICAO,
                    NOMEEMPRESA = row.empresa.NOME,
                    IDEMP = row.row.IDEMP,
                    IDPEDIDO = row.row.IDPEDIDO,
                    NSEQITEM = row.row.NSEQITEM,
                    IDPRD = row.row.IDPRD,
                    QUANTIDADE = row.row.QUANTIDADE,
                    VALORUNITARIO = row.row.VALORUNITARIO,
                    IDPRODUTO = row.row.IDPRODUTO,
                    PRECO = row.row.PRECO,
                    IDEDICAO = row.row.IDEDICAO
                });

                // ToList runs the three left joins and the PRODCLASSE navigation as one query.
                return retorno.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion methodsCamadaScript

        /// <summary>
        /// Counts items with this order, sequence number and company; a result above 0 means that
        /// item slot is already taken, which callers can check before insertAppPedidoItem.
        /// </summary>
        public int scalarAppPedidoItemCountByJaExiste(int idPedido, int nSeqItem, int idEmp)
        {

            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                return uNIPRODEntities.APPPEDIDOITEM.Count(row => row.IDPEDIDO == idPedido && row.NSEQITEM == nSeqItem
                                                             && row.IDEMP == idEmp);

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Finds the item by order, sequence and company in the shared context and sets its
        /// IDEDICAO; when no item matches, nothing is changed or saved.
        /// </summary>
        public void setAppPedidoItemUpdateIdEdicao(int idEmp, int idPedido, int nSeqItem, string idEdicao)
        {
            try
            {
                APPPEDIDOITEM appPedidoItem = ConexaoEntity.uNIPRODEntities.APPPEDIDOITEM.Where(row => row.IDPEDIDO == idPedido 
                && row.NSEQITEM == nSeqItem && row.IDEMP == idEmp).FirstOrDefault();

                if(appPedidoItem != null)
                {
                    appPedidoItem.IDEDICAO = idEdicao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }


            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Adds one item through a fresh context and saves immediately. It sets IDPRODUTO,
        /// IDEDICAO, QUANTIDADE and PRECO, leaving VALORUNITARIO and IDPRD, which the script reader
        /// returns, unset here.
        /// </summary>
        public void insertAppPedidoItem(int idEmp, int idPedido, int nSeqItem, int idProd, string idEdicao, decimal quantidade,decimal preco)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                APPPEDIDOITEM appPedidoItem = new APPPEDIDOITEM
                {
                    IDEMP = idEmp,
                    IDPEDIDO = idPedido,
                    NSEQITEM = nSeqItem,
                    IDPRODUTO = idProd,
                    IDEDICAO = idEdicao,
                    QUANTIDADE = quantidade,
                    PRECO = preco,
                };
                uNIPRODEntities.APPPEDIDOITEM.Add(appPedidoItem);
                uNIPRODEntities.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }


        #endregion appPedidoItem



    }
}
