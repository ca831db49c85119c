/*
 * Reads and writes products and a few lookup tables through Entity Framework contexts obtained
 * from ConexaoEntity. Product lookups filter PRODUTOes and return either one column of the first
 * match or a list built by preencherProdutoScriptEdicao. Insert and update copy caller-supplied
 * values into a PRODUTO entity and call SaveChanges. The PRODUND, BOBPESOMEDIO and
 * PEDITEMSTATUSPROD sections share one pattern: a public method fetches an entity, and a private
 * ...ByPK method maps it to a BD_ model, giving null for a null entity. Most methods use the
 * shared uNIPRODEntities context, while a few create a fresh context for each call.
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
        /// An argument of -1 switches its filter off, so passing -1 for all six returns every
        /// product whose subcategory is active or absent. Passing idClasse 3 and -1 elsewhere
        /// narrows the result to class 3 only.
        /// </summary>
        public List<SC_ProdutoEdicao> getProdutoScriptEdicaoByDiversos(int idClasse, int idPapel, decimal altura, decimal largura, int idSubCategoria, int ativo)
        {
            try
            {
                // This context is created for the call and handed to preencherProdutoScriptEdicao
                // together with the query. Because LINQ queries are deferred, the SQL runs only
                // when that method enumerates it, against this same context.
                UNIPRODEntities _dbContext = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Convert.ToBoolean maps 0 to false and any other int to true, so ativo 1 (or 2)
                // selects active products and 0 selects inactive ones. The value is only compared
                // when ativo is not -1.
                bool? ativoTemp = Convert.ToBoolean(ativo);

                // Each parameter check is a captured constant, so every clause is either always
                // true or becomes a plain column comparison. The last clause keeps products with
                // no PRODSUBCATEGORIA as well as those whose subcategory has ATIVO true. Rows with
                // a null ATIVO never match an ativo of 0 or 1.
                var query = _dbContext.PRODUTOes.Where(row => (idClasse == -1 || row.IDCLASSE == idClasse) 
                    && (idPapel == -1 || row.IDPAPEL == idPapel) 
                    && (altura == -1 || row.ALTURA == altura) 
                    && (largura == -1 || row.LARGURA == largura) 
                    && (idSubCategoria == -1 || row.IDSUBCATEGORIA == idSubCategoria)
                    && (ativo == -1 || ativoTemp == row.ATIVO)
                    && (row.PRODSUBCATEGORIA.ATIVO == true || row.PRODSUBCATEGORIA == null) 
                    );

                // The returned list is whatever preencherProdutoScriptEdicao builds from the
                // filtered rows.
                return preencherProdutoScriptEdicao(query, _dbContext);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns IDPROD of an active product with exactly this width, paper and gramatura whose
        /// PRODCATEGORIA has ISINSUMOPAPEL true, or null when none matches. No ordering is applied,
        /// so with several matches the row returned is not fixed.
        /// </summary>
        public int? scalarProdutoInsumoByLarguraPapelGramatura(decimal largura, int idPapel, decimal gramatura)
        {
            try
            {
                PRODUTO prod = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.ATIVO == true 
                            && row.LARGURA == largura
                            && row.IDPAPEL == idPapel
                            && row.GRAMATURA == gramatura
                            && row.PRODCATEGORIA.ISINSUMOPAPEL == true);

                return prod == null ? (int?)null : prod.IDPROD;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns the id of some other product already using codigoProd, or null when no product
        /// except idProd has that code. An idProd that matches no row excludes nothing, so the
        /// check then covers every product.
        /// </summary>
        public int? scalarProdutoCountByCodigoProd(int idProd, string codigoProd)
        {
            try
            {
                PRODUTO prod = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.CODIGOPROD == codigoProd && row.IDPROD != idProd);

                return prod == null ? (int?)null : prod.IDPROD;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Null comes back both when the product does not exist and when its IDEMPEXCLUSIVO is
        /// null, and callers cannot tell these apart.
        /// </summary>
        public int? scalarProdutoIdEmpExclusivoByIdProd(int idProd)
        {
            try
            {
                PRODUTO prod = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.IDPROD == idProd);

                return prod == null ? (int?)null : prod.IDEMPEXCLUSIVO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Reads IDPRODINSULMO, the column that insertProduto fills from idprodinsumo and
        /// updateProdutoPapelInsumoByIdProd changes. Null means either no such product or no link.
        /// </summary>
        public int? scalarProdutoIdProdInsumoByIdProd(int idProd)
        {
            try
            {
                PRODUTO prod = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.IDPROD == idProd);

                return prod == null ? (int?)null : prod.IDPRODINSULMO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /* --- Begin: produto --- */
        public int insertProduto(string nomefantasia, string descricao, bool? ativo, decimal? multiplo,
            decimal? pesobruto, decimal? pesoliquido, decimal? altura, decimal? largura, int? gramatura, int? idcategoria,
            int? idsubcategoria, int? idclasse, int? idprodtributacao, int? idcentrocusto, int? idpapel, int? idpapelgramatura,
            int? idprodinsumo, int? idlocalestoque, string codund, short? compravenda, string codformafiscal, string codncm,
            bool? isinventariavel, string codusuariocriacao, DateTime? datacriacao, bool? iscalandrada,
            decimal? quantidadeporvolume, string codigoprod, int? idgrupocomissao, bool isfaturafranquia, string codCEST,
            int? idEmpExclusivo, int? idProdCaixa){

            // Builds a new PRODUTO from the arguments plus two generated values, the id and
            // CODREDUZIDO, saves it, and returns the generated id.
            try
            {
                // New IDPROD is the current maximum plus one (1 on an empty table), read outside any
                // transaction, so two inserts running at once can compute the same value.
                int c = (ConexaoEntity.uNIPRODEntities.PRODUTOes.Max(row => (int?)row.IDPROD) ?? 0) + 1;
                // CODREDUZIDO is stored as a string, so the largest number is the longest text and,
                // among those, the greatest ("1042" beats "999"); it is parsed here as an int, and a
                // non-numeric value there makes Convert.ToInt32 throw. Example: a maximum of "1042"
                // gives a new code of "1043".
                int codReduzido = Convert.ToInt32(ConexaoEntity.uNIPRODEntities.PRODUTOes.OrderByDescending(row => row.CODREDUZIDO.Length)
                    .ThenByDescending(row => row.CODREDUZIDO).Select(row => row.CODREDUZIDO).FirstOrDefault()) + 1;

                // IDPRODCOV starts equal to IDPROD, and updateProduto can later set it separately.
                // CODREDUZIDO is written back as unpadded decimal text, for example 1043 becomes
                // "1043".
                PRODUTO prod = new PRODUTO()
                {
                    IDPROD = c,
                    IDPRODCOV = c,
                    NOMEFANTASIA = nomefantasia,
                    DESCRICAO = descricao,
                    ATIVO = ativo,
                    MULTIPLO = multiplo,
                    PESOBRUTO = pesobruto,
                    PESOLIQUIDO = pesoliquido,
                    ALTURA = altura,
                    LARGURA = largura,
                    GRAMATURA = gramatura,
                    IDCATEGORIA = idcategoria,
                    IDSUBCATEGORIA = idsubcategoria,
                    IDCLASSE = idclasse,
                    IDPRODTRIBUTACAO = idprodtributacao,
                    IDCENTROCUSTO = idcentrocusto,
                    IDPAPEL = idpapel,
                    IDPAPELGRAMATURA = idpapelgramatura,
                    IDPRODINSULMO = idprodinsumo,
                    IDLOCALESTOQUE = idlocalestoque,
                    CODUND = codund,
                    COMPRAVENDA = compravenda,
                    CODFORMAFISCAL = codformafiscal,
                    CODNCM = codncm,
                    CODREDUZIDO = codReduzido.ToString(),
                    ISINVENTARIAVEL = isinventariavel,
                    CODUSUARIOCRIACAO = codusuariocriacao,
                    DATACRIACAO = datacriacao,
                    ISCALANDRADA = iscalandrada,
                    QUANTIDADEPORVOLUME = quantidadeporvolume,
                    CODIGOPROD = codigoprod,
                    IDGRUPOCOMISSAO = idgrupocomissao,
                    ISFATURAFRANQUIA = isfaturafranquia,
                    CODCEST = codCEST,
                    IDEMPEXCLUSIVO =  idEmpExclusivo,
                    IDPRODCAIXA = idProdCaixa
                };

                // The entity is added to and saved on the modification context, while the Max
                // values above were read from uNIPRODEntities.
                ConexaoEntity.uNIPRODEntitiesModificacao.PRODUTOes.Add(prod);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // The id returned is the one computed before saving, not a value read back from
                // the database.
                return prod.IDPROD;
            }
            catch (Exception e)
            {
                // Failures here go through lancarExcecaoInnerException, while the lookup methods
                // above use lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Overwrites every listed column with its argument, including nulls, so callers must pass
        /// the current values of fields they do not mean to change. IDPROD, CODUSUARIOCRIACAO and
        /// DATACRIACAO are left untouched. CODREDUZIDO is taken from the caller here rather than
        /// generated as in insertProduto.
        /// </summary>
        public void updateProduto(int idProd, int? idprodcov, string nomefantasia, string descricao, bool? ativo, decimal? multiplo,
            decimal? pesobruto, decimal? pesoliquido, decimal? altura, decimal? largura, int? gramatura, int? idcategoria,
            int? idsubcategoria, int? idclasse, int? idprodtributacao, int? idcentrocusto, int? idpapel, int? idpapelgramatura,
            int? idprodinsumo, int? idlocalestoque, string codund, short? compravenda, string codformafiscal, string codncm,
            string codreduzido, bool? isinventariavel, bool? iscalandrada, decimal? quantidadeporvolume, string codigoprod,
            int? idgrupocomissao, bool isfaturafranquia, string codCEST, int? idEmpExclusivo, int? idProdCaixa)
        {
            try
            {
                // The row is loaded from uNIPRODEntities but SaveChanges is called on
                // uNIPRODEntitiesModificacao, so these field changes only persist if both names
                // refer to the same context instance.
                PRODUTO updat = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(prod => prod.IDPROD == idProd);

                // When no product has idProd, the method returns without saving, throwing or
                // telling the caller.
                if (updat != null)
                {
                    updat.IDPRODCOV = idprodcov;
                    updat.NOMEFANTASIA = nomefantasia;
                    updat.DESCRICAO = descricao;
                    updat.ATIVO = ativo;
                    updat.MULTIPLO = multiplo;
                    updat.PESOBRUTO = pesobruto;
                    updat.PESOLIQUIDO = pesoliquido;
                    updat.ALTURA = altura;
                    updat.LARGURA = largura;
                    updat.GRAMATURA = gramatura;
                    updat.IDCATEGORIA = idcategoria;
                    updat.IDSUBCATEGORIA = idsubcategoria;
                    updat.IDCLASSE = idclasse;
                    updat.IDPRODTRIBUTACAO = idprodtributacao;
                    updat.IDCENTROCUSTO = idcentrocusto;
                    updat.IDPAPEL = idpapel;
                    updat.IDPAPELGRAMATURA = idpapelgramatura;
                    updat.IDPRODINSULMO = idprodinsumo;
                    updat.IDLOCALESTOQUE = idlocalestoque;
                    updat.CODUND = codund;
                    updat.COMPRAVENDA = compravenda;
                    updat.CODFORMAFISCAL = codformafiscal;
                    updat.CODNCM = codncm;
                    updat.CODREDUZIDO = codreduzido;                    
                    updat.ISINVENTARIAVEL = isinventariavel;
                    updat.ISCALANDRADA = iscalandrada;
                    updat.QUANTIDADEPORVOLUME = quantidadeporvolume;
                    updat.CODIGOPROD = codigoprod;
                    updat.IDGRUPOCOMISSAO = idgrupocomissao;
                    updat.ISFATURAFRANQUIA = isfaturafranquia;
                    updat.CODCEST = codCEST;
                    updat.IDEMPEXCLUSIVO = idEmpExclusivo;
                    updat.IDPRODCAIXA = idProdCaixa;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Changes only IDPRODCAIXA, and a null argument clears it. As in updateProduto, an unknown
        /// idProd leaves everything unchanged without an error.
        /// </summary>
        public void updateProdutoCaixaByIdProd(int idProd, int? idProdCaixa)
        {
            try
            {
                PRODUTO updat = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.IDPROD == idProd);

                if (updat != null)
                {
                    updat.IDPRODCAIXA = idProdCaixa;

                    // Unlike updateProduto, this saves on uNIPRODEntities, the same context the
                    // row was read from.
                    ConexaoEntity.uNIPRODEntities.SaveChanges();
                }
            }
            catch(Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Changes only IDPRODINSULMO, the value scalarProdutoIdProdInsumoByIdProd later reads, and
        /// passing null removes the link. An unknown idProd is ignored.
        /// </summary>
        public void updateProdutoPapelInsumoByIdProd(int idProd, int? idProdPapelInsumo)
        {
            try
            {
                PRODUTO updat = ConexaoEntity.uNIPRODEntities.PRODUTOes.FirstOrDefault(row => row.IDPROD == idProd);

                if (updat != null)
                {
                    updat.IDPRODINSULMO = idProdPapelInsumo;

                    ConexaoEntity.uNIPRODEntities.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /* --- End: produto --- */
        
        /* --- Begin: prodund --- */
        private BD_ProdUnd getProdUndByPK(PRODUND prodUndEntity)
        {
            // Copies CODUND and DESCRICAO from the entity into a new BD_ProdUnd, or returns null
            // for a null entity, so lookup misses reach the caller as null.
            try
            {
                BD_ProdUnd modelProdUnd = null;

                if (prodUndEntity != null)
                {
                    modelProdUnd = new BD_ProdUnd() 
                    {
                        CODUND = prodUndEntity.CODUND,
                        DESCRICAO = prodUndEntity.DESCRICAO
                    };
                }

                return modelProdUnd;
            }
            catch (Exception e)
            {
                // The new exception keeps the original as InnerException and adds it to the
                // prefixed message.
                throw new Exception("- erro ao preencher ProdUnd (DAOProducao): " + e.Message, e);
            }
        }

        public BD_ProdUnd getProdUndByCodUnd(string codUnd)
        {
            try
            {
                // Uses a new context per call, unlike the shared uNIPRODEntities used by most
                // other methods.
                PRODUND prodUnd = ConexaoEntity.criarInstanciaUNIPRODEntities().PRODUND.FirstOrDefault(row => row.CODUND == codUnd);

                // Returns null when no PRODUND row has this CODUND.
                return getProdUndByPK(prodUnd);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter unidade de produção por codigo (DAOProducao): " + e.Message, e);
            }
        }

        public List<BD_ProdUnd> getProdUndByTodos()
        {
            try
            {
                List<BD_ProdUnd> listModelProdUnd = new List<BD_ProdUnd>();

                // Enumerates the whole PRODUND table with no ordering, so the list follows the
                // database's row order. An empty table gives an empty list, and entries are never
                // null because every enumerated row is non-null.
                foreach (var prodUnd in ConexaoEntity.uNIPRODEntities.PRODUND.AsQueryable())
                {
                    listModelProdUnd.Add(getProdUndByPK(prodUnd));
                }

                return listModelProdUnd;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /* --- End: prodund --- */

        /* --- Begin: bobPesoMedio --- */
        private BD_BobPesoMedio getBobPesoMedioByPK(BOBPESOMEDIO pesoMedioEntity)
        {
            // Maps LARGURA, PESOMEDIO and PESOMAXIMO into a BD_BobPesoMedio, or returns null for a
            // null entity.
            try
            {
                BD_BobPesoMedio modelBobPesoMedio = null;

                if (pesoMedioEntity != null)
                {
                    modelBobPesoMedio = new BD_BobPesoMedio()
                        {
                            LARGURA = pesoMedioEntity.LARGURA,
                            PESOMEDIO = pesoMedioEntity.PESOMEDIO,
                            PESOMAXIMO = pesoMedioEntity.PESOMAXIMO                           
                        };
                }

                return modelBobPesoMedio;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher o peso medio bobina (DAOProducao): " + e.Message, e);
            }
        }

        public BD_BobPesoMedio getBobPesoMedioByLargura(decimal largura)
        {
            try
            {
                // Matches LARGURA by exact decimal equality, so a width with no row of exactly
                // that value yields null rather than a nearest match.
                BOBPESOMEDIO pesoMedio = ConexaoEntity.uNIPRODEntities.BOBPESOMEDIO.FirstOrDefault(a => a.LARGURA == largura);

                return getBobPesoMedioByPK(pesoMedio);
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter peso medio bobina (DAOProducao): " + e.Message, e);
            }
        }
        /* --- End: bobPesoMedio --- */

        #region statusProdItem
        private BD_StatusProdItem getStatusProdItemByPK(PEDITEMSTATUSPROD statusProdEntity)
        {
            // Maps CODSTATUSPROD, DESCRICAO, ATIVO and DESCRICAOAUX into a BD_StatusProdItem,
            // returning null for a null entity.
            try
            {
                BD_StatusProdItem statusProdItem = null;

                if (statusProdEntity != null)
                {
                    statusProdItem = new BD_StatusProdItem()
                    {
                        CODSTATUSPROD = statusProdEntity.CODSTATUSPROD,
                        DESCRICAO = statusProdEntity.DESCRICAO,
                        ATIVO = statusProdEntity.ATIVO,
                        DESCRICAOAUX = statusProdEntity.DESCRICAOAUX
                    };
                }

                return statusProdItem;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher StatusProd (DAOComercial): " + e.Message, e);
            }
        }
        #endregion
    }
}
