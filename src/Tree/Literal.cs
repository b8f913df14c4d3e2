/*
 * A variable-reference node. Typing looks the name up through Environment.FindType, which checks
 * global functions before the scope chain. PHP output writes either a $-prefixed variable or, for
 * a global function, an instance of a FUNPTR_ wrapper class.
 */
using System;
using System.IO;

namespace NotJavaScript.Tree
{
    // Variable
     public class Variable : Expression
    {
        public String NameSPACE;
        public String Var;
        public int _LineNumber;
        public String DebugName;
        private DebugInformation Debug;

    	public Variable(String ns, String x, DebugInformation di) { NameSPACE = ns;  Var = x; Debug = di; DebugName = x; if (ns.Length > 0) DebugName = ns+"::"+ x; }

        public gType _TypeOf(Environment E)
        {
        // A namespaced name is rewritten once into ns_NS_name form and the namespace is cleared,
        // so a::f becomes a_NS_f. Later calls, including the one from _PhpOf, do not add the
        // prefix again.
        if (NameSPACE.Length > 0) { Var = NameSPACE+"_NS_" + Var; NameSPACE = "";  }
            try
            {
                return E.FindType(Var);
            }
            catch (Exception xe)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1001) + "Variable " + DebugName + " could not be typed.");
                throw xe;
            }                       
		}

     	public void _Map(Walk W)
     	{
     	
     	}

        public void _PhpOf(Environment E, StringWriter O)
        {
        _TypeOf(E);
         if (E.isGlobalFunction(Var))        
         {
            // Names that are already qualified keep their form; any other function name gets the
            // current namespace prefixed, e.g. f in app becomes FUNPTR_app_NS_f.
            if (Var.IndexOf("_NS_") >= 0)
                O.Write("new FUNPTR_"+Var+"()");
            else
                O.Write("new FUNPTR_"+E.CurrentNameSpace+"_NS_"+Var+"()");
                
         }        
         else        
         O.Write("$" + Var);
        }
     }
}
