namespace CamadaDados
{
    using System;
    using System.Data;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.SQLite;

    /// <summary>
    /// Procedimentos de tributação do banco (DAOContabil): a natureza escolhida para empresa, tipo de
    /// movimento, cliente e produto, e os tributos de um item, calculados das tabelas de tributação.
    /// Valores em reais arredondados a duas casas; alíquotas em percentual.
    /// AFETATOTALFISCAL e AFETATOTALFINANCEIRO: 1 soma ao total, 0 não mexe, -1 desconta (retido).
    /// </summary>
    public partial class UNIPRODEntities
    {
        #region Auxiliares da tributação

        /// <summary>
        /// CTE "cli" com os dados fiscais do cliente: tipo, contribuinte (0/1), fim ou revenda do tipo
        /// de cliente (0/1), UF e região da cidade do endereço principal (IDENDTIPO = 1). Um código só
        /// de dígitos é um CLIENTE; qualquer outro é um cliente alvo (CLIENTEALVO), cuja cidade vem do
        /// código do município. Nenhuma linha quando o cliente não existe.
        /// </summary>
        private static string tribSqlCliente(string idCliente, out SQLiteParameter parametroCliente)
        {
            int idClienteNumero;
            if (int.TryParse((idCliente ?? "").Trim(), out idClienteNumero))
            {
                parametroCliente = new SQLiteParameter("@cliente", DbType.Int32) { Value = idClienteNumero };
                return "cli AS (SELECT c.IDCLIENTETIPO, CASE WHEN COALESCE(c.ISCONTRIBUINTE, 0) <> 0 THEN 1 ELSE 0 END AS ISCONTRIBUINTE, " +
                       "CASE WHEN COALESCE(ct.ISFIMREVENDA, 0) <> 0 THEN 1 ELSE 0 END AS ISFIMREVENDA, e.UF, cid.IDREGIAO " +
                       "FROM CLIENTE c LEFT JOIN CLIENTETIPO ct ON ct.IDCLIENTETIPO = c.IDCLIENTETIPO " +
                       "LEFT JOIN ENDERECO e ON e.IDENDERECO = (SELECT MIN(IDENDERECO) FROM ENDERECO WHERE IDCLIENTE = c.IDCLIENTE AND IDENDTIPO = 1) " +
                       "LEFT JOIN CIDADE cid ON cid.IDCIDADE = e.IDCIDADE WHERE c.IDCLIENTE = @cliente)";
            }
            parametroCliente = new SQLiteParameter("@cliente", DbType.String) { Value = (object)idCliente ?? DBNull.Value };
            return "cli AS (SELECT a.IDCLIENTETIPO, CASE WHEN COALESCE(a.ISCONTRIBUINTE, 0) <> 0 THEN 1 ELSE 0 END AS ISCONTRIBUINTE, " +
                   "CASE WHEN COALESCE(ct.ISFIMREVENDA, 0) <> 0 THEN 1 ELSE 0 END AS ISFIMREVENDA, a.UF, " +
                   "(SELECT cid.IDREGIAO FROM CIDADE cid WHERE cid.CODIBGE = a.CODMUNICIPIO ORDER BY cid.IDCIDADE LIMIT 1) AS IDREGIAO " +
                   "FROM CLIENTEALVO a LEFT JOIN CLIENTETIPO ct ON ct.IDCLIENTETIPO = a.IDCLIENTETIPO WHERE a.IDCLIENTE = @cliente)";
        }

