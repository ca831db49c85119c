/*
 * Reads finished-coil stock rows from the shared entity context and turns them into model objects.
 * The first method keeps only coils that have a reservation for the given movement, product and
 * edition, and maps each one through getEstoqueBobinaByPK. The second passes every coil row to
 * preencherEstoqueBobinaControleScript. Both rewrap any exception through Excecao before
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmovProdEdicao(int idMov, int idProd, Int32 idEdicao)
        {
            try
            {
                UNIPRODEntities retEntity = ConexaoEntity.uNIPRODEntities;
                // A coil matches when some reservation has the requested ids, the same IDBOB and
                // product, and an edition whose text equals the coil's CLICHE; Count() != 0 acts
                // as an existence test.
                var retBobina = from bobina in retEntity.ZZESTOQUEACABADOBOBINAS
                                where (
                                            from reserva in retEntity.RESERVADEBOBINAs
                                            where reserva.IDMOV == idMov
                                                && reserva.IDPROD == idProd
                                                && reserva.IDEDICAO == idEdicao
                                                && reserva.IDBOB == bobina.IDBOB && reserva.IDPROD == bobina.IDPRD && reserva.IDEDICAO.ToString() == bobina.CLICHE
                                            select
                                                new { reserva.IDEDICAO }
                                        ).Count() != 0
                                 select bobina;

                List<BD_EstoqueBobina> retorno = new List<BD_EstoqueBobina>();
                // Enumerating here runs the query; if no coil matches, an empty list is returned.
                foreach (ZZESTOQUEACABADOBOBINAS bobina in retBobina)
                {
                    retorno.Add(getEstoqueBobinaByPK(bobina));
                }
                return retorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// COnsulta que retorna os dados para preencher automaticamente os dados da bobina.
        /// </summary>
        /// <returns></returns>
        public List<SC_EstoqueBobinaControle> getEstoqueBobinaControleScriptByControleBobina()
        {
            try
            {
                var retBobinas = from bobina in ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS
                                 select bobina;
                //Preenche a lista de bobina de controle script.
                return preencherEstoqueBobinaControleScript(retBobinas.AsQueryable());
            }
            catch (Exception ex)
            {
                // Unlike the method above, this one uses the inner-exception variant of the
                // wrapper.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
