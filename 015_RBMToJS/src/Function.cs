using System.Text;

namespace RBMToJS{
    /// <summary>
    /// A JavaScript function declaration, written line by line. It is emitted as a declaration
    /// ("function name(){ ... }") so that main can be called before the other functions are defined.
    /// </summary>
    public class Function{
        private StringBuilder sbFunction = new StringBuilder();

        public string Name{ get; private set; }

        public Function(string name){
            Name = name;
            sbFunction.AppendLine("function " + name + "(){");
        }

        /// <summary>
        /// Name of the function a block generates, e.g. (4, "Check depth", Decision) gives
        /// "Decision_Check_depth_4"; the block ID keeps two blocks with one name apart.
        /// </summary>
        public static string MakeFunctionName(int blockID, string blockName, FunctionType type){
            return Util.ReplaceInvalidChars(type + "_" + blockName + "_" + blockID);
        }

        public void Write(string text){
            sbFunction.Append(text);
        }

        public void WriteLine(string line){
            sbFunction.AppendLine(line);
        }

        /// <summary>
        /// Closes the function body; nothing should be written after it.
        /// </summary>
        public void EndFunctionDefinition(){
            sbFunction.AppendLine("}");
        }

        public override string ToString(){
            return sbFunction.ToString();
        }
    }
}