        /// <summary>
        /// CTE "nat": as naturezas ativas ligadas (DNATUREZATMOV) à empresa e ao tipo de movimento da
        /// CTE "sel" (IDEMP, CODTMV) que servem ao cliente (CTE "cli") e ao produto (@produto). Campo
        /// da natureza vazio vale para qualquer um: região (IDREGIAO, região da cidade do cliente),
        /// tipo de cliente (CODTCFO, IDCLIENTETIPO com dois dígitos), contribuinte (CONTRIBUINTE,
        /// "1" ou "0") e tributação do produto (TIPOPRD, IDPRODTRIBUTACAO com dois dígitos).
        /// </summary>
        private const string tribSqlNatureza =
            "nat AS (SELECT n.*, " +
            "CASE WHEN COALESCE(ti.Calcula, 1) <> 0 AND COALESCE(n.AliqIPI, 0) <> 0 THEN 1 ELSE 0 END AS FATORIPI, " +
            "CASE WHEN COALESCE(n.AliqISS, 0) <> 0 THEN 1 ELSE 0 END AS FATORISS, " +
            "CASE WHEN COALESCE(ti.Calcula, 1) <> 0 THEN COALESCE(n.AliqIPI, 0) ELSE 0 END AS ALIQIPICALCULO " +
            "FROM sel JOIN DNATUREZATMOV t ON t.IDEMP = sel.IDEMP AND t.CODTMV = sel.CODTMV " +
            "JOIN DNATUREZA n ON n.IDNAT = t.IDNAT AND n.IDEMP = t.IDEMP " +
            "LEFT JOIN TipoIPI ti ON ti.CODCOLIGADA = n.CODCOLIGADA AND ti.CODTIPOIPI = n.TIPOIPI " +
            "CROSS JOIN cli LEFT JOIN PRODUTO p ON p.IDPROD = @produto " +
            "WHERE COALESCE(n.ATIVO, 1) <> 0 " +
            "AND (n.IDREGIAO IS NULL OR n.IDREGIAO = cli.IDREGIAO) " +
            "AND (COALESCE(n.CODTCFO, '') = '' OR n.CODTCFO = printf('%02d', cli.IDCLIENTETIPO)) " +
            "AND (COALESCE(n.CONTRIBUINTE, '') = '' OR n.CONTRIBUINTE = CAST(cli.ISCONTRIBUINTE AS TEXT)) " +
            "AND (COALESCE(n.TIPOPRD, '') = '' OR n.TIPOPRD = printf('%02d', p.IDPRODTRIBUTACAO)))";

        private static SQLiteParameter tribParametro(string nome, int? valor)
        {
            return new SQLiteParameter(nome, DbType.Int32) { Value = valor.HasValue ? (object)valor.Value : DBNull.Value };
        }

        /// <summary>Valores vão como número (o SQLite guardaria decimal como texto); nulo vale zero.</summary>
        private static SQLiteParameter tribParametro(string nome, decimal? valor)
        {
            return new SQLiteParameter(nome, DbType.Double) { Value = Convert.ToDouble(valor.GetValueOrDefault()) };
        }

        private ObjectResult<T> tribConsulta<T>(string sql, params SQLiteParameter[] parametros)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteStoreQuery<T>(sql, parametros);
        }

        #endregion

        /// <summary>
        /// Procedimento NatSelecao: as naturezas de operação que servem à empresa, ao tipo de movimento
        /// (código), ao cliente (ou cliente alvo) e ao produto, por código da natureza.
        /// </summary>
        public virtual ObjectResult<NatSelecao_Result> NatSelecao(Nullable<int> idEmp, string codTmv, string codCliente, Nullable<int> idProd)
        {
            SQLiteParameter parametroCliente;
            string sql = "WITH sel AS (SELECT @empresa AS IDEMP, @tipoMov AS CODTMV), " + tribSqlCliente(codCliente, out parametroCliente) + ", " + tribSqlNatureza + " " +
                         "SELECT IDNAT AS idnat, CODNAT AS codnat, NOME AS nome, IDREGIAO AS Regiao, CODTCFO AS Tipo_Cliente, CONTRIBUINTE AS Contribuinte, " +
                         "TIPOPRD AS Tipo_de_Produto, TIPONATICMS AS TipoNatICMS, ALIQICMS AS AliqICMS, FATORICMS AS FATORICMS, BASEICMSCOMIPI AS BaseICMSCOMIPI, " +
                         "AliqIPI AS AliqIPI, FATORIPI AS FATORIPI, FATORISS AS FATORISS, AliqPIS AS AliqPIS, AliqCOFINS AS AliqCOFINS, AliqIRRF AS AliqIRRF, " +
                         "IDGRUPO AS IDGRUPO, NIVELFISCALCFOP AS NIVELFISCALCFOP FROM nat ORDER BY CODNAT, IDNAT";
            return tribConsulta<NatSelecao_Result>(sql,
                tribParametro("@empresa", idEmp),
                new SQLiteParameter("@tipoMov", DbType.String) { Value = (object)codTmv ?? DBNull.Value },
                parametroCliente,
                tribParametro("@produto", idProd));
        }

