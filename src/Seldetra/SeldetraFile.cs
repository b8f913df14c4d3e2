/*
 * Represents one namespace source. The constructor reads and parses <name>.seldetra into a
 * declaration tree and writes its namespace declaration file straight away. Build then compiles
 * that tree into the library, driver, remote script and testing page, and returns PHP source for
 * the combined API. Check does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Seldetra.Compiler;

namespace Seldetra
{
    class SeldetraFile
    {
        List<GlobalDecl> Tree;
        String Name;
        CompilerSettings Settings;

        public SeldetraFile(String f, CompilerSettings s)
        {
            this.Settings = s;
            // Lowercasing and stripping an optional ".seldetra" suffix make the same name yield
            // the same source and output file names.
            Name = f.ToLower();
            if (Name.EndsWith(".seldetra", StringComparison.Ordinal))
            {
                Name = Name.Substring(0, Name.Length - 9);
            }
            String pool = PoolCompiler.ReadPool(Name+".seldetra");
            Tree = PoolCompiler.BuildPool(pool);

            using StreamWriter ns = new StreamWriter(s.NamespaceDestination + Name + ".namespace.seldetra");
            PoolCompiler.CompileNamespaceDeclare(Tree, Name, ns);
            ns.Flush();
            ns.Close();
        }

        public void Check()
        {
        }

        public string Build()
        {
            StringWriter src = new StringWriter();
            // The four output paths all share the destination and lowercase name; src collects the
            // text returned to the caller.
            PoolCompiler.Compile(Tree, this.Settings, Name, Settings.NamespaceDestination + Name + ".library.php", Settings.NamespaceDestination + Name + ".driver.php", Settings.NamespaceDestination + Name + ".remote.js", Settings.NamespaceDestination +Name + ".testing.php", src);
            return src.ToString();
        }
                
    }
}
