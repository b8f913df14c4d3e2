/*
 * Turns source text into generated output. ReadPool and BuildPool load and parse text into
 * GlobalDecl lists, and CompileNamespaceDeclare writes prototypes of a list's declarations to a
 * namespace file. Compile first extends the list with declarations parsed from each used
 * namespace's file. It then compiles types, enumerations and service and link declarations,
 * registers prototypes and functions, and compiles function bodies. Last it writes a PHP library,
 * a PHP driver that dispatches GET and POST commands, and a JavaScript file of client-side
 * callers. CompileFunctionDriver writes one command's parameter checks into the driver and its
 * matching caller into the JavaScript file.
 */
using System;
using System.IO;
using System.Collections.Generic;

using NotJavaScript.Parser;
using Antlr.Runtime;

namespace NotJavaScript.Tree
{		
		internal class PoolCompiler
		{
			public static string ReadPool(string filename)
			{
				StreamReader sr = new StreamReader(filename);
				string res = sr.ReadToEnd();
				sr.Close();
				
				return res;
			}
			
			/// <summary>
			/// Parses the whole text with the ANTLR lexer and parser; the file rule yields the
			/// top-level declarations.
			/// </summary>
			public static List<GlobalDecl> BuildPool(string code)
			{
				NJSParserParser Parser = 
					new NJSParserParser(
						new CommonTokenStream(
							new NJSParserLexer(
								new ANTLRStringStream(code))));
				
				return Parser.file();	// Might throw a syntax error
			}

			/// <summary>
			/// Contracts and enumerations are always written; functions and service imports only
			/// when Export is set, and those prototypes take the namespace name. Other declaration
			/// kinds are skipped.
			/// </summary>
			public static void CompileNamespaceDeclare(List<GlobalDecl> G,string nsName,StreamWriter nsFile)
			{
				foreach(GlobalDecl gd in G)
				{
					if(gd is NamedContractType)
					{
						nsFile.WriteLine((gd as NamedContractType)._Prototype());
					}
					if(gd is NamedEnumeration)
					{
						nsFile.WriteLine((gd as NamedEnumeration)._Prototype());
					}
					if(gd is NamedFunction)
					{
						if((gd as NamedFunction).Export)
							nsFile.WriteLine((gd as NamedFunction)._Prototype(nsName));
					}
					if(gd is ServiceImport)
					{
						if((gd as ServiceImport).Export)
							nsFile.WriteLine((gd as ServiceImport)._Prototype(nsName));
					}
				}
			}
			
