/*
 * Compiles every Seldetra project found in the current directory. It reads file names there, takes
 * output and deploy settings from a .make file, and builds each .mass database schema. Next it
 * parses, checks and compiles each .seldetra namespace into one combined api.seldetra.php. Then it
 * uploads each schema's script and SQL to the deployment host and sums the returned versions into
 * a number, which appears in the generated constants file and the bundle name. It also writes an
 * index page and, when a DOUPLOAD file exists, runs a batch script that bundles the output.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using Seldetra.Compiler;
using System.Diagnostics;
using Seldetra.Database;

namespace Seldetra
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Seldetra 0.9999999999999999999999999999999999999");
            Console.WriteLine("Alex Q. Sample");
            Console.WriteLine("--------------------------------------------");
            String[] files = Directory.GetFiles(".");
            String make="";
            var settings = new CompilerSettings();
            settings.NamespaceDestination = Directory.GetCurrentDirectory()+"\\out\\";
            String Deployment = "deploy.example";
            // Namespace names are dealt round-robin into four lists by kk, which cycles 0 to 3;
            // with five .seldetra files they land in lists 0, 1, 2, 3, 0. Every later loop walks
            // the lists in order 0 to 3, so processing follows this bucket order, not directory
            // order.
            List<String>[] namespaces = new List<String>[4];
            namespaces[0] = new List<String>();
            namespaces[1] = new List<String>();
            namespaces[2] = new List<String>();
            namespaces[3] = new List<String>();
            List<SeldetraFile>[] kiras = new List<SeldetraFile>[4];
            kiras[0] = new List<SeldetraFile>();
            kiras[1] = new List<SeldetraFile>();
            kiras[2] = new List<SeldetraFile>();
            kiras[3] = new List<SeldetraFile>();
            int kk=0;
            List<String> masses = new List<String>();
            foreach (String f in files)
            {
                // Takes the text after the last backslash, so paths are expected to use Windows
                // separators.
                String c = f.Substring(f.LastIndexOf('\\') + 1);
                if (c.EndsWith(".seldetra", StringComparison.Ordinal))
                {
                    // Nine characters is the length of ".seldetra", so only the bare namespace
                    // name is kept.
                    namespaces[kk].Add(c.Substring(0, c.Length - 9));
                    kk++;
                    kk %= 4;
                }
                if (c.EndsWith(".make", StringComparison.Ordinal))
                {
                    // If several .make files exist, the last one listed wins.
                    make = f;
                }
                if (c.EndsWith(".mass", StringComparison.Ordinal))
                {
                    masses.Add(c.Substring(0, c.Length - 5));
                }
            }
            if (make.Length > 0)
            {
                if (File.Exists(make))
                {
                    StreamReader sr = new StreamReader(make);
                    String tmp=sr.ReadLine();
                    while (tmp != null)
                    {
                        int pos;
                        // Lines without '=' are skipped; keys are trimmed and lowercased, only
                        // "output" and "deploy" are acted on, and a later line overrides an
                        // earlier one. The output value replaces the destination as written, and
                        // file names are appended to it directly, so it needs a trailing
                        // separator.
                        if ((pos = tmp.IndexOf("=")) >= 0)
                        {
                            String key = tmp.Substring(0, pos).Trim().ToLower();
                            String val = tmp.Substring(pos + 1).Trim();
                            if (key.Equals("output"))
                            {
                                settings.NamespaceDestination=val;
                            }
                            if (key.Equals("deploy"))
                            {
                                Deployment = val;
                            }
                        }
                        tmp=sr.ReadLine();
                    }
                    sr.Close();
                }
            }
            Directory.CreateDirectory(settings.NamespaceDestination);
            Console.WriteLine("1) Compiling Database Schemas.");
            foreach (String m in masses)
            {
                // Step 5 later reads <name>.def and <name>.sql from the destination for each
                // schema listed here.
                Master.Build(settings.NamespaceDestination, m+".mass");                
            }
            Console.WriteLine("2) Parsing Files");
            for (int i = 0; i < 4; i++)
            {
                foreach (String n in namespaces[i])
                {                    
                    Console.WriteLine("---)"+n);
                    // Constructing a SeldetraFile already parses the source and writes its
                    // namespace declaration file.
                    kiras[i].Add(new SeldetraFile(n, settings));
                }
            }
            Console.WriteLine("3) Checking Files");
            for (int i = 0; i < 4; i++)
            {
                foreach (SeldetraFile k in kiras[i])
                {
                    k.Check();
                }
            }
            // The generated API includes constants.seldetra.php, which this run writes only after
            // building finishes.
            StreamWriter builder = new StreamWriter(settings.NamespaceDestination+"api.seldetra.php");
            builder.WriteLine("<?php");
            builder.WriteLine("include(\"constants.seldetra.php\");");
            Console.WriteLine("4) Building");
            for (int i = 0; i < 4; i++)
            {
                foreach (SeldetraFile k in kiras[i])
                {
                    // Build writes each namespace's own output files and returns PHP source that
                    // is appended to the combined API.
                    builder.Write(k.Build());
                }                
            }
            builder.WriteLine("?>");
            builder.Flush();
            builder.Close();
            // count starts at 1 and adds every version returned by the server; two schemas
            // returning 3 and 5 give 9. It names the API folder in the generated PHP helper and in
            // the bundle.
            int count=1;
            StreamWriter hold = new StreamWriter(settings.NamespaceDestination+"constants.seldetra.php");
            hold.WriteLine("<?");            
            hold.WriteLine("$seldetra_data = array();");
            Console.WriteLine("5) Updating Schemas");
            foreach (String m in masses)
            {
                WebClient cl = new WebClient();
                NameValueCollection post = new NameValueCollection();
                StreamReader script = new StreamReader(settings.NamespaceDestination + m + ".def");
                StreamReader sql = new StreamReader(settings.NamespaceDestination + m + ".sql");
                post.Add("namespace", m);
                post.Add("script", script.ReadToEnd());
                post.Add("sql", sql.ReadToEnd());
                script.Close();
                sql.Close();
                // The namespace, schema script and SQL are sent as POST form fields to the
                // deployment host's /magistrate/new.php.
                byte[] resp = cl.UploadValues("http://"+Deployment+"/magistrate/new.php", "POST", post);
                String sresp = Encoding.ASCII.GetString(resp);
                // The response must look like key=number; "version=4" splits into two parts and
                // parses to 4.
                String[] spair = sresp.Split('=');
                int data=int.Parse(spair[1]);
                Console.WriteLine("Uploaded:"+m+"("+data+")");
                Console.WriteLine("Got Database of Version: " + data);
                count += data;
                hold.WriteLine("$seldetra['"+m+"']="+data+";");
            }
            hold.WriteLine("function SeldetraPostURL($ns,$post)");
            hold.WriteLine("{");
            // The generated PHP helper posts to the driver of the given namespace under the
            // versioned api/<count>/ path on localhost.
            hold.WriteLine("\t$ch = curl_init('http://localhost/api/"+count+"/'.$ns.'.driver.php');");
            hold.WriteLine("\tcurl_setopt($ch, CURLOPT_POST,1);");
            hold.WriteLine("\tcurl_setopt($ch, CURLOPT_POSTFIELDS,$post);");
            hold.WriteLine("\tcurl_setopt($ch, CURLOPT_FOLLOWLOCATION,TRUE);");
            hold.WriteLine("\tcurl_setopt($ch, CURLOPT_HEADER,FALSE);");
            hold.WriteLine("\tcurl_setopt($ch, CURLOPT_RETURNTRANSFER,TRUE);");
            hold.WriteLine("\treturn curl_exec($ch);");
            hold.WriteLine("}");
            hold.WriteLine("?>");
            
            hold.Flush();
            hold.Close();
            hold = new StreamWriter(settings.NamespaceDestination + "index.php");
            hold.WriteLine("<h1>API Test Center</h1>");
            for (int i = 0; i < 4; i++)
            {
                foreach (String f in namespaces[i])
                {
                    // Each link targets the <name>.testing.php page that Build writes for that
                    // namespace.
                    hold.WriteLine("<a href=\"" + f + ".testing.php\">" + f + "</a><br />");
                }
            }
            hold.Flush();
            hold.Close();
            // Bundling happens only when a file named DOUPLOAD exists in the current directory.
            if (File.Exists("DOUPLOAD"))
            {
                Console.WriteLine("6) Bundling API");
                StreamWriter output;
                // The script copies the PHP and JS output into a folder named after count, tars it
                // as api_<count>.tar, deletes the folder, copies the archive to api.tar and then
                // calls upload.bat.
                output = new StreamWriter(settings.NamespaceDestination + "bundle.bat");
                output.WriteLine("del api_" + count + ".tar");
                output.WriteLine("del api.tar");
                output.WriteLine("mkdir " + count);
                output.WriteLine("copy *.php " + count);
                output.WriteLine("copy *.js " + count);
                output.WriteLine("tar cvf api_" + count + ".tar " + count + "/");
                output.WriteLine("del /F /Q " + count + "\\*.*");
                output.WriteLine("rmdir " + count);
                output.WriteLine("copy api_" + count + ".tar api.tar");
                output.WriteLine("upload.bat");
                output.Flush();
                output.Close();
                Process proc = new Process();
                proc.EnableRaisingEvents = false;
                proc.StartInfo.FileName = "bundle.bat";
                proc.StartInfo.Arguments = "";
                proc.StartInfo.CreateNoWindow = true;
                // Running in the destination lets the script's relative file names resolve there;
                // WaitForExit blocks until the bundle and upload finish.
                proc.StartInfo.WorkingDirectory=settings.NamespaceDestination;
                proc.Start();
                proc.WaitForExit();
            }
            else
            {
                Console.WriteLine("6) Not Bundling API");
            }
                
        } 
    }
}
