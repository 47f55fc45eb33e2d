using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using JSBeautifier;

namespace RBMToJS{
    public enum VariableType{
        Integer, Real, String, Boolean, Enumeration, List, Composite, Point, Points, Pointss, Matrix
    }

    public enum FunctionType { //used to ID a function created by a block
        SetData, //solid model, feature, coating
        Decision, //dec block condition
        Loop, //loop condition
        SimpleFunction //composite
    }

    enum Scopes {
        MainFunction, //main
        Conditional, //decision block
        Loop, //loop block
        Composite //definition of a composite function
    }

    public class RBMConverter{
        #region Stuff Other People Want To Retrieve
        public string Script{
            get{
                // Formatting runs on each read of Script, over everything appended so far.
                JSBeautify fixIndentation = new JSBeautify(sbScript.ToString(), new JSBeautifyOptions { preserve_newlines = true });
                return fixIndentation.GetResult();
            }
        }

        public string ScriptNamespace{ get; private set; }

        public List<Variable> GlobalVariables{ get; set; }

        public List<Variable> UserVariables{get; set;}

        public List<JSONVariable> ProcessVariables { get; set; }
        #endregion

#region Important Strings
        public const string GLOBAL_VARIABLE_NAME = "Global";
        public const string USER_VARIABLE_NAME = "User";
        #endregion

        /// <summary>
        /// Setting the scope pushes onto ScopeHierarchy rather than overwriting; only
        /// EndCurrentScope pops, so every assignment needs a matching EndCurrentScope.
        /// </summary>
        private Scopes CurrentScope {
            get {
                return ScopeHierarchy.Last();
            }
            set {
                ScopeHierarchy.Add(value);
            }
        }

#region Very Important Stuff
        FileStream fsCurrentJSFile; //originally this was a 'using' thing but it might be worth keeping the stream for the formatter.
        StreamWriter swCurrent;

        private StringBuilder sbScript = new StringBuilder();

        public Dictionary<string, string> dctFunctionsMap = new Dictionary<string,string>{
            {"int","parseInt"},
            {"round","Math.round"},
            {"ceil","Math.ceil"},
            {"floor", "Math.floor"},
            {"sqrt","Math.sqrt"},
            {"abs","Math.abs"},
            {"sin","Math.sin"},
            {"cos","Math.cos"},
            {"tan","Math.tan"},
            {"asin","Math.asin"},
            {"acos","Math.acos"},
            {"atan", "Math.atan"},
            {"GetRealPCIvar", "GetPCINumber"},
            {"GetPCIvar","GetPCIVariable"},
            {"GetExistsPCIvar","IsVarDefined"},
            {"SetPCIVar","SetPCIVariable"}
        };
#endregion

        #region Useful Lists and A Function
        private List<Function> lstFunctions = new List<Function>(); //to keep record of all the functions so they can be outputed once at the end of the script.
        Function Main = new Function("main");

        private List<Conditional> lstConditional = new List<Conditional>(); //using a two lists is the easiest way to handle nested scopes
        private List<Loop> lstLoops = new List<Loop>();
        private List<Function> lstComposites = new List<Function>(); //this is not quite like the other lists because it involves writing to functions, conditionals and composites

        /// <summary>
        /// Starts with MainFunction so CurrentScope always has a last element; popping that base
        /// entry would make Last() throw.
        /// </summary>
        private List<Scopes> ScopeHierarchy = new List<Scopes> { Scopes.MainFunction }; //why not a list containing the hierarchy of scopes
        #endregion


        #region Methods

        #region Must Have Tier

        public RBMConverter(string strategyName){
            GlobalVariables = new List<Variable>();
            UserVariables = new List<Variable>();
            ProcessVariables = new List<JSONVariable>();
            
            ScriptNamespace = Util.ReplaceInvalidChars(strategyName);
        }

