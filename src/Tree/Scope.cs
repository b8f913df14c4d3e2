using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{ 
    // A Scope contains a mapping of Strings (identifiers) to Types
    // Scope has a pointer to an enclosing Scope (or null if this is the top-most scope)
    public class Scope
    {
        private SortedDictionary<String,gType> Bindings;
	private List<String> Requests;
        private Scope P;
        private bool VariableCollection = false;
	
	public Scope()
	{
            Bindings = new SortedDictionary<String,gType>();
            P = null;
	}

        /// <summary>
        /// Returns null unless the scope was built with Collect true.
        /// </summary>
        public List<String> GetExternalRequests()
        {
            return Requests;
        }

	/// <summary>
	/// In a collecting scope, a name unresolved at the top is recorded and typed Unknown instead of
	/// throwing.
	/// </summary>
	public Scope(bool Collect)
	{
                VariableCollection = Collect;
                if (VariableCollection) Requests = new List<String>();
            Bindings = new SortedDictionary<String,gType>();
            P = null;
	}

	/// <summary>
	/// Child scopes never collect. Lookups fall through to the parent, so collection happens only
	/// at a collecting root.
	/// </summary>
	public Scope(Scope parent)
	{
            Bindings = new SortedDictionary<String,gType>();
            P = parent;
	}
	
        // x:T  must not be previously defined in this scope with a matching type.
	public void Declare(String x, gType T, Environment Gamma)
	{
		if (!Bindings.ContainsKey(x))
		{
			Bindings.Add(x,T);
		}
		else
		{
			// A redeclaration is tolerated only when the two types are not mutually suitable.
			// Either way the first binding is kept and T is not stored.
			if (!Bindings[x].Suitable(Gamma,T) || !T.Suitable(Gamma,Bindings[x]))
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
            if (Bindings.ContainsKey(x))
            {
                return Bindings[x];
            }
            if (P != null)
            {
             return P.FindType(x);
            }
            if (VariableCollection)
            {
                // Each unresolved name is recorded once.
                if (!Requests.Contains(x)) Requests.Add(x);
                return new Type_Unknown();
            }
            throw new Exception("Could not Find:"+x);
        }
	
	public Scope Parent()
	{ return P; }
    }
}
