namespace Boo.Ide {
    using System.Collections.Generic;
    using Boo.Lang.Compiler;
    using Boo.Lang.Compiler.TypeSystem;

    public static partial class CompletionProposer {

        public static IEnumerable<IEntity> ProposalsFor(ExternalEntity type) {
            a m = new a();
            m.ag = type.GetMembers();
            return new b(m);
        }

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

    public partial class ProjectIndex {

        public IEnumerable<string> ImportsFor(string fileName, string code) {
            BooCompiler compiler = new BooCompiler();
            compiler.Parameters.Pipeline = new Boo.Lang.Compiler.Pipelines.Parse();
            compiler.Parameters.Input.Add(new Boo.Lang.Compiler.IO.StringInput(fileName, code));
            p m = new p();
            m.cl = compiler.Run().Modules[0];
            return new ad(m);
        }

        internal sealed class p {
            internal Boo.Lang.Compiler.Ast.Module cl;
        }

        internal sealed partial class ad {
            internal ProjectIndex.p dc;

            public ad(ProjectIndex.p m) {
                this.dc = m;
            }

            public override IEnumerator<string> GetEnumerator() {
                return new ProjectIndex.ad.Enumerator(this.dc);
            }

            internal partial class Enumerator {
                internal ProjectIndex.p dd;
                internal IEnumerator<Boo.Lang.Compiler.Ast.Import> de;
                internal string df;
            }
        }
    }
}
