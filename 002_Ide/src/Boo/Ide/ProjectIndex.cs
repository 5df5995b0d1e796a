namespace Boo.Ide {
    using System;
    using System.Collections.Generic;
    using Boo.Lang.Compiler;

    public partial class ProjectIndex {

        public IEnumerable<string> ImportsFor(string fileName, string code) {
            BooCompiler compiler = new BooCompiler();
            compiler.Parameters.Pipeline = new Boo.Lang.Compiler.Pipelines.Parse();
            compiler.Parameters.Input.Add(new Boo.Lang.Compiler.IO.StringInput(fileName, code));
            ProjectIndex.p m = new ProjectIndex.p();
            m.cl = compiler.Run().Modules[0];
            return new ProjectIndex.ad(m);
        }

        [Serializable()]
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
