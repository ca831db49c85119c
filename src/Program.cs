/*
 * Console entry point that builds every service and DAO object, calls getEmpresaByTodas once and
 * discards its result, then runs a timing loop.
 */
using System;

namespace CamadaDados
{
    using global::CamadaDados.DAO;
    using global::CamadaDados.Servicos;

    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // Started as a synthetic R key so the loop body runs once before any input is
                // read.
                ConsoleKeyInfo cki;
                ServicoEmissor se;
                ServicoEstoque sto;
                DAOEmissor de;
                DAOEstoque dao;
                DAOCompra daoc;

                ServicoFormsPadrao sfp = new ServicoFormsPadrao();

                DAOFormsPadrao df = new DAOFormsPadrao();
                ServicoFaturamento sf = new ServicoFaturamento();
                ServicoComercial sco = new ServicoComercial();
                ServicoFinanceiro sfi = new ServicoFinanceiro();
                ServicoGeral sg = new ServicoGeral();
                ServicoProducao spd = new ServicoProducao();
                ServicoLogistica sl = new ServicoLogistica();
                se = new ServicoEmissor();
                sto = new ServicoEstoque();
                var se1 = new ServicoContabil();

                DAOContabil daocont = new DAOContabil();
                DAOFaturamento daof = new DAOFaturamento();
                DAOFinanceiro daofinx = new DAOFinanceiro();
                DAOComercial daocom = new DAOComercial();
                DAOGeral dag = new DAOGeral();
                // Runs after the DAOs above are constructed; any exception from a constructor or
                // from this call skips the loop and goes to the catch block.
                dag.getEmpresaByTodas();
                DAOProducao dapd = new DAOProducao();
                dao = new DAOEstoque();
                daoc = new DAOCompra();
                DAOLogistica dal = new DAOLogistica();
                de = new DAOEmissor();

                cki = new ConsoleKeyInfo('R', ConsoleKey.R, false, false, false);

                // Repeats while R is pressed; Key reports ConsoleKey.R for both r and R, and any
                // other key ends the program.
                while (cki.Key == ConsoleKey.R)
                {
                    var ini = DateTime.Now;
                    Console.WriteLine($"Começo - {ini}");

                    // Prints the elapsed TimeSpan since ini in its default format.
                    Console.WriteLine($"Fim - {DateTime.Now - ini}");

                    cki = Console.ReadKey();
                    // ReadKey echoes the key without a line break, so this moves output to a new
                    // line.
                    Console.WriteLine();
                }

            }
            catch (Exception e)
            {
                // Shows only the message and waits for a key, so the stack trace and inner
                // exceptions are not printed.
                Console.WriteLine("Excessão: " + e.Message);
                Console.ReadKey();
            }
        }
    }
}