        /// <summary>
        /// Procedimento TRIB_IPI: IPI do item pela primeira natureza (NatSelecao) da empresa e do tipo
        /// de movimento, se o tipo usa tributo. Base = quantidade × preço, mais clichê e frete quando a
        /// natureza os põe na base (BASEIPIComCliche, BASEIPIcomFrete), menos o desconto salvo
        /// IPISEMDESCONTO; alíquota = AliqIPI da natureza (zero quando o tipo de IPI não calcula);
        /// valor = base × alíquota / 100. IDBASE e IDALIQUOTA são a natureza. O IPI soma aos totais
        /// fiscal e financeiro. Sem natureza, uma linha nula.
        /// </summary>
        public virtual ObjectResult<TRIB_IPI_Result> TRIB_IPI(Nullable<int> idTipoMov, string idCliente, Nullable<int> idProd, Nullable<decimal> quant, Nullable<decimal> precoUnitario, Nullable<decimal> valorCliche, Nullable<decimal> valorFrete, Nullable<decimal> valorDesconto)
        {
            SQLiteParameter parametroCliente;
            string sql = "WITH sel AS (SELECT IDEMP, CODTIPOMOV AS CODTMV FROM TIPOMOVIMENTO WHERE IDTIPOMOV = @tipoMovimento AND USATRIBUTO <> 0), " +
                         tribSqlCliente(idCliente, out parametroCliente) + ", " + tribSqlNatureza + ", " +
                         "calc AS (SELECT IDNAT, ALIQIPICALCULO AS ALIQUOTA, CASE WHEN COALESCE(IPIEmOutrosValores, 0) <> 0 THEN 1 ELSE 0 END AS OUTROS, " +
                         "ROUND(@quantidade * @preco " +
                         "+ CASE WHEN COALESCE(BASEIPIComCliche, 0) <> 0 THEN @cliche ELSE 0 END " +
                         "+ CASE WHEN COALESCE(BASEIPIcomFrete, 0) <> 0 THEN @frete ELSE 0 END " +
                         "- CASE WHEN COALESCE(IPISEMDESCONTO, 0) <> 0 THEN 0 ELSE @desconto END, 2) AS BASE " +
                         "FROM nat ORDER BY CODNAT, IDNAT LIMIT 1) " +
                         "SELECT calc.IDNAT AS IDBASE, calc.IDNAT AS IDALIQUOTA, calc.BASE AS BASE, calc.ALIQUOTA AS ALIQUOTA, " +
                         "ROUND(calc.BASE * calc.ALIQUOTA / 100, 2) AS VALOR, calc.OUTROS AS ISTRIBOUTROSVALORES, " +
                         "CASE WHEN calc.IDNAT IS NULL THEN NULL ELSE 1 END AS AFETATOTALFISCAL, CASE WHEN calc.IDNAT IS NULL THEN NULL ELSE 1 END AS AFETATOTALFINANCEIRO " +
                         "FROM (SELECT 1) um LEFT JOIN calc ON 1 = 1";
            return tribConsulta<TRIB_IPI_Result>(sql,
                tribParametro("@tipoMovimento", idTipoMov),
                parametroCliente,
                tribParametro("@produto", idProd),
                tribParametro("@quantidade", quant),
                tribParametro("@preco", precoUnitario),
                tribParametro("@cliche", valorCliche),
                tribParametro("@frete", valorFrete),
                tribParametro("@desconto", valorDesconto));
        }

