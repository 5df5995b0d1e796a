/*
 * Lazily filters file names, yielding non-blank ones untrimmed and in their original order.
 */
using System;
using System.Collections.Generic;
using NAnt.Core;
using Boo.Lang;
using Boo.Lang.Compiler;
using Boo.Lang.Compiler.IO;
using Boo.Lang.Compiler.Steps;
using Boo.Lang.Compiler.TypeSystem;
namespace Boo.NAnt
{
	[System.Runtime.CompilerServices.CompilerGlobalScope]
	public sealed class BooTaskModule
	{
	
		public static IEnumerable<string> runtimeAssemblies(IEnumerable<string> fileNames)
		{
			foreach (string name in fileNames)
			{
				// Example: "  " is skipped, while " a.dll " is yielded unchanged; a null name
				// throws here.
				if (name.Trim().Length > 0)
				{
					yield return name;
				}
			}
		}
	}
}
