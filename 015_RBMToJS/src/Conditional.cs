using System.Text;

namespace RBMToJS{
    /// <summary>
    /// An if statement with an optional else; lines go to the else once WritingElse is set.
    /// </summary>
    public class Conditional{
        private StringBuilder sbIf = new StringBuilder();
        private StringBuilder sbElse = new StringBuilder();

        public string Condition{ get; set; }

        public bool WritingElse{ get; set; }

        /// <summary>
        /// Renders the condition as "!(condition)".
        /// </summary>
        public bool NegateCondition{ get; set; }

        public void WriteLine(string line){
            (WritingElse ? sbElse : sbIf).AppendLine(line);
        }

        public override string ToString(){
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("if(" + (NegateCondition ? "!(" + Condition + ")" : Condition) + "){");
            sb.Append(sbIf.ToString());
            sb.AppendLine("}");
            if (WritingElse) {
                sb.AppendLine("else{");
                sb.Append(sbElse.ToString());
                sb.AppendLine("}");
            }
            return sb.ToString();
        }
    }
}
