using System;
using System.Collections.Generic;
using System.IO;

namespace NotJavaScript.Tree
{
    // An environment contains all the data for a script being compiled.
    // It contains a Scope to keep track of variables.
    // It contains a collection of Contracts (Types that are done by name)
    public class Environment
    {
        public Scope CurrentScope;
        public StringWriter Header;
        public int CCounter;
        public SortedDictionary<String, Type_ContractByMembers> Contracts; // Named contract types
        public SortedDictionary<String, Type_EnumerationBySet> Enumerations; // Named Enumeration Types
        public SortedDictionary<String, gType> Functions; // Global Function Types
        public gType CurrentReturnType;
        public String CurrentNameSpace;


        public int AnonyClassCounter
            {
                get
                {
                    // Each read returns the current value and then increments it, so the first
                    // read yields 0, the next 1, and so on; even an inspection-only read uses up a
                    // number.
                    int cr = CCounter; CCounter++; return cr;
                }
            }

        public bool InsideDatabaseConnection = false;

   	    public Environment(String ns)
   	    {
   	        CurrentNameSpace = ns;
            CCounter = 0;
            CurrentScope = new Scope();
            Header = new StringWriter();
            Contracts = new SortedDictionary<String, Type_ContractByMembers>();
            Enumerations = new SortedDictionary<String, Type_EnumerationBySet>();
            Functions = new SortedDictionary<String, gType>();
   	    }

        /// <summary>
        /// The dictionaries are shared by reference with the caller, so names added here are
        /// visible there too. CCounter starts at 0.
        /// </summary>
        public Environment(bool Collect, SortedDictionary<String, Type_EnumerationBySet> en, SortedDictionary<String, Type_ContractByMembers> ctx, SortedDictionary<String, gType> fcs, gType rt, String ns)
        {
            CurrentNameSpace = ns;
            Enumerations = en;
            CurrentScope = new Scope(Collect);
            Header = new StringWriter();
            Contracts = ctx;
            Functions = fcs;
            CurrentReturnType = rt;
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException if the name is already registered, which rejects
        /// duplicate definitions.
        /// </summary>
        public void AddContract(String name, Type_ContractByMembers T) { Contracts.Add(name, T); }

        public void AddFunction(String name, gType t) { Functions.Add(name, t); }

        public void AddEnumeration(String name, Type_EnumerationBySet e) { Enumerations.Add(name, e); }

        public List<String> GetExternalRequests()
        {
            return CurrentScope.GetExternalRequests();
        }

        public void Push() { CurrentScope = new Scope(CurrentScope); }

        /// <summary>
        /// Every Pop must match an earlier Push; popping the outermost scope throws.
        /// </summary>
        public void Pop()
        {
            CurrentScope = CurrentScope.Parent();
            if (CurrentScope == null) throw new Exception("internal error!");
        }

        // creates a new binding in the current Scope.
        public void Declare(String x, gType T)
        {
            CurrentScope.Declare(x, T, this);
        }

        public bool isGlobalFunction(String x)
        {
            if (Functions.ContainsKey(x))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name, so check isGlobalFunction first.
        /// </summary>
        public gType getGlobalFunctionType(String x)
        {
            return Functions[x];
        }

        // global functions first, then the scopes
        public gType FindType(String x)
        {
            // A global function hides a scoped variable with the same name.
            if (isGlobalFunction(x))
            {
                return getGlobalFunctionType(x);
            }            
            return CurrentScope.FindType(x);            
        }

        // Adds a string + '\n' to the writer
        public void WriteLine(String x)
        {
            Header.WriteLine(x);
        }

        // Writes the collected header to the stream writer.
        public void DumpHeader(StreamWriter SW)
        {
            // WriteLine adds one more newline after the header's own final newline.
            SW.WriteLine(Header.ToString());
        }

       
    }
}
