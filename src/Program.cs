using System;

using NotJavaScript.Tree;

namespace NotJavaScript
{
    /// <summary>
    /// This file handles parsing/compiling JavaScript to PHP. Composed
    /// of two main steps: The first is building the JavaScript tree
    /// which is a c# version of a Abstract Syntax Tree, the second
    /// walks the tree back through to generate PHP code.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {

            Console.WriteLine("Seldetra 1.0");
            Console.WriteLine("-----------");

            try
            {
                Chunky settings = new Chunky();

                // Command-line files fill the first args.Length slots and settings.Binds fill the
                // rest, so with 2 args and 3 binds the binds sit at indexes 2 to 4.
                Chunk[] chunks = new Chunk[args.Length + settings.Binds.Length];

                for (int i = 0; i < args.Length; i++)
                {
                    chunks[i] = new Chunk(args[i], settings);
                }
                for (int i = 0; i < settings.Binds.Length; i++)
                {
                    chunks[i + args.Length] = new Chunk(settings.Binds[i], settings);
                }

                // Every chunk is constructed before any is built, so a failing constructor stops
                // the run before any build starts.
                for (int i = 0; i < chunks.Length; i++)
                {
                    chunks[i].Build(settings);
                }
                if (chunks.Length == 0)
                {
                    Console.WriteLine("I have done nothing");
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("-----------");
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("epic fail");
                System.Environment.ExitCode = 1;
            }
        }

    }
}
