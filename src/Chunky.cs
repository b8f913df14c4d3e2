/*
 * Loads build settings from seldetra.make in the current directory, line by line: key=value lines
 * set options, and other lines name source files. Files with a .seldetra name are queued in Binds
 * for later compilation. Other files are built at once through MassSHARD with the output directory
 * in effect at that moment, so a path line must come before the lines it should govern. Without
 * the file, a message is printed and defaults remain: no binds, NoEpicFail off, output to the
 * current directory.
 */
using System;
using System.IO;



namespace NotJavaScript
{
    class Chunky
    {
        public String[] Binds;

        public Boolean NoEpicFail;
        public String NamespaceDestination = "." + Path.DirectorySeparatorChar;

        public Chunky()
        {
            Binds = new String[0];
            NoEpicFail = false;

            if (System.IO.File.Exists("seldetra.make") == false)
            {
                Console.WriteLine("Could not find file 'seldetra.make'");
                return;
            }

            using StreamReader SR = new StreamReader("seldetra.make");
            String line = SR.ReadLine();

            while (line != null)
            {
                OnConfigLine(line);
                line = SR.ReadLine();
            }
            SR.Close();
        }

        public void OnKeyPair(String k, String v)
        {
            if (k.Equals("noepicfail"))
            {
                // Only the text "true", in any case and with surrounding spaces, turns the option
                // on; any other value turns it off.
                this.NoEpicFail = (v.ToLower().Trim().Equals("true"));
            }
            if (k.Equals("path"))
            {
                if (System.IO.Directory.Exists(v) == false)
                {
					System.IO.Directory.CreateDirectory(v);
                }
                // A trailing separator is ensured because output names are appended straight to
                // this prefix, e.g. "out" becomes "out/" on Unix.
                NamespaceDestination = v;
                if (NamespaceDestination[NamespaceDestination.Length - 1] != Path.DirectorySeparatorChar)
                {
                    NamespaceDestination += Path.DirectorySeparatorChar;
                }

            }
        }

        public void MapFile(String z)
        {
            if (System.IO.File.Exists(z))
            {
                // Grows the array by one and keeps earlier entries in order; a name that is not an
                // existing file is ignored.
                String[] newBinds = new String[Binds.Length + 1];

                for (int i = 0; i < Binds.Length; i++)
                {
                    newBinds[i] = Binds[i];
                }
                newBinds[Binds.Length] = z.Trim();
                Binds = newBinds;
            }
        }

        public void OnConfigLine(String z)
        {
            // Lines are tested as read, untrimmed, and a line that names no existing file, either
            // bare or with .seldetra or .mass added, is ignored.
            if (z.IndexOf("=") < 0)
            {
                if (System.IO.File.Exists(z))
                {
                    if (z.IndexOf(".seldetra") >= 0)
                    {
                        MapFile(z);
                        return;
                    } else {
                        MassSHARD.Program.Build(NamespaceDestination, z);
                        return;
                    }
                } else {
                    if (System.IO.File.Exists(z + ".seldetra"))
                    {
                        MapFile(z+".seldetra");
                        return;
                    }
                    else
                    {
                        if (System.IO.File.Exists(z + ".mass"))
                        {
                            MassSHARD.Program.Build(NamespaceDestination, z + ".mass");
                            return;
                        }
                    }
                }

            }
            else
            {
                int esp = z.IndexOf("=");
                String key = z.Substring(0, esp).Trim().ToLower();
                String value = z.Substring(esp + 1).Trim();
                OnKeyPair(key, value);
            }
        }

    }
}
