using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Comp
{
    public class ClassMD5
    {
        //***************************************************************************
        static public string GetHashLow(string Str)
        {
            byte[] data;
            byte[] result;

            // Create a new instance of the MD5CryptoServiceProvider object.
            System.Security.Cryptography.MD5 md5Hasher = new MD5CryptoServiceProvider();

            // Convert the input string to a byte array and compute the hash.
            data = System.Text.Encoding.Default.GetBytes(Str);
            result = md5Hasher.ComputeHash(data);

            // Превращаем byte[] в string и убираем из полученной строки -
            string s = Regex.Replace(BitConverter.ToString(result), "-", "").ToLower();

            return s;
        }

        //***************************************************************************
        static public string GetHash(string Str)
        {
            MD5 hasher = new MD5CryptoServiceProvider();
            // Unlike GetHashLow, this hashes the UTF-8 bytes and produces uppercase hex. For
            // ASCII-only text the two hashes differ only in letter case.
            byte[] b = UTF8Encoding.UTF8.GetBytes(Str);
            byte[] res = hasher.ComputeHash(b);
            string hash = "";
            foreach (byte temp in res)
            {
                hash += temp.ToString("X2");
            }
            return hash;
        }

        //***************************************************************************
        // Сравнивает строку Str с хешем
        // Возвращает true - если это одно и то же, иначе возвращает false
        static public bool Verify(String Str, String Hash)
        {
            string hashOfInput = GetHash(Str);
            // The comparison ignores case, so lowercase hex is accepted too. Verify always
            // recomputes with GetHash, though, so it matches GetHashLow output only when the UTF-8
            // and ANSI bytes are the same.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            if (0 == comparer.Compare(hashOfInput, Hash))
            {
                return true;
            }

            return false;
        }

    }
}
