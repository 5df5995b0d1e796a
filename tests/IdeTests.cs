/*
 * Checks that ImportsFor keeps imports in order, that ProposalsFor mirrors reflection, and that
 * the member predicate delegate runs through both BeginInvoke overloads.
 */
using System.Linq;
using Boo.Ide;
using Boo.Lang.Compiler.TypeSystem;
using Xunit;

public class IdeTests
{
    [Fact]
    public void ImportsKeepOrderAndDuplicates()
    {
        // The blank line and the print statement yield nothing, and the repeated import stays in
        // source order.
        Assert.Equal(new[] { "System.IO", "System", "System.IO" }, new ProjectIndex().ImportsFor("a", "import System.IO\n\nimport System\nprint 'x'\nimport System.IO"));
    }

    [Fact]
    public void ProposalsAreTheTypesMembers()
    {
        Assert.Equal(typeof(string).GetMembers().Select(member => member.Name), CompletionProposer.ProposalsFor(new ExternalEntity(typeof(string))).Select(member => member.Name));
    }

    [Fact]
    public void BothBeginInvokeOverloadsRun()
    {
        CompilerGenerated.MemberPredicate isLength = member => member.Name == "Length";
        var length = new ExternalEntity(typeof(string).GetProperty("Length"));
        // The Length property matches, so the call with a callback and the call without one both
        // yield true.
        Assert.True(isLength.EndInvoke(isLength.BeginInvoke(length, result => { })));
        Assert.True(isLength.EndInvoke(isLength.BeginInvoke(length)));
    }
}
