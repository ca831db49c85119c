using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region CTRC
        // Os conhecimentos de frete da nota vêm do módulo de compras: CTRCNOTARELAC liga o CTRC à
        // nota, e CTRC traz o documento.

        public List<BD_CtrcRelac> getCtrcRelacByIdNota_ModuloCompras(int idNota)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.CTRCNOTARELAC
                    .Where(row => row.IDNOTA == idNota)
                    .Select(row => new BD_CtrcRelac
                    {
                        IDNOTA = idNota,
                        IDCTRC = row.IDCTRC
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O CTRC do módulo de compras no formato BD_Ctrc: o cliente da transportadora
        /// (IDCLIENTETRA) é o cliente do CTRC, o preço é o valor do frete, o número vira texto, a
        /// natureza é o CFOP e o status é a descrição do status do CTRC. Nulo quando não existe.
        /// </summary>
        public BD_Ctrc getCtrcByIdCtrc_ModuloCompras(int idCtrc)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.CTRC
                    .Where(row => row.IDCTRC == idCtrc)
                    .Select(row => new
                    {
                        CTRC = row,
                        DESCSTATUS = row.CTRCSTATUS.DESCRICAO,
                        IDDUP = row.DUPLICATA.Select(dup => (int?)dup.IDDUP).FirstOrDefault()
                    })
                    .ToList()
                    .Select(ent => new BD_Ctrc
                    {
                        IDEMP = ent.CTRC.IDEMP,
                        IDCTRC = ent.CTRC.IDCTRC,
                        IDDUP = ent.IDDUP,
                        IDCLIENTETRA = ent.CTRC.IDCLIENTE.GetValueOrDefault(),
                        PRECOUNITARIO = ent.CTRC.VALORFRETE,
                        DATAEMISSAO = ent.CTRC.DATAEMISSAO,
                        NUMCTRC = ent.CTRC.NUMERO == null ? null : ent.CTRC.NUMERO.ToString(),
                        IDNAT = ent.CTRC.CODCFOP,
                        ALIQICMS = ent.CTRC.ALIQICMS,
                        VALORICMS = ent.CTRC.VALORICMS,
                        STATUS = ent.DESCSTATUS
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