        /// <summary>
        /// Procedimento TRIB_ICMS: ICMS do item. A base segue a regra ativa e vigente de TRIBICMSBASE
        /// da empresa (ou geral) para o cliente contribuinte ou não e de tipo fim ou revenda: quantidade
        /// × preço, mais o IPI (ENTRAIPI), o frete (ENTRAFRETE) e o clichê (ENTRACLICHE), menos o
        /// desconto (ENTRADESCONTO), reduzida por REDUCAOBASEICMS da alíquota. A alíquota é a de
        /// TRIBICMSALIQ da empresa, da operação do tipo de movimento (se usa tributo) e da UF do
        /// cliente, para o contribuinte e a finalidade (fim ou revenda) dele, ou -1 (qualquer): a
        /// interna quando o cliente está na UF da empresa, a interestadual fora dela. O ICMS está no
        /// preço: não mexe nos totais. Sem regra, os campos dela vêm nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_ICMS_Result> TRIB_ICMS(Nullable<int> idEmp, string idCliente, Nullable<int> idTipoMov, Nullable<decimal> valorIPI, Nullable<decimal> quantidade, Nullable<decimal> precoUnitario, Nullable<decimal> valorCliche, Nullable<decimal> valorFrete, Nullable<decimal> valorDesconto)
        {
            SQLiteParameter parametroCliente;
            string sql = "WITH " + tribSqlCliente(idCliente, out parametroCliente) + ", " +
                         "mov AS (SELECT IDTRIBOPERACAO FROM TIPOMOVIMENTO WHERE IDTIPOMOV = @tipoMovimento AND USATRIBUTO <> 0), " +
                         "emp AS (SELECT e.UF FROM EMPRESA em JOIN ENDERECO e ON e.IDENDERECO = " +
                         "(SELECT MIN(IDENDERECO) FROM ENDERECO WHERE IDCLIENTE = em.IDCLIENTE AND IDENDTIPO = 1) WHERE em.IDEMP = @empresa), " +
                         "base AS (SELECT b.* FROM TRIBICMSBASE b CROSS JOIN cli CROSS JOIN mov " +
                         "WHERE b.ATIVO <> 0 AND (b.FIMVIGENCIA IS NULL OR b.FIMVIGENCIA >= @hoje) AND (b.IDEMP IS NULL OR b.IDEMP = @empresa) " +
                         "AND (b.ISCONTRIBUINTE IS NULL OR b.ISCONTRIBUINTE = cli.ISCONTRIBUINTE) AND (b.ISFIMREVENDA IS NULL OR b.ISFIMREVENDA = cli.ISFIMREVENDA) " +
                         "ORDER BY b.IDEMP IS NULL, b.ISCONTRIBUINTE IS NULL, b.ISFIMREVENDA IS NULL, b.IDICMSBASE LIMIT 1), " +
                         "aliq AS (SELECT a.IDICMSALIQ, a.REDUCAOBASEICMS, CASE WHEN cli.UF = (SELECT UF FROM emp) THEN a.ALIQINTERNA ELSE a.ALIQINTERESTADUAL END AS ALIQUOTA " +
                         "FROM TRIBICMSALIQ a CROSS JOIN cli CROSS JOIN mov " +
                         "WHERE a.IDEMP = @empresa AND a.IDTRIBOPERACAO = mov.IDTRIBOPERACAO AND a.UF = cli.UF " +
                         "AND (a.IDTRIBCONTRIBUINTE = -1 OR a.IDTRIBCONTRIBUINTE = cli.ISCONTRIBUINTE) AND (a.IDTRIBFINALIDADE = -1 OR a.IDTRIBFINALIDADE = cli.ISFIMREVENDA) " +
                         "ORDER BY a.IDTRIBCONTRIBUINTE = -1, a.IDTRIBFINALIDADE = -1, a.IDICMSALIQ LIMIT 1), " +
                         "calc AS (SELECT base.IDICMSBASE, aliq.IDICMSALIQ, aliq.ALIQUOTA, " +
                         "ROUND((@quantidade * @preco " +
                         "+ CASE WHEN COALESCE(base.ENTRAIPI, 0) <> 0 THEN @ipi ELSE 0 END " +
                         "+ CASE WHEN COALESCE(base.ENTRAFRETE, 0) <> 0 THEN @frete ELSE 0 END " +
                         "+ CASE WHEN COALESCE(base.ENTRACLICHE, 0) <> 0 THEN @cliche ELSE 0 END " +
                         "- CASE WHEN COALESCE(base.ENTRADESCONTO, 0) <> 0 THEN @desconto ELSE 0 END) " +
                         "* (100 - COALESCE(aliq.REDUCAOBASEICMS, 0)) / 100, 2) AS BASE " +
                         "FROM (SELECT 1) um LEFT JOIN base ON 1 = 1 LEFT JOIN aliq ON 1 = 1) " +
                         "SELECT IDICMSBASE AS IDBASE, IDICMSALIQ AS IDALIQUOTA, CASE WHEN IDICMSBASE IS NULL THEN NULL ELSE BASE END AS BASE, ALIQUOTA AS ALIQUOTA, " +
                         "CASE WHEN IDICMSBASE IS NULL THEN NULL ELSE ROUND(BASE * ALIQUOTA / 100, 2) END AS VALOR, " +
                         "CASE WHEN IDICMSBASE IS NULL THEN NULL ELSE 0 END AS ISTRIBOUTROSVALORES, " +
                         "CASE WHEN IDICMSBASE IS NULL THEN NULL ELSE 0 END AS AFETATOTALFISCAL, CASE WHEN IDICMSBASE IS NULL THEN NULL ELSE 0 END AS AFETATOTALFINANCEIRO " +
                         "FROM calc";
            return tribConsulta<TRIB_ICMS_Result>(sql,
                parametroCliente,
                tribParametro("@empresa", idEmp),
                tribParametro("@tipoMovimento", idTipoMov),
                new SQLiteParameter("@hoje", DbType.DateTime) { Value = DateTime.Today },
                tribParametro("@ipi", valorIPI),
                tribParametro("@quantidade", quantidade),
                tribParametro("@preco", precoUnitario),
                tribParametro("@cliche", valorCliche),
                tribParametro("@frete", valorFrete),
                tribParametro("@desconto", valorDesconto));
        }