        public bool CreateJSFile(string filePath) {
            try {
                // Any file left open by a previous call is closed first so its handle is not
                // leaked.
                if (fsCurrentJSFile != null) { fsCurrentJSFile.Close(); }
                if (swCurrent != null) { swCurrent.Close(); }

                fsCurrentJSFile = new FileStream(filePath, FileMode.Create);
                // Uses the machine's ANSI code page, so the file's encoding depends on the culture
                // the converter runs under.
                swCurrent = new StreamWriter(fsCurrentJSFile, Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage)); //make a streamwriter for the new file

                return true;
            } catch (Exception e) {
                Console.Write(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes a bunch of includes and creates namespace var
        /// </summary>
        public void BeginScript() {
            //so I decided I didn't want the converter to get its hands dirty with directories, so instead I added this includes method that is called once. Companies just need to move the scripts correctly at they will be configured to the standard path here
            AddIncludes();

            WriteVariables();

            WriteJSONVariables();
        }
        
        /// <summary>
        /// Appends all the generated code to the sb and runs main.
        /// </summary>
        /// <returns></returns>
        public bool EndScript() {
            // Refuses to finish while any decision or loop is still open or the scope stack is not
            // back at main, so every Create*Block must be matched by its End*Block first.
            if (lstConditional.Count > 0 || lstLoops.Count > 0 || CurrentScope != Scopes.MainFunction) { return false; } //if there is still unclosed conditionals it won't finish until there are none
            Main.EndFunctionDefinition();
            sbScript.AppendLine(Main.ToString());
            // main is called before the other function definitions are appended; this relies on
            // JavaScript hoisting function declarations, which holds only if Function.ToString
            // emits declarations.
            sbScript.AppendLine("main();"); //run main

            foreach (Function f in lstFunctions) { //add all functions to the string
                sbScript.AppendLine(f.ToString());
            }
                       
            return true;
        }

        /// <summary>
        /// Final method, writes and closes the file.
        /// </summary>
        public void SaveJSFile(){
            // SaveJSFile needs a successful CreateJSFile first; it writes the unformatted builder
            // text, not the beautified Script output.
            swCurrent.Write(sbScript.ToString());
            swCurrent.Close(); //close current sw
            fsCurrentJSFile.Close(); //closes the raw stream as well
            fsCurrentJSFile = null;
            swCurrent = null;
        }

        public void AddStart(){
            // This pushes a second MainFunction entry; EndScript only checks the top, so it still
            // accepts the extra entry.
            CurrentScope = Scopes.MainFunction; //all written code can go into main, but other block methods can permanently(not) change that.
        }

        public void AddEnd(){
            WriteLineToCurrentScope("return;");
        }

        #endregion

        #region Block Methods
        /// <summary>
        /// Creates a Decision block function containing all the conditions relevant to that condition.
        /// This function is not included in the generated script yet.
        /// Also appends a conditional statement and calls the function in it to the current scope and creates a new scope for the conditional commands
        /// </summary>
        /// <param name="func"></param>
        public void CreateDecisionBlock(int blockID, string blockName, string[] conditions){
            // The scope is pushed before the conditional is added, so while the function is built
            // nothing is routed to the conditional yet.
            CurrentScope = Scopes.Conditional;

            Function func; // a Function type to be generated
            // Functions are keyed by generated name, so a block reached again reuses its first
            // definition and its conditions are not re-read.
            if (lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.Decision)).Count() == 0) {
                func = new Function(Function.MakeFunctionName(blockID, blockName, FunctionType.Decision));

                func.Write("return ");
                if (conditions.Length == 0) { //if condition count is 0
                    func.WriteLine("true;");
                } else {
                    for (int i = 0; i < conditions.Length; i++) { //write all conditions with handle method.
                        var temp = HandleExpression(conditions[i],true);
                        // Clauses are joined with "&&", the last one ending with ";", e.g.
                        // ["a==1","b>2"] gives "return a==1 &&\nb>2;".
                        func.WriteLine(temp + (i == conditions.Length - 1 ? ";" : " &&"));
                    }
                }
                func.EndFunctionDefinition();
                lstFunctions.Add(func);
            } else {
                func = lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.Decision)).First();
            }

