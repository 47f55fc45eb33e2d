using System.Text.RegularExpressions;

namespace RBMToJS{
    public static class Util{
        /// <summary>
        /// Makes a JavaScript identifier of a name: every character that is not a letter, digit, '_'
        /// or '$' becomes '_', and a leading digit gets a '_' before it ("2nd pass" gives "_2nd_pass").
        /// </summary>
        public static string ReplaceInvalidChars(string name){
            string identifier = Regex.Replace(name ?? "", @"[^\w$]", "_");
            if (identifier.Length == 0 || char.IsDigit(identifier[0])) { identifier = "_" + identifier; }
            return identifier;
        }
    }
}
