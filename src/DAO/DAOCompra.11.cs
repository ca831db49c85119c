using System.Data.SqlClient;
using CamadaDados.Modelos;
namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
    }


}
