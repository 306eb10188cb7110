using System;
using System.Security.Cryptography;
using System.Text;

namespace Comp
{
    // Пароли, хранимые в настройках, зашифрованы для текущего пользователя (DPAPI) и записаны в Base64
    public static class ClassCrypt
    {
        public static string DecryptString(string Value)
        {
            if (String.IsNullOrEmpty(Value)) return "";
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Value), null, DataProtectionScope.CurrentUser));
        }
    }
}