            //invoke new conditional
            Conditional cond = new Conditional();
            cond.Condition = func.Name + "()";
            lstConditional.Add(cond); //the scope was already changed above this, so the string builder will now add code to the conditional
        }

        /// <summary>
        /// Adds and opens an else to the current conditional
        /// </summary>
        public void AddDecisionElseCode(){
            if (lstConditional.Count == 0) { return; }
            lstConditional.Last().WritingElse = true;
        }

        /// <summary>
        /// Closes and writes the conditional
        /// </summary>
        public void EndDecisionBlock(){
            if (lstConditional.Count == 0) { return; }
            // The conditional is rendered and removed before the scope pops, so its text is
            // written into the enclosing scope, which lets decisions nest.
            string output = lstConditional.Last().ToString();
            lstConditional.RemoveAt(lstConditional.Count - 1); //but while the output is going to the sb the scope is specified here
            EndCurrentScope();
            WriteLineToCurrentScope(output);
        }

        /// <summary>
        /// Creates and adds to the script a function to change or write new values to a data table
        /// </summary>
        /// <param name="func"></param>
        public void CreateDataBlock(int blockID, string blockName, string[] constraints, string[] conditions){
            Function func;
            if (lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.SetData)).Count() == 0) {
                func = new Function(Function.MakeFunctionName(blockID, blockName, FunctionType.SetData));
                for (int i = 0; i < constraints.Length; i++) {
                    // conditions is indexed with the constraint index, so it must have at least as
                    // many entries as constraints; an empty or whitespace entry means the
                    // constraint runs unconditionally.
                    if (!string.IsNullOrWhiteSpace(conditions[i])) { //if the conditions has a value it will make it a if statement
                        // Commas in a data condition mean "and"; "a=1,b=2" becomes "a=1 && b=2"
                        // before conversion.
                        string condition = conditions[i].Replace(",", " && ");
                        
                        Conditional cond = new Conditional();
                        cond.Condition = HandleExpression(condition, true);
                        cond.WriteLine(HandleExpression(constraints[i], false) + ";");
                        
                        func.WriteLine(cond.ToString());
                    } else {
                        func.WriteLine(HandleExpression(constraints[i], false) + ";");
                    }

                }
                func.EndFunctionDefinition();
                lstFunctions.Add(func);
            } else {
                func = lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.SetData)).First();
            }

            // The call is written on every visit, even when the function definition is reused.
            WriteLineToCurrentScope(func.Name + "();"); //adds function call to scrip
        }

        /// <summary>
        /// Opens a new loop and function for it.
        /// </summary>
        public void CreateLoopBlock(int blockID, string blockName, string[] conditions){
            CurrentScope = Scopes.Loop;

            if (conditions.Length > 0) {
                Function func;
                if (lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.Loop)).Count() == 0) {
                    func = new Function(Function.MakeFunctionName(blockID, blockName, FunctionType.Loop));

                    func.Write("return ");
                    for (int i = 0; i < conditions.Length; i++) { //it writes down each condition separated by "&&"
                        string temp = HandleExpression(conditions[i],true);
                        // Same rule as in HandleExpression, applied again to the converted text;
                        // a condition HandleExpression already turned to "==" is left as it is.
                        if (!temp.Contains("<") && !temp.Contains(">") && !temp.Contains("!") && !temp.Contains("==")) {
                            temp = temp.Replace("=", "=="); //just in case there is only one "=", that doesn't work in a while.
                        }
                        func.WriteLine(temp + (i == conditions.Length - 1 ? ";" : " &&"));
                    }
                    func.EndFunctionDefinition();
                    lstFunctions.Add(func);
                } else {
                    func = lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.Loop)).First();
                }
                
                lstLoops.Add(new Loop(func.Name + "()")); //invoke new loop
            } else {
                // A loop without conditions gets an empty condition string; how Loop renders that
                // is up to Loop.
                lstLoops.Add(new Loop(""));
            }
        }

        /// <summary>
        /// Closes and writes loop.
        /// </summary>
        public void EndLoopBlock(){
            if (lstLoops.Count == 0) { return; }
            string output = lstLoops.Last().ToString();
            lstLoops.RemoveAt(lstLoops.Count - 1);
            EndCurrentScope();
            WriteLineToCurrentScope(output);
        }

        /// <summary>
        /// Adds a process execution command to the current scope.
        /// </summary>
        /// <param name="processName"></param>
        public void AddExecuteProcess(string processName){
            // Process names pass through the same character cleanup as the namespace, so the call
            // refers to the property WriteJSONVariables defines under ScriptNamespace.
            WriteLineToCurrentScope("ExecuteProcess(" + ScriptNamespace + "." + Util.ReplaceInvalidChars(processName) + ");");
        }

        /// <summary>
        /// Adds a break to the current scope (for loops)
        /// </summary>
        public void AddBreak(){
            WriteLineToCurrentScope("break;");
        }

        /// <summary>
        /// Method for the UI to tell the converter to negate a loop or conditional condition on an exit link.
        /// </summary>
        public void NegateCurrentCondition() {
            // Negation applies only to the innermost open decision or loop; in main or composite
            // scope it does nothing.
            switch (CurrentScope) {
                case Scopes.Conditional:
                    if(lstConditional.Count > 0)
                        lstConditional.Last().NegateCondition = true;
                    break;
                case Scopes.Loop:
                    if(lstLoops.Count > 0)
                        lstLoops.Last().NegateCondition = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Octopus method, writes somewhere in the sb depending on what is the current scope.
        /// </summary>
        /// <param name="line"></param>
        public void WriteLineToCurrentScope(string line){
            // Drops one trailing newline so WriteLine does not produce a blank line when the text
            // is an already rendered block.
            if (line.EndsWith(Environment.NewLine)) {
                line = line.Remove(line.LastIndexOf(Environment.NewLine), Environment.NewLine.Length);
            }
            // Lines get the indent set by IndentPlus/IndentMinus; the lines of an already rendered
            // block that were written indented keep theirs, so only its own if/while lines move.
            line = Regex.Replace(line, "^(?!\t)", new string('\t', indentLevel), RegexOptions.Multiline);

            switch (CurrentScope) {
                case Scopes.MainFunction:
                    Main.WriteLine(line);
                    break;
                case Scopes.Conditional:
                    // Writes with no open block of the matching kind are silently dropped.
                    if (lstConditional.Count > 0) { //this if is here so it doesn't crash if it receives more command than it expects
                        lstConditional.Last().WriteLine(line);
                    }
                    break;
                case Scopes.Loop:
                    if (lstLoops.Count > 0) {
                        lstLoops.Last().WriteLine(line);
                    }
                    break;
                case Scopes.Composite:
                    if (lstComposites.Count > 0) {
                        lstComposites.Last().WriteLine(line);
                    }
                    break;
            }
        }

        private int indentLevel = 0;

        /// <summary>
        /// Indents the lines written to the current scope one tab further (for the saved file; Script
        /// is re-indented anyway).
        /// </summary>
        public void IndentPlus(){
            indentLevel++;
        }

        public void IndentMinus(){
            if (indentLevel > 0) { indentLevel--; }
        }

        /// <summary>
        /// Tells the converter to go back a scope, vital for nested scopes.
        /// </summary>
        public void EndCurrentScope(){
            ScopeHierarchy.RemoveAt(ScopeHierarchy.Count - 1); //remove last
        }

        private void AddIncludes() {
            string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location); //Gets current directory
            // With no assembly location the includes and the namespace variable are both skipped,
            // so later references to ScriptNamespace would be undefined in the script.
            if (string.IsNullOrWhiteSpace(path)) { return; }

            string includesPath = @"<INSTALDIR>\CAM\PCI";

            // Backslashes are doubled so the path survives as a JavaScript string literal.
            sbScript.AppendLine(("Include(\"" + includesPath + @"\Attributes.js" + "\");").Replace(@"\", @"\\")); //repairs the dir separators for the javascript.
            sbScript.AppendLine(("Include(\"" + includesPath + @"\PCILib.js" + "\");").Replace(@"\", @"\\"));
            sbScript.AppendLine("");
            sbScript.AppendLine("var " + ScriptNamespace + " = new Object();"); //generates the namespace variable
            sbScript.AppendLine("");
        }

        /// <summary>
        /// Returns true only when a new composite was opened and its body must now be emitted;
        /// false means the existing function was just called and no EndCompositeBlock should
        /// follow.
        /// </summary>
        public bool CreateCompositeBlock(int blockID, string blockName){
            Function func;
            if (lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.SimpleFunction)).Count() == 0) {//if the function does not exist yet, it will be created, added to the lsts and to the sb
                // The scope is pushed only in the new-function branch, matching the single pop in
                // EndCompositeBlock.
                CurrentScope = Scopes.Composite; //if the strategy is still here it has not been read yet, therefore we change the scope to the caller function, will switch to main later if necessary
                func = new Function(Function.MakeFunctionName(blockID, blockName, FunctionType.SimpleFunction));
                lstFunctions.Add(func);
                lstComposites.Add(func);
                return true;
            } else {
                //if the function already exists, it will be called in the current scope
                func = lstFunctions.Where(f => f.Name == Function.MakeFunctionName(blockID, blockName, FunctionType.SimpleFunction)).First();
                AddFunctionCall(func);
                return false;
            }

        }

        /// <summary>
        /// Closes a composite block
        /// </summary>
        public void EndCompositeBlock() {
            if (lstComposites.Count == 0) { return; }
            var func = lstComposites.Last();
            lstComposites.Remove(func);
            func.EndFunctionDefinition();
            EndCurrentScope();
            // After the scope pops, the call is written into the scope that opened the composite.
            AddFunctionCall(func);
        }

        private void AddFunctionCall(Function func) {
            WriteLineToCurrentScope(func.Name + "();");
        }

        public void AddSubStrategyCall(string path) {
            WriteLineToCurrentScope("ExecuteSubStrategy(\"" + path.Replace(@"\", @"\\") + "\");");
        }

        public void WriteVariables() {
            if (GlobalVariables.Count > 0) {
                // The guard lets several scripts share one Global object; declarations with var
                // are hoisted, so the test sees undefined rather than throwing.
                sbScript.AppendLine("if(typeof(" + GLOBAL_VARIABLE_NAME +") == 'undefined')");
                sbScript.AppendLine("var " + GLOBAL_VARIABLE_NAME + " = new Object();");
                
                sbScript.AppendLine("");

                foreach (Variable v in GlobalVariables) {
                    sbScript.Append(v.ToString("", GLOBAL_VARIABLE_NAME));
                }
            }            
            if (UserVariables.Count > 0) {
                // User variables are recreated per script under the namespace, unlike Global which
                // is kept if it already exists.
                sbScript.AppendLine(ScriptNamespace + "." + USER_VARIABLE_NAME + " = new Object();");
                foreach (Variable v in UserVariables) {
                    sbScript.Append(v.ToString(ScriptNamespace, USER_VARIABLE_NAME));
                }
            }
        }

        /// <summary>
        /// Rewrites Global./User. references to each variable's DisplayName and maps known macro
        /// functions to script names. Operands are found by splitting on operators, so a name is
        /// matched only when it stands alone between operators; an operand such as "User.x)" keeps
        /// its parenthesis and will not match by name. Replacement is plain string Replace over the
        /// whole expression, so a name that is a substring of another token is replaced there too.
        /// </summary>
        private string ReplaceVariablesAndFunctionsNames(string expression) {
            
            string[] expressions = expression.Split(new string[] {"&&", "==", "!=", ">=", "<=", "=", ">", "<","*","+","-","/" },StringSplitOptions.RemoveEmptyEntries);

            foreach (string ex in expressions) {
                string handle = ex.Trim();
                bool global = handle.StartsWith(GLOBAL_VARIABLE_NAME);
                bool user = handle.StartsWith(USER_VARIABLE_NAME);
                
                if (global || user) {
                    // For "Global.depth" this yields "depth"; the lookup then uses that bare name.
                    string name = handle.Replace((global ? GLOBAL_VARIABLE_NAME : USER_VARIABLE_NAME) + ".",""); //this will obtain the real name of the variable
                    var find = Variable.FindVariableByName(global ? GlobalVariables : UserVariables, name); 
                    if (find != null) { //change the acll name according to the ID
                        string newExpression = handle.Replace(name, find.DisplayName);
                        // User variables live under the strategy namespace, so "User.x" becomes
                        // e.g. "<ScriptNamespace>.User.<DisplayName>", matching what
                        // WriteVariables declares.
                        if (user){ newExpression = ScriptNamespace + "." + newExpression; }
                        expression = expression.Replace(handle, newExpression);
                    }
                } else {
                    foreach (string f in dctFunctionsMap.Keys) { //from the functions list, if there is a match converts to the new format in the dict
                        //case is ignored, so a difference of capital on case on a macro doesn't produce an error; only whole names followed by "(" are converted
                        expression = Regex.Replace(expression, @"(?<![\w.])" + Regex.Escape(f) + @"(?=\()", dctFunctionsMap[f], RegexOptions.IgnoreCase);
                    }
                    
                }                
            }

            return expression;
        }

        /// <summary>
        /// Splits on "&amp;&amp;" and recurses so each clause gets its own "=" to "==" rewrite; the
        /// operator check is per clause, so "a&lt;1 &amp;&amp; b=2" still turns "b=2" into "b==2".
        /// </summary>
        public string HandleExpression(string expression, bool isCondition){
            string[] andCheck = expression.Split(new string[] { "&&" }, StringSplitOptions.RemoveEmptyEntries);
            if (andCheck.Length > 1) { //seperate that mess of a condition in individual expressions and tells the method to handle them one by one. I cant do this inside the loop because I would be fixing up and down.
                foreach (string a in expression.Split(new string[] { "&&" }, StringSplitOptions.RemoveEmptyEntries)) {
                    string res = HandleExpression(a, isCondition);
                    // Each original clause is replaced in the whole expression by its converted
                    // text; if the same clause text occurs twice, both copies are replaced on the
                    // first pass.
                    expression = expression.Replace(a.Trim(), res);
                }
                return expression;
            }


            expression = expression.Trim(); //make sure the string is trimmed so it doesn't find a variable with a space in it.

            //turns all "=" to "==", if they are in a condition to avoid problems.
            if (isCondition && !expression.Contains("<") && !expression.Contains(">") && !expression.Contains("!")) {//If it is < or > or != it doesn't make sense to replace it
                expression = expression.Replace("=", "==");
            }

            return ReplaceVariablesAndFunctionsNames(expression);
        }
        
        /// <summary>
        /// Write the definitions of those conveniently formatted variables.
        /// </summary>
        public void WriteJSONVariables(){
            foreach (JSONVariable v in ProcessVariables) {
                sbScript.AppendLine(v.ToString(ScriptNamespace));
                sbScript.AppendLine("");
            }
        }

        #endregion

    }
}
