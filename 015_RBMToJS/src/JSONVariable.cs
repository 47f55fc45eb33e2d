using System.Collections.Generic;
using System.Linq;

namespace RBMToJS{
    /// <summary>
    /// The variables of one process, written as an object under the script namespace so that
    /// AddExecuteProcess can hand them to ExecuteProcess, e.g.
    /// Strategy.Rough = {"depth": 5, "tool": "T1"};
    /// </summary>
    public class JSONVariable{
        public string Name{ get; set; }

        public List<Variable> Variables{ get; set; }

        public JSONVariable(string name){
            Name = name;
            Variables = new List<Variable>();
        }

        public string ToString(string ns){
            return ns + "." + Util.ReplaceInvalidChars(Name) + " = {"
                + string.Join(", ", Variables.Select(v => Variable.ToJSString(v.Name) + ": " + v.ValueToJS()))
                + "};";
        }
    }
}