			/// <summary>
			/// ns prefixes generated identifiers; libName, driName and remoteName are the paths of
			/// the library, driver and JavaScript outputs. The Environment is returned after all
			/// three files are written.
			/// </summary>
			public static Environment Compile(List<GlobalDecl> G,Chunky settings,
				string ns,string libName,string driName,string remoteName)
			{
				try
				{
					Environment Env=new Environment(ns);
					
					Console.WriteLine("=> "+ns);
					List<string> nsList=new List<string>();

					// Generate a list of using namespaces
					foreach(GlobalDecl gd in G)
					{
						if(gd is UsingNamespace)
						{
							nsList.Add((gd as UsingNamespace).Ident);
						}
					}
					
					// Add the contents of all the using namespace files to
					// this G statement list. Any clashes wont be caught here yet.
					foreach(string t in nsList)
					{
						// The path is NamespaceDestination plus the lowercased name, so using Foo
						// reads foo.namespace.seldetra; a file that is empty after trimming adds
						// nothing.
						string nsPoolName=settings.NamespaceDestination+t.ToLower()+".namespace.seldetra";
						string poolcode=ReadPool(nsPoolName).Trim();
						
						if(poolcode.Length>0)
						{
							List<GlobalDecl> nsG=BuildPool(poolcode);
							// Appends to G itself, the caller's list, so every later pass also
							// sees these declarations.
							foreach(GlobalDecl gg in nsG) G.Add(gg);
						}					
					}
	
					//
					// Go thru & get all the types/contracts
					//
					foreach(GlobalDecl gd in G)
					{
						// Types, contracts and imports go into Env for the whole list before the
						// next pass registers any prototype or function.
						if(gd is NamedContractType)
						{
							(gd as NamedContractType).Compile(Env);
						}

						if(gd is NamedEnumeration)
						{
							(gd as NamedEnumeration).Compile(Env);
						}
						
						if(gd is ServiceImport)
						{
							(gd as ServiceImport).Compile(Env);
						}

						if(gd is LinkInto)
						{
							(gd as LinkInto).Compile(Env);
						}

						if(gd is ServiceInclude)
						{
							(gd as ServiceInclude).Compile(Env);
						}
					}
	
					// Name resolving/type checking
					foreach(GlobalDecl gd in G)
					{
						if(gd is NamedPrototype)
						{
							NamedPrototype np=gd as NamedPrototype;
							np.Register(Env);
						}
						if(gd is NamedFunction)
						{
							NamedFunction nf=gd as NamedFunction;
							nf.Register(Env);
						}
					}
	
					// compile the bodies of functions
					bool isMain=false;
					// Bodies compile only after every function is registered, so all registrations
					// are in Env when any body compiles.
					foreach(GlobalDecl gd in G)
					{
						if(gd is NamedFunction)
						{
							NamedFunction nf=gd as NamedFunction;
							// A function named main makes the driver end with a call to main().
							if(nf.name.Equals("main")) isMain=true;
							nf.CompileBody(Env);
						}
					}
					
					// code dumps
					using StreamWriter libraryFile=new StreamWriter(libName);
					libraryFile.WriteLine("<?php ");
					
					// Write the using file path library includes
					foreach(string f in nsList)
					{
						// Uses the name as written, so using Foo requires Foo.library.php, unlike
						// the lowercased pool path.
						libraryFile.WriteLine("require_once(\""+f+".library.php\");");
					}
					
					
					Env.DumpHeader(libraryFile);
					libraryFile.WriteLine("?>");
					libraryFile.Flush();
					libraryFile.Close();
					
					using StreamWriter remoteFile=new StreamWriter(remoteName);
					remoteFile.WriteLine("var "+ns+" = new Object();");
					
					using StreamWriter cmpFile=new StreamWriter(driName);
					cmpFile.WriteLine("<?php ");
					
					cmpFile.WriteLine("include(\""+"current.driver.seldetra.php\");");
					cmpFile.WriteLine("require_once(\""+ns+".library.php\");");


					// The counts decide whether a GET or POST dispatch block is written at all.
					int getCount=0;
					int postCount=0;
					foreach(GlobalDecl gd in G)
					{
						if(gd is NamedFunction)
						{
							NamedFunction nf=gd as NamedFunction;
							if(nf.Properties.CommandGET)
								getCount++;
							if(nf.Properties.CommandPOST)
								postCount++;
						}
					}
					
					if(getCount>0)
					{
						// Each GET command becomes a branch matching $_GET["cmd"] to the function
						// name; the exit written after the call ends the script there.
						cmpFile.WriteLine("if(isset($_GET[\"cmd\"])) {");
						foreach(GlobalDecl gd in G)
						{
							if(gd is NamedFunction)
							{
								NamedFunction nf=gd as NamedFunction;
								if(nf.Properties.CommandGET)
								{
									cmpFile.WriteLine("if($_GET[\"cmd\"]==\""+nf.name+"\") {");
									CompileFunctionDriver( "$_GET",nf.args.Args,ns,nf.name,cmpFile,remoteFile,"GET" );
									cmpFile.WriteLine("exit;");
									cmpFile.WriteLine("}");
								}
							}
						}
						cmpFile.WriteLine("}");
					}
					
					if(postCount>0)
					{
						cmpFile.WriteLine("if(isset($_POST[\"cmd\"])) {");
						foreach(GlobalDecl gd in G)
						{
							if(gd is NamedFunction)
							{
								NamedFunction nf=gd as NamedFunction;
								if(nf.Properties.CommandPOST)
								{
									cmpFile.WriteLine("if($_POST[\"cmd\"]==\""+nf.name+"\") {");
									CompileFunctionDriver( "$_POST",nf.args.Args,ns,nf.name,cmpFile,remoteFile,"POST" );
									cmpFile.WriteLine("exit;");
									cmpFile.WriteLine("}");
								}
							}
						}
						cmpFile.WriteLine("}");
					}
					// Reached only when no command matched, since every matched branch exits.
					cmpFile.WriteLine("SELDETRA_SYSTEM_server('"+ns+"');");
					if(isMain) cmpFile.WriteLine("main();");
					cmpFile.WriteLine("?>");
					cmpFile.Flush();
					cmpFile.Close();
					
					remoteFile.Flush();
					remoteFile.Close();
					return Env;
				}
				catch(Exception ex) { throw ex; }
				
			}

			/// <summary>
			/// Arr is the PHP superglobal to read; method names the JavaScript suffix and ajax
			/// helper. For add(int a,string b) in namespace m via GET, the driver checks and reads
			/// $a and $b, then calls m_NS_add($a,$b).
			/// </summary>
			public static void CompileFunctionDriver(
				string Arr,List<Field> Args,string ns,string fn,
				StreamWriter driverFile,StreamWriter remoteFile,string method)
			{
					string vars="";
					foreach(Field x in Args)
					{
						if(vars.Length>0) vars+=",";
						vars+="$"+x.Name;
						
						// A missing parameter echoes an alt: message naming it, its type and
						// ns::fn, then exits.
						driverFile.WriteLine("if(!isset("+Arr+"[\""+x.Name+"\"]))"+
						             " { echo(\"alt:Missing Parameter: "+x.Name+" ["+x.Typ.str()+
						             "] in "+ns+"::"+fn+"();\"); exit; }");

						// Integers pass through intval, reals through floatval, strings are taken
						// as sent, and any other type throws.
						if(x.Typ is Type_Integer)
						{
							driverFile.WriteLine("$"+x.Name+"=intval("+Arr+"[\""+x.Name+"\"]);");
						}
						else
						if(x.Typ is Type_Real)
						{
							driverFile.WriteLine("$"+x.Name+"=floatval("+Arr+"[\""+x.Name+"\"]);");
						}
						else
						if(x.Typ is Type_String)
						{
							driverFile.WriteLine("$"+x.Name+"="+Arr+"[\""+x.Name+"\"];");
						}
						else
						{
							throw new Exception("command only takes int,string,real:");
						}
					}

					driverFile.WriteLine(ns+"_NS_"+fn+"("+vars+");");

					// Writes m.add_GET = function(o), which builds cmd=add&a=...&b=... from o's
					// properties via encodeURIComponent and sends it to m.driver.php with
					// ajax.simpleGET.
					remoteFile.WriteLine(ns+"."+fn+"_"+method+" = function(o)");
					remoteFile.WriteLine("{");
					remoteFile.WriteLine("\tvar q = 'cmd="+fn+"';");
					
					foreach(Field x in Args)
					{
						remoteFile.WriteLine("\tq += '&"+x.Name+"='+encodeURIComponent(o."+x.Name+");");
					}
					remoteFile.WriteLine("\tajax.simple"+method+"('"+ns+".driver.php',q);");
					remoteFile.WriteLine("};");
			}
		}
}
