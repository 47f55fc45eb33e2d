using System;
using System.Collections.Generic;
using System.Linq;

namespace RBMToJS{
    /// <summary>
    /// A strategy variable as the chart names it (Name) and as the script names it (DisplayName).
    /// Value is the text the chart holds: strings and enumerations are quoted, booleans become
    /// true/false, every other type is written as it stands (a number, or an array or object literal).
    /// </summary>
    public class Variable{
        public string Name{ get; set; }

        public VariableType Type{ get; set; }

        public string Value{ get; set; }

        public string DisplayName{
            get{ return Util.ReplaceInvalidChars(Name); }
        }

        public Variable(string name, VariableType type, string value){
            Name = name;
            Type = type;
            Value = value;
        }

        /// <summary>
        /// The definition line, e.g. ("", "Global") gives "Global.depth = 5;" and ("Strategy", "User")
        /// gives "Strategy.User.depth = 5;".
        /// </summary>
        public string ToString(string ns, string objName){
            return (string.IsNullOrEmpty(ns) ? "" : ns + ".") + objName + "." + DisplayName + " = " + ValueToJS() + ";" + Environment.NewLine;
        }

        public string ValueToJS(){
            switch (Type) {
                case VariableType.String:
                case VariableType.Enumeration:
                    return ToJSString(Value ?? "");
                case VariableType.Boolean:
                    return (Value == "1" || string.Equals(Value, "true", StringComparison.OrdinalIgnoreCase)) ? "true" : "false";
                default:
                    return string.IsNullOrWhiteSpace(Value) ? "null" : Value;
            }
        }

        internal static string ToJSString(string text){
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }

        public static Variable FindVariableByName(List<Variable> variables, string name){
            return variables.FirstOrDefault(v => v.Name == name);
        }
    }
}
