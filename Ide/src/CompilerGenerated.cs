using System;
[Serializable()]
internal sealed class CompilerGenerated {
    /// <summary>
    /// A callable that takes a member and answers yes or no.
    /// </summary>
    public delegate bool MemberPredicate(Boo.Lang.Compiler.TypeSystem.IEntity member);
}
