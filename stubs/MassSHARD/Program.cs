// Stand-in for MassSHARD, the separate schema compiler that seldetra.make hands
// its schema (.mass) lines to. MassSHARD is not part of Seldetra: this only
// reports the schema it was handed and the folder it was meant for.
using System;

namespace MassSHARD
{
    class Program
    {
        public static void Build(String destination, String file)
        {
            Console.WriteLine("MassSHARD stand-in: schema " + file + " not compiled (destination " + destination + ")");
        }
    }
}