        /// <summary>
        /// Procedimento TRIB_PIS, sem parâmetros: a alíquota de PIS dos parâmetros gerais (ZZGPARAMS.AliqPIS),
        /// uma linha por linha de parâmetros; sem item, base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_PIS_Result> TRIB_PIS()
        {
            return tribConsulta<TRIB_PIS_Result>(
                "SELECT NULL AS IDBASE, IDPARAMS AS IDALIQUOTA, NULL AS BASE, AliqPIS AS ALIQUOTA, NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, " +
                "0 AS AFETATOTALFISCAL, 0 AS AFETATOTALFINANCEIRO FROM ZZGPARAMS ORDER BY IDPARAMS");
        }

        /// <summary>
        /// Procedimento TRIB_COFINS, sem parâmetros: a alíquota de COFINS dos parâmetros gerais
        /// (ZZGPARAMS.AliqCOFINS); sem item, base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_COFINS_Result> TRIB_COFINS()
        {
            return tribConsulta<TRIB_COFINS_Result>(
                "SELECT NULL AS IDBASE, IDPARAMS AS IDALIQUOTA, NULL AS BASE, AliqCOFINS AS ALIQUOTA, NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, " +
                "0 AS AFETATOTALFISCAL, 0 AS AFETATOTALFINANCEIRO FROM ZZGPARAMS ORDER BY IDPARAMS");
        }

        /// <summary>
        /// Procedimento TRIB_ISS, sem parâmetros: a alíquota de ISS dos parâmetros gerais
        /// (ZZGPARAMS.AliqISS); sem item, base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_ISS_Result> TRIB_ISS()
        {
            return tribConsulta<TRIB_ISS_Result>(
                "SELECT NULL AS IDBASE, IDPARAMS AS IDALIQUOTA, NULL AS BASE, AliqISS AS ALIQUOTA, NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, " +
                "0 AS AFETATOTALFISCAL, 0 AS AFETATOTALFINANCEIRO FROM ZZGPARAMS ORDER BY IDPARAMS");
        }

        /// <summary>
        /// Procedimento TRIB_ISSRF, sem parâmetros: ISS retido da empresa dos parâmetros gerais. A regra
        /// de TRIBISSRF do emitente optante ou não pelo Simples (regime tributário 1 ou 2) diz se o ISS
        /// é retido: retido, a alíquota é a do ISS (ZZGPARAMS.AliqISS) e desconta do total financeiro;
        /// não retido, alíquota zero. Sem item, base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_ISSRF_Result> TRIB_ISSRF()
        {
            return tribConsulta<TRIB_ISSRF_Result>(
                "SELECT NULL AS IDBASE, p.IDPARAMS AS IDALIQUOTA, NULL AS BASE, CASE WHEN r.ISSRETIDO <> 0 THEN p.AliqISS ELSE 0 END AS ALIQUOTA, " +
                "NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, 0 AS AFETATOTALFISCAL, CASE WHEN r.ISSRETIDO <> 0 THEN -1 ELSE 0 END AS AFETATOTALFINANCEIRO " +
                "FROM ZZGPARAMS p JOIN EMPRESA e ON e.IDEMP = p.IDEMP " +
                "JOIN TRIBISSRF r ON r.EMITENTEISOPTANTEPELOSIMPLES = CASE WHEN e.CODREGIMETRIBUTARIO IN (1, 2) THEN 1 ELSE 0 END " +
                "ORDER BY p.IDPARAMS");
        }

