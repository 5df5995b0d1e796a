// Prints the imports of the code file named by the first argument, then the members proposed for
// the .NET type named by the second.
using System;
using System.IO;
using Boo.Ide;
using Boo.Lang.Compiler.TypeSystem;

static class Program
{
    static void Main(string[] args)
    {
        foreach (string ns in new ProjectIndex().ImportsFor(args[0], File.ReadAllText(args[0])))
            Console.WriteLine(ns);
        foreach (IEntity member in CompletionProposer.ProposalsFor(new ExternalEntity(Type.GetType(args[1], true))))
            Console.WriteLine(member.Name);
    }
}
