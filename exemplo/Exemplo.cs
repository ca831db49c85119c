using System;
using System.Data;
using CamadaDados;
using CamadaDados.Modelos;
using CamadaDados.Servicos;

namespace Exemplo
{
    /// <summary>
    /// Exemplo de um programa que chama a camada de dados: o banco do EF pelo arquivo de conexão
    /// da pasta de trabalho, o banco ENG pela chave ConexaoENG da configuração deste programa.
    /// </summary>
    class Exemplo
    {
        static void Main()
        {
            // Banco ENG: a string de conexão vem da configuração (Exemplo.exe.config).
            Conexao.setDadosConexao();

            // Banco do EF: grava dois feriados e lê de volta.
            ServicoGeral servicoGeral = new ServicoGeral();
            servicoGeral.setFeriado(1, 1, 2027, "Confraternização Universal");
            servicoGeral.setFeriado(21, 4, 2027, "Tiradentes");
            foreach (RL_Feriado feriado in servicoGeral.getFeriadoByTodos())
                Console.WriteLine("Feriado: {0:00}/{1:00}/{2} {3}", feriado.DIA, feriado.MES, feriado.ANO, feriado.DESCRICAO);

            // Banco ENG: insere um cliente e lista os clientes.
            DEngGeral cliente = new DEngGeral();
            cliente.Nome_cliente = "Cliente Exemplo";
            Console.WriteLine("InserirCliente: " + cliente.InserirCliente(cliente));
            DataTable clientes = new DEngConsultas().ListarClientes(new DEngConsultas());
            foreach (DataRow linha in clientes.Rows)
                Console.WriteLine("Cliente ENG: " + string.Join(" | ", linha.ItemArray));
        }
    }
}
