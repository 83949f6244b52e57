// Stand-in for the maker's password encryption (valreza.AF.Common.Security). The stand-in's own
// reversible encoding is Base64 of the UTF-8 password; GetPassword undoes it.
using System;
using System.Text;

namespace valreza.AF.Common.Security {
    public static class SqlPasswordEncrypter {
        public static string GetPassword(string encryptedPassword) =>
            Encoding.UTF8.GetString(Convert.FromBase64String(encryptedPassword));
    }
}
