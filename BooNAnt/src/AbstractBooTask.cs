/*
 * Compiles and runs the sources that ResolveSources gives, referencing the assemblies loaded in NAnt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Boo.Lang.Compiler;
using Boo.Lang.Compiler.IO;
using Boo.Lang.Compiler.Pipelines;
using NAnt.Core;
using NAnt.Core.Attributes;
using NAnt.Core.Types;
namespace Boo.NAnt
{
	/// <summary>
	/// Subclasses decide only which source texts are run; the compiling, referencing and error
	/// reporting are shared here.
	/// </summary>
	public abstract class AbstractBooTask : Task
	{
		/// <summary>
		/// NAnt adds one entry here for each nested arg element of the task in the build file.
		/// </summary>
		[BuildElementArray("arg")]
		public ArgumentCollection Arguments { get; } = new ArgumentCollection();

		/// <summary>
		/// Each string is a whole source text, not a file name, and its position sets its input
		/// name: the first is source1, the second source2.
		/// </summary>
		protected abstract IEnumerable<string> ResolveSources();

		protected override void ExecuteTask()
		{
			BooCompiler compiler = new BooCompiler();
			compiler.Parameters.Pipeline = new Run();
			// Takes the location of every assembly loaded in the domain and filters it through
			// runtimeAssemblies, which drops blank or whitespace-only names, as the tests show,
			// such as the empty location of an assembly loaded from bytes.
			foreach (string fileName in BooTaskModule.runtimeAssemblies(from Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() select assembly.Location))
			{
				compiler.Parameters.References.Add(Assembly.LoadFrom(fileName));
			}
			foreach (string source in ResolveSources())
			{
				// Count is read before Add, so the names run source1, source2 and so on, and error
				// messages cite them as source1(3).
				compiler.Parameters.Input.Add(new StringInput("source" + (compiler.Parameters.Input.Count + 1), source));
			}
			CompilerContext context = compiler.Run();
			if (context.Errors.Count > 0)
			{
				// All errors are joined one per line, and Location ties the build failure to this
				// task's element.
				throw new BuildException(string.Join(Environment.NewLine, context.Errors), Location);
			}
		}
	}
}
