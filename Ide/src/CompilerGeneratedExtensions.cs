/*
 * Adds shorter BeginInvoke overloads to MemberPredicate that pass null for the arguments they
 * omit.
 */
using System;
internal static class CompilerGeneratedExtensions {
    [Boo.Lang.Extension]
    public static IAsyncResult BeginInvoke(this CompilerGenerated.MemberPredicate self, Boo.Lang.Compiler.TypeSystem.IEntity member, AsyncCallback callback) { return self.BeginInvoke(member, callback, null); }
    /// <summary>
    /// Here the callback is null too.
    /// </summary>
    [Boo.Lang.Extension]
    public static IAsyncResult BeginInvoke(this CompilerGenerated.MemberPredicate self, Boo.Lang.Compiler.TypeSystem.IEntity member) { return self.BeginInvoke(member, null, null); }
}
