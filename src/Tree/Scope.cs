using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{ 
    // A Scope contains a mapping of Strings (identifiers) to Types
    // Scope has a pointer to an enclosing Scope (or null if this is the top-most scope)
    public class Scope
    {
        private SortedDictionary<String,gType> E;
	private List<String> Rq;
        private Scope P;
        private bool VariableCollection = false;
	
	public Scope()
	{
            E = new SortedDictionary<String,gType>();
            P = null;
	}

        public List<String> GetExternalRequests()
        {
            return Rq;
        }

	public Scope(bool Collect)
	{
                VariableCollection = Collect;
                if (VariableCollection) Rq = new List<String>();
            E = new SortedDictionary<String,gType>();
            P = null;
	}

	public Scope(Scope parent)
	{
            E = new SortedDictionary<String,gType>();
            P = parent;
	}
	
        // x:T  must not be previously defined in this scope with a matching type.
	public void Declare(String x, gType T, Environment Gamma)
	{
		if (!E.ContainsKey(x))
		{
			E.Add(x,T);
		}
		else
		{
			if (!E[x].Suitable(Gamma,T) || !T.Suitable(Gamma,E[x]))
			{
			    //do nothing.
			}
			else
			{
				Console.Error.WriteLine("Trying to Declare:"+x);
            	throw new Exception("Can Not Re-Declare:"+x);
			}
		}
	}
	
	// throws if the identifier has not been declared in any scope (unless requests are being collected)
        // otherwise it returns the type 
        public gType FindType(String x)
        {
            if (E.ContainsKey(x))
            {
                return E[x];
            }
            if (P != null)
            {
             return P.FindType(x);
            }
            if (VariableCollection)
            {
                if (!Rq.Contains(x)) Rq.Add(x);
                return new Type_Unknown();
            }
            throw new Exception("Could not Find:"+x);
        }
	
	public Scope Parent()
	{ return P; }
    }
}
