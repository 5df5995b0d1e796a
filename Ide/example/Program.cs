// Prints the imports of the code file args[0], then the members proposed for the .NET type args[1].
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
