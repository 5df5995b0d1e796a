/*
 * Two enumerators read a sequence held in a shared locals object and yield its items one at a
 * time. The completion enumerator yields each entity in locals.members. The index enumerator
 * yields the namespace string of each import in locals.module.Imports. Each one builds its source
 * enumerator in Reset, and the constructor calls Reset, so MoveNext works right away.
 */
namespace Boo.Ide {
    using System;

    [Serializable()]
    public static partial class CompletionProposer {
        [Serializable()]
        internal sealed partial class ProposalGenerator : Boo.Lang.GenericGenerator<Boo.Lang.Compiler.TypeSystem.IEntity> {
            [Serializable()]
            internal partial class Enumerator : System.Collections.Generic.IEnumerator<Boo.Lang.Compiler.TypeSystem.IEntity>, System.ICloneable, System.IDisposable {
                
                /// <summary>
                /// Stores locals before calling Reset, because Reset reads locals.members; in the
                /// other order Reset would read a null locals.
                /// </summary>
                public Enumerator(CompletionProposer.Locals locals) {
                    this.locals = locals;
                    Reset();
                }
                
                public virtual void Reset() {
                    this.source = this.locals.members.GetEnumerator();
                }
                
                object System.Collections.IEnumerator.Current {
                    get {
                        return this.current;
                    }
                }
                
                public virtual Boo.Lang.Compiler.TypeSystem.IEntity Current {
                    get {
                        return this.current;
                    }
                }
                
                /// <summary>
                /// Copies the source's item into current only when the source advances; once the
                /// source is exhausted it returns false, and current keeps the last item yielded.
                /// </summary>
                public virtual bool MoveNext() {
                    if (this.source.MoveNext()) {
                        this.current = this.source.Current;
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                
                /// <summary>
                /// MemberwiseClone makes a shallow copy, so the clone shares locals, and it shares
                /// source as well when that enumerator is a reference type.
                /// </summary>
                public virtual object Clone() {
                    CompletionProposer.ProposalGenerator.Enumerator e = this;
                    return e.MemberwiseClone();
                }
                
                /// <summary>
                /// Releases the source enumerator made by the most recent Reset.
                /// </summary>
                public virtual void Dispose() {
                    this.source.Dispose();
                }
            }
        }
    }
    
    [Serializable()]
    public partial class ProjectIndex {
        [Serializable()]
        internal sealed partial class ImportGenerator : Boo.Lang.GenericGenerator<string> {
            [Serializable()]
            internal partial class Enumerator : System.Collections.Generic.IEnumerator<string>, System.ICloneable, System.IDisposable {
                
                public Enumerator(ProjectIndex.Locals locals) {
                    this.locals = locals;
                    Reset();
                }
                
                public virtual void Reset() {
                    // The cast selects the generic IEnumerable<Import> view of Imports, so source
                    // yields typed Import nodes whose Namespace MoveNext can read.
                    this.source = ((System.Collections.Generic.IEnumerable<Boo.Lang.Compiler.Ast.Import>)(this.locals.module.Imports)).GetEnumerator();
                }
                
                object System.Collections.IEnumerator.Current {
                    get {
                        return this.current;
                    }
                }
                
                public virtual string Current {
                    get {
                        return this.current;
                    }
                }
                
                public virtual bool MoveNext() {
                    if (this.source.MoveNext()) {
                        // Yields only the import's Namespace text, so two imports of the same
                        // namespace give that string twice.
                        this.current = this.source.Current.Namespace;
                        return true;
                    }
                    else {
                        return false;
                    }
                }
                
                /// <summary>
                /// Makes the same shallow copy as the completion enumerator's Clone.
                /// </summary>
                public virtual object Clone() {
                    ProjectIndex.ImportGenerator.Enumerator e = this;
                    return e.MemberwiseClone();
                }
                
                public virtual void Dispose() {
                    this.source.Dispose();
                }
            }
        }
    }
}
