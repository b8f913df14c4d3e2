/*
 * Turns one source file into compiled outputs in two phases. The constructor reads the file,
 * strips comments, parses it into global declarations and at once writes that namespace's
 * declaration file. Build later compiles the same declarations into a PHP library, a PHP driver
 * and a JavaScript file, all named after the lowercased file name.
 */
using System;
using System.Collections.Generic;
using System.IO;

using NotJavaScript.Tree;

namespace NotJavaScript
{
    class Chunk
    {
        private List<GlobalDecl> G;

        private String Name;

        public Chunk(String f, Chunky settings)
        {

            // Example: "src/Foo.Bar.seldetra" becomes "foo.bar"; only the text after the last dot
            // is dropped.
            Name = Path.GetFileName(f).ToLower();
            if (Name.LastIndexOf(".")>=0)
            {
                Name = Name.Substring(0, Name.LastIndexOf("."));
            }

            String data = PoolCompiler.ReadPool(f);

            data = Prepare.PrepareFile(data, new IgnoreComments());

            G = PoolCompiler.BuildPool(data);

			using StreamWriter sw = new StreamWriter( settings.NamespaceDestination + Name + ".namespace.seldetra");
            PoolCompiler.CompileNamespaceDeclare(G, Name, sw);
			sw.Flush ();
			sw.Close ();

        }

        public void Build(Chunky settings)
        {
            // With NoEpicFail set, a compile failure is swallowed and only this chunk's name is
            // reported, so later chunks still build; otherwise the exception reaches the caller.
            if (settings.NoEpicFail)
            {
                try
                {
                    PoolCompiler.Compile(G, settings, Name, settings.NamespaceDestination + Name + ".library.php", settings.NamespaceDestination + Name + ".driver.php", settings.NamespaceDestination + Name + ".remote.js");
                }
                catch (Exception)
                {
                    Console.Error.WriteLine("<--" + Name);

                }
            }
            else
            {
                PoolCompiler.Compile(G, settings, Name, settings.NamespaceDestination + Name + ".library.php", settings.NamespaceDestination + Name + ".driver.php", settings.NamespaceDestination + Name + ".remote.js");
            }
        }

    }
}
