/*
 * Offers an IDE two lazy sequences: the namespaces a code file imports, and the members of a .NET
 * type as completion proposals. Each public method does its work up front, keeps the result in a
 * small Locals object and returns a generator that holds it. Each GetEnumerator call builds a new
 * Enumerator over those same Locals, so a result can be walked more than once without parsing the
 * code again.
 */
namespace Boo.Ide {
    using System.Collections.Generic;
    using Boo.Lang.Compiler;
    using Boo.Lang.Compiler.TypeSystem;

    public static partial class CompletionProposer {

        /// <summary>
        /// Proposals follow the order of the type's own members, as the test on string checks by
        /// comparing names.
        /// </summary>
        public static IEnumerable<IEntity> ProposalsFor(ExternalEntity type) {
            Locals locals = new Locals();
            locals.members = type.GetMembers();
            return new ProposalGenerator(locals);
        }

        /// <summary>
        /// Carries the member list from ProposalsFor to the generator and to each of its
        /// enumerators.
        /// </summary>
        internal sealed class Locals {
            internal IEnumerable<IEntity> members;
        }

        internal sealed partial class ProposalGenerator {
            internal CompletionProposer.Locals locals;

            public ProposalGenerator(CompletionProposer.Locals locals) {
                this.locals = locals;
            }

            /// <summary>
            /// A new enumerator per call, so two loops over one result don't disturb each other.
            /// </summary>
            public override IEnumerator<IEntity> GetEnumerator() {
                return new CompletionProposer.ProposalGenerator.Enumerator(this.locals);
            }

            internal partial class Enumerator {
                internal CompletionProposer.Locals locals;
                internal IEnumerator<IEntity> source;
                internal IEntity current;
            }
        }
    }

    public partial class ProjectIndex {

        public IEnumerable<string> ImportsFor(string fileName, string code) {
            BooCompiler compiler = new BooCompiler();
            // Only parsing runs, so an import naming a namespace that exists nowhere still appears
            // in the result.
            compiler.Parameters.Pipeline = new Boo.Lang.Compiler.Pipelines.Parse();
            compiler.Parameters.Input.Add(new Boo.Lang.Compiler.IO.StringInput(fileName, code));
            Locals locals = new Locals();
            // A single input gives a single module, so index 0 is the module parsed from code.
            locals.module = compiler.Run().Modules[0];
            return new ImportGenerator(locals);
        }

        /// <summary>
        /// Carries the parsed module from ImportsFor to the generator and its enumerators.
        /// </summary>
        internal sealed class Locals {
            internal Boo.Lang.Compiler.Ast.Module module;
        }

        internal sealed partial class ImportGenerator {
            internal ProjectIndex.Locals locals;

            public ImportGenerator(ProjectIndex.Locals locals) {
                this.locals = locals;
            }

            public override IEnumerator<string> GetEnumerator() {
                return new ProjectIndex.ImportGenerator.Enumerator(this.locals);
            }

            internal partial class Enumerator {
                internal ProjectIndex.Locals locals;
                internal IEnumerator<Boo.Lang.Compiler.Ast.Import> source;
                internal string current;
            }
        }
    }
}
