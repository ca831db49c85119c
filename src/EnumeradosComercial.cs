namespace CamadaDados
{
    /// <summary>
    /// Tipos de endereço (ENDTIPO, ENDERECO.IDENDTIPO): o endereço principal do cliente é o tipo 1,
    /// o que as consultas que não usam a constante comparam.
    /// </summary>
    internal enum ENDERECOTIPO
    {
        PRINCIPAL = 1
    }

    /// <summary>
    /// O mesmo tipo de endereço, sob o nome que as consultas de orçamento usam.
    /// </summary>
    internal enum ETipoEndereco
    {
        Principal = 1
    }

    /// <summary>
    /// Situações de produção do pedido (PEDSTATUSPROD.IDSTATUSPROD): a partir de FINALIZADO o
    /// pedido conta como produzido (o mesmo 3 de ID_STATUS_PROD_PRODUZIDO em ServicoComercial);
    /// abaixo dele, EMPRODUCAO é a que StatusProdPedido dá ao pedido com itens já em produção.
    /// </summary>
    internal enum STATUSPROD
    {
        EMPRODUCAO = 2,
        FINALIZADO = 3
    }

    /// <summary>
    /// Situações da duplicata (DUPSTATUS.IDSTATUSDUP) que contam como em aberto para o orçamento:
    /// as mesmas 0, 1 e 6 da consulta de orçamentos de prospects.
    /// </summary>
    internal enum ETipoStatusDuplicata
    {
        Pendente = 0,
        Negociado = 1,
        PedidoBloqueadoCreditoAnalise = 6
    }

    /// <summary>
    /// Tipos de cadastro do cliente (CLIENTETIPOCADASTRO.IDTIPOCADASTRO): o prospect é o 2, que as
    /// rotas de visita comparam.
    /// </summary>
    internal enum EnumTipoCadastro
    {
        PROSPECT = 2
    }

    /// <summary>
    /// Tipos de resumo da visita (VISITATIPORESUMO.IDTIPORESUMO): Indefinida é o resumo de uma visita
    /// ainda sem resultado, a primeira linha da tabela.
    /// </summary>
    internal enum IDTIPORESUMO
    {
        Indefinida = 0
    }
}
