/*
 * Registers the "boo" NAnt task, whose ResolveSources override turns every task argument into a
 * source string through ToString, in argument order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Boo.Lang.Compiler;
using Boo.Lang.Compiler.IO;
using Boo.Lang.Compiler.Pipelines;
using NAnt.Core;
using NAnt.Core.Attributes;
namespace Boo.NAnt
{
	/// <summary>
	/// Executes a task expressed in terms of the Boo programming language.
	/// </summary>
	[Serializable]
	[TaskName("boo")]
	public class BooTask : AbstractBooTask
	{
        protected override IEnumerable<string> ResolveSources()
        {
            // Deferred query: each argument is converted only when the result is enumerated, and a
            // null argument then throws NullReferenceException.
            return from object argument in Arguments select argument.ToString();
        }
	}
}
