// REPLACEMENT for the JSBeautifier port (outside code no registry serves), with only the members
// RBMToJS calls. The re-indenting is handed on to NUglify: its parser re-prints the script one
// statement a line, blocks indented, names and code kept (no minifying).
using NUglify;
using NUglify.JavaScript;

namespace JSBeautifier {
    public class JSBeautifyOptions {
        /// <summary>
        /// Accepted as the caller sets it; NUglify always prints one statement a line and keeps no
        /// blank lines, whatever it says.
        /// </summary>
        public bool? preserve_newlines { get; set; }
    }

    public class JSBeautify {
        private readonly string result;

        public JSBeautify(string js_source_text, JSBeautifyOptions options) {
            var settings = new CodeSettings {
                MinifyCode = false,
                OutputMode = OutputMode.MultipleLines,
                BlocksStartOnSameLine = BlockStart.SameLine,
                LocalRenaming = LocalRenaming.KeepAll,
                PreserveImportantComments = true,
                TermSemicolons = true,
                IndentSize = 4
            };
            UglifyResult uglified = Uglify.Js(js_source_text, settings);
            // A script that does not parse is handed back as it came, as a beautifier leaves what it
            // cannot read.
            result = uglified.HasErrors ? js_source_text : uglified.Code;
        }

        public string GetResult() {
            return result;
        }
    }
}
