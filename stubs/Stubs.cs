// Stand-in for the language's runtime and compiler: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class ExtensionAttribute : Attribute { }
}

namespace Boo.Lang.Compiler
{
    public class CompilerParameters
    {
        public List<IO.StringInput> Input = new List<IO.StringInput>();
        public List<Assembly> References = new List<Assembly>();
        public CompilerPipeline Pipeline;
    }

    public class CompilerContext
    {
        public CompilerParameters Parameters;
        public List<Ast.Module> Modules = new List<Ast.Module>();
        public List<string> Errors = new List<string>();
    }

    public class CompilerPipeline : List<Action<CompilerContext>> { }

    public class BooCompiler
    {
        public CompilerParameters Parameters = new CompilerParameters();

        public CompilerContext Run()
        {
            var context = new CompilerContext { Parameters = Parameters };
            Parameters.Pipeline.ForEach(step => step(context));
            return context;
        }
    }
}

namespace Boo.Lang.Compiler.IO
{
    public class StringInput
    {
        public string Name, Text;
        public StringInput(string name, string text) { Name = name; Text = text; }
    }
}

namespace Boo.Lang.Compiler.Ast
{
    public class Node { public int Line; public string Code, Printed; }

    public class Import : Node { public string Namespace; }

    public class Module
    {
        public string Name;
        public List<Import> Imports = new List<Import>();
        public List<Node> Statements = new List<Node>();
    }
}

namespace Boo.Lang.Compiler.Pipelines
{
    public class Parse : CompilerPipeline
    {
        public Parse() { Add(Steps.Step.Parse); }
    }

    public class Run : Parse
    {
        public Run() { Add(Steps.Step.Execute); }
    }
}

namespace Boo.Lang.Compiler.Steps
{
    public static class Step
    {
        /// <summary>
        /// Recognizes only lines beginning with import, and print of one quoted literal, one per
        /// line, with Line counting from 1; real Boo parses the full language into a complete
        /// syntax tree.
        /// </summary>
        public static void Parse(CompilerContext context)
        {
            foreach (IO.StringInput input in context.Parameters.Input)
            {
                var module = new Ast.Module { Name = input.Name };
                string[] lines = input.Text.Split('\n');
                for (int line = 1; line <= lines.Length; line++)
                {
                    string code = lines[line - 1].Trim();
                    Match print = Regex.Match(code, "^print\\s+(['\"])(.*)\\1$");
                    if (code.StartsWith("import "))
                        module.Imports.Add(new Ast.Import { Line = line, Namespace = code.Substring(7).Trim() });
                    else if (code.Length > 0)
                        module.Statements.Add(new Ast.Node { Line = line, Code = code, Printed = print.Success ? print.Groups[2].Value : null });
                }
                context.Modules.Add(module);
            }
        }

        /// <summary>
        /// Checks each import against the namespaces of referenced types and rejects any statement
        /// except a literal print, then prints those literals only if no error was found; real
        /// Boo's Run pipeline compiles the modules into an assembly and executes it.
        /// </summary>
        public static void Execute(CompilerContext context)
        {
            foreach (Ast.Module module in context.Modules)
            {
                foreach (Ast.Import import in module.Imports)
                    if (!context.Parameters.References.SelectMany(Types).Any(type => (type.Namespace + ".").StartsWith(import.Namespace + ".")))
                        context.Errors.Add(module.Name + "(" + import.Line + "): namespace not found: " + import.Namespace);
                foreach (Ast.Node statement in module.Statements.Where(statement => statement.Printed == null))
                    context.Errors.Add(module.Name + "(" + statement.Line + "): unknown statement: " + statement.Code);
            }
            if (context.Errors.Count == 0)
                foreach (Ast.Node statement in context.Modules.SelectMany(module => module.Statements))
                    Console.WriteLine(statement.Printed);
        }

        static IEnumerable<Type> Types(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(type => type != null); }
        }
    }
}

namespace Boo.Lang.Compiler.TypeSystem
{
    public interface IEntity { string Name { get; } }

    public class ExternalEntity : IEntity
    {
        public MemberInfo Member;
        public ExternalEntity(MemberInfo member) { Member = member; }
        public string Name { get { return Member.Name; } }
        public IEnumerable<IEntity> GetMembers() { return ((Type)Member).GetMembers().Select(member => new ExternalEntity(member)); }
    }
}
