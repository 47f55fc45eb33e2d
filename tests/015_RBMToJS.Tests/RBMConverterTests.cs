/*
 * Tests RBMConverter, which builds a JavaScript strategy script piece by piece and returns the
 * finished text through Script once EndScript succeeds. The first test shows names with spaces
 * turned into identifiers under the strategy object, and data conditions and macros rewritten into
 * JavaScript. The others show that EndScript fails while a decision block is open, that a
 * composite block reached twice is defined once, and that backslashes in a sub-strategy path are
 * escaped in the string literal.
 */
using System.Text.RegularExpressions;
using RBMToJS;
using Xunit;

public class RBMConverterTests
{
  [Fact]
  public void UserAndProcessVariablesAndMacrosAreNamedForTheScript()
  {
    // "Roughing 1" becomes the script object Roughing_1, and each variable and process name is
    // placed under it with spaces turned into underscores.
    var converter = new RBMConverter("Roughing 1");
    converter.UserVariables.Add(new Variable("stock left", VariableType.Real, "0.5"));
    var rough = new JSONVariable("Rough pass");
    rough.Variables.Add(new Variable("tool", VariableType.String, "T1"));
    converter.ProcessVariables.Add(rough);

    // The script is opened before any block is added; EndScript below returns true because every
    // block is closed by then.
    converter.BeginScript();
    converter.AddStart();
    // A comma in a data condition means "and"; macros are matched whatever their case.
    converter.CreateDataBlock(1, "Set depth", new[] { "SetPCIVar(\"depth\", 2)" }, new[] { "User.stock left>0,getrealpcivar(\"x\")=1" });
    converter.AddExecuteProcess("Rough pass");
    converter.AddEnd();
    Assert.True(converter.EndScript());
    string js = converter.Script;

    Assert.Contains("Roughing_1.User.stock_left = 0.5;", js);
    Assert.Contains("Roughing_1.Rough_pass = { tool: \"T1\" };", js);
    Assert.Contains("if (Roughing_1.User.stock_left > 0 && GetPCINumber(\"x\") == 1) {", js);
    Assert.Contains("SetPCIVariable(\"depth\", 2)", js);
    Assert.Contains("ExecuteProcess(Roughing_1.Rough_pass)", js);
  }

  [Fact]
  public void EndScriptRefusesWhileABlockIsOpen()
  {
    var converter = new RBMConverter("Strategy");
    converter.CreateDecisionBlock(1, "Check", new string[0]);
    Assert.False(converter.EndScript());

    converter.EndDecisionBlock();
    Assert.True(converter.EndScript());
    Assert.Contains("return true", converter.Script);
  }

  [Fact]
  public void CompositeReachedAgainIsCalledNotDefinedAgain()
  {
    var converter = new RBMConverter("Strategy");
    Assert.True(converter.CreateCompositeBlock(7, "Drill"));
    converter.AddSubStrategyCall("Holes");
    converter.EndCompositeBlock();
    // The second call for the same id and name returns false and adds no second definition.
    Assert.False(converter.CreateCompositeBlock(7, "Drill"));
    Assert.True(converter.EndScript());
    string js = converter.Script;

    // Exactly one definition, although block 7 was entered twice.
    Assert.Equal(1, Regex.Matches(js, "function SimpleFunction_Drill_7").Count);
    Assert.Equal(2, Regex.Matches(js, @"SimpleFunction_Drill_7\(\);?\n").Count);
    Assert.Contains("ExecuteSubStrategy(\"Holes\")", js);
  }

  [Fact]
  public void SubStrategyPathKeepsItsBackslashes()
  {
    var converter = new RBMConverter("Strategy");
    converter.AddSubStrategyCall(@"C:\Strategies\Holes.rbm");
    Assert.True(converter.EndScript());
    // In this verbatim string each backslash of the path appears doubled, as it must inside a
    // JavaScript string literal.
    Assert.Contains(@"ExecuteSubStrategy(""C:\\Strategies\\Holes.rbm"")", converter.Script);
  }
}
