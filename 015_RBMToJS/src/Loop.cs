using System.Text;

namespace RBMToJS{
    /// <summary>
    /// A while loop. An empty condition makes an endless loop ("while(true)"), left only by a break
    /// or a return; negating it changes nothing.
    /// </summary>
    public class Loop{
        private StringBuilder sbBody = new StringBuilder();
        private string condition;

        /// <summary>
        /// Renders the condition as "!(condition)".
        /// </summary>
        public bool NegateCondition{ get; set; }

        public Loop(string cond){
            condition = cond;
        }

        public void WriteLine(string line){
            sbBody.AppendLine(line);
        }

        public override string ToString(){
            string cond = condition == "" ? "true" : (NegateCondition ? "!(" + condition + ")" : condition);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("while(" + cond + "){");
            sb.Append(sbBody.ToString());
            sb.AppendLine("}");
            return sb.ToString();
        }
    }
}
