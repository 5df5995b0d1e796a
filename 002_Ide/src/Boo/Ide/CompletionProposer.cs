namespace Boo.Ide {
    using System;
    using System.Collections.Generic;
    using Boo.Lang.Compiler.TypeSystem;

    public static partial class CompletionProposer {

        public static IEnumerable<IEntity> ProposalsFor(ExternalEntity type) {
            CompletionProposer.a m = new CompletionProposer.a();
            m.ag = type.GetMembers();
            return new CompletionProposer.b(m);
        }

        [Serializable()]
        internal sealed class a {
            internal IEnumerable<IEntity> ag;
        }

        internal sealed partial class b {
            internal CompletionProposer.a ah;

            public b(CompletionProposer.a m) {
                this.ah = m;
            }

            public override IEnumerator<IEntity> GetEnumerator() {
                return new CompletionProposer.b.Enumerator(this.ah);
            }

            internal partial class Enumerator {
                internal CompletionProposer.a ai;
                internal IEnumerator<IEntity> aj;
                internal IEntity ak;
            }
        }
    }
}
