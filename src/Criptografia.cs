/*
 * Converts text to Base64 from its ASCII bytes and back, so each method undoes the other.
 */
using System;
using System.Text;

namespace CamadaDados
{
    public class Criptografia
    {        
        public static string EncriptarTexto(string connectionString, string chave)
        {
            // Characters outside ASCII become '?', so they don't survive the round trip.
            byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(connectionString);
            string enCryptstring = Convert.ToBase64String(encbuff);
            return enCryptstring;
        }

        public static string DecriptarTexto(string dadosConexao, string chave)
        {
            // Input that isn't valid Base64 throws FormatException.
            byte[] base64Encode = Convert.FromBase64String(dadosConexao);
            string deCryptString = System.Text.Encoding.ASCII.GetString(base64Encode);
            return deCryptString;
        }

    }
}