        /// <summary>
        /// Procedimento TRIB_IRRF, sem parâmetros: as alíquotas de IR retido de TRIBIRRF, pela ordem de
        /// cadastro; retido, desconta do total financeiro. Sem item, base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_IRRF_Result> TRIB_IRRF()
        {
            return tribConsulta<TRIB_IRRF_Result>(
                "SELECT NULL AS IDBASE, IDIRRF AS IDALIQUOTA, NULL AS BASE, ALIQIRRF AS ALIQUOTA, NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, " +
                "0 AS AFETATOTALFISCAL, -1 AS AFETATOTALFINANCEIRO FROM TRIBIRRF ORDER BY IDIRRF");
        }

        /// <summary>
        /// Procedimento TRIB_FCP, sem parâmetros: a alíquota do Fundo de Combate à Pobreza (ESTADO.FCP)
        /// da UF da empresa dos parâmetros gerais (endereço principal do cliente da empresa). Sem item,
        /// base e valor nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_FCP_Result> TRIB_FCP()
        {
            return tribConsulta<TRIB_FCP_Result>(
                "SELECT NULL AS IDBASE, NULL AS IDALIQUOTA, NULL AS BASE, es.FCP AS ALIQUOTA, NULL AS VALOR, 0 AS ISTRIBOUTROSVALORES, " +
                "0 AS AFETATOTALFISCAL, 0 AS AFETATOTALFINANCEIRO " +
                "FROM ZZGPARAMS p JOIN EMPRESA em ON em.IDEMP = p.IDEMP " +
                "JOIN ENDERECO e ON e.IDENDERECO = (SELECT MIN(IDENDERECO) FROM ENDERECO WHERE IDCLIENTE = em.IDCLIENTE AND IDENDTIPO = 1) " +
                "JOIN ESTADO es ON es.SIGLA = e.UF ORDER BY p.IDPARAMS");
        }

        /// <summary>
        /// Procedimento TRIB_DIFAL_ICMS, sem parâmetros: a partilha do diferencial de alíquota dos tipos
        /// de cliente ativos que pagam DIFAL (CLIENTETIPO.DIFAL): percentual da origem (DIFALORIGEM) e do
        /// destino (DIFALDESTINO). Sem item nem destino, alíquota interna e valores nulos.
        /// </summary>
        public virtual ObjectResult<TRIB_DIFAL_ICMS_Result> TRIB_DIFAL_ICMS()
        {
            return tribConsulta<TRIB_DIFAL_ICMS_Result>(
                "SELECT IDCLIENTETIPO AS IDDIFALICMS, NULL AS ALIQUOTAINTERNADESTINO, DIFALORIGEM AS ALIQUOTAPARTORIGEM, NULL AS VALORPARTORIGEM, " +
                "DIFALDESTINO AS ALIQUOTAPARTDESTINO, NULL AS VALORPARTDESTINO FROM CLIENTETIPO " +
                "WHERE COALESCE(DIFAL, 0) <> 0 AND COALESCE(ATIVO, 1) <> 0 ORDER BY IDCLIENTETIPO");
        }

        /// <summary>
        /// Procedimento TRIB_CST_ICMS, sem parâmetros: os CST de ICMS das alíquotas (TRIBICMSALIQ) da
        /// empresa dos parâmetros gerais, como número, pela ordem de cadastro.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> TRIB_CST_ICMS()
        {
            return tribConsulta<Nullable<int>>(
                "SELECT CAST(a.CSTICMS AS INTEGER) FROM ZZGPARAMS p JOIN TRIBICMSALIQ a ON a.IDEMP = p.IDEMP " +
                "WHERE COALESCE(a.CSTICMS, '') <> '' ORDER BY p.IDPARAMS, a.IDICMSALIQ");
        }
    }
}
