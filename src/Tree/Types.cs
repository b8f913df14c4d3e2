/*
 * Implements the language's types. Each has str() for display and Suitable(E, X), which answers
 * whether a value of type X may be used where this type is expected. The check is directional:
 * real accepts int but int rejects real, and string accepts every scalar type. Named types are
 * resolved through the Environment's Enumerations and Contracts dictionaries. Composite types
 * (arrays, tuples, functions and contracts) recurse into their components with the receiver kept
 * as the expected side.
 */
using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{
    // Boolean : either true or false
    public class Type_Boolean : gType
    {
        public String str() { return "bool"; }

        public bool Suitable(Environment E, gType X)
        {
            if (X is Type_Boolean) return true;
            return false;
        }
    }

    // Integer : Arbitrary Integer.
    public class Type_Integer : gType
    {
        public String str() { return "int"; }
        public bool Suitable(Environment E, gType X)
        {
            if (X is Type_Integer) return true;
            return false;
        }
    }

    // Real : Arbitrary floating point number
    public class Type_Real : gType
    {
        public String str() { return "real"; }
        public bool Suitable(Environment E, gType X)
        {
            // Widening only: an int can be used as a real, but Type_Integer.Suitable rejects real.
            if (X is Type_Integer) return true;
            if (X is Type_Real) return true;
            return false;
        }
    }

    // String : a string.
    public class Type_String : gType
    {
        public String str() { return "string"; }

        public bool Suitable(Environment E, gType X)
        {
            // Strings accept int, real and bool values as well as strings.
            if ((X is Type_String) || (X is Type_Real) || (X is Type_Integer)) return true;
            if (X is Type_Boolean) return true;
            return false;
        }
    }

    // Not a type or a type in progress
    // internal error if Unknown type actually trys to type something
    public class Type_Unknown : gType
    {
        public String str() { return "???"; }
        /// <summary>
        /// Accepts nothing; Scope.FindType returns this type for unresolved names while it is
        /// collecting requests.
        /// </summary>
        public bool Suitable(Environment E, gType X) {  return false;  }
    }

    // Unit type
    public class Type_Unit : gType
    {
        public String str() { return "void"; }

        public bool Suitable(Environment E, gType X)
        {
            if (X is Type_Unit) return true;
            // An empty Type_Tuple counts as unit here, and Type_Tuple.Suitable mirrors this for
            // Type_Unit.
            if (X is Type_Tuple) if ((X as Type_Tuple).Empty()) return true;
            return false;
        }
    }

    // NamedType : As defined by a Contract or Enumeration
    public class Type_NamedType : gType
    {
        public String Name;

        public Type_NamedType(String n) { Name = n; }

        public bool Suitable(Environment E, gType X)
        {
            // An identical name matches at once. Otherwise the name is resolved through
            // enumerations first, then contracts, and the check is delegated. A name found in
            // neither dictionary throws.
            if (X is Type_NamedType)
            {
                if ((X as Type_NamedType).Name.Equals(Name)) { return true; }
            }
            if (E.Enumerations.ContainsKey(Name))
            {
                return E.Enumerations[Name].Suitable(E, X);
            }
            if (E.Contracts.ContainsKey(Name))
            {
                return E.Contracts[Name].Suitable(E, X);
            }
            throw new Exception("Could not find Contract Type:" + Name);
        }

        public String str()
        {
            return "" + Name + "";
        }
    }

    // enumeration by set, eumps to to one of a list of strings.
    public class Type_EnumerationBySet : gType
    {
        public List<String> Elements = new List<String>();

        // Add another possible string item.
        public void Add(String x) { Elements.Add(x); }


        public bool Suitable(Environment E, gType Y)
        {
            // A named enumeration argument is replaced by its set before comparison; any other
            // named type falls through to false.
            gType X = Y;
            if (X is Type_NamedType)
            {
                if (E.Enumerations.ContainsKey((X as Type_NamedType).Name))
                {
                    X = E.Enumerations[(X as Type_NamedType).Name];
                }
            }
            if (X is Type_EnumerationBySet)
            {
                Type_EnumerationBySet T = X as Type_EnumerationBySet;
                // Subset test: every value of X must appear in this set. |red,green| accepts
                // |red|, but |red| rejects |red,green|.
                foreach (String P in T.Elements)
                {
                    Boolean Found = false;
                    foreach (String Q in Elements)
                    {
                        if (Q.Equals(P))
                        {
                            Found = true;
                        }
                    }
                    if (!Found)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }


        public String strDeclaration(String N)
        {
            return "enum " + N + str();
        }

        public String str()
        {
            // Formats as |red,green|; strDeclaration prefixes it, giving enum Color|red,green|.
            String rz = "|";
            int ct = 0;
            foreach (String x in Elements)
            {
                if (ct > 0) rz += ",";
                rz += x;
                ct++;
            }
            rz += "|";
            return rz;
        }
    }


    public class Type_ContractByMembers : gType
    {
        public SortedDictionary<String, gType> Members;


        public Type_ContractByMembers()
        {
            Members = new SortedDictionary<String, gType>();
        }

        /// <summary>
        /// A repeated member name makes SortedDictionary.Add throw.
        /// </summary>
        public void Map(String x, gType t) { Members.Add(x, t); }

        public bool Suitable(Environment E, gType X)
        {
            // A named argument is resolved through Contracts. An unknown name returns false here
            // instead of throwing as Type_NamedType does.
            if (X is Type_NamedType)
            {
                String name = (X as Type_NamedType).Name;
                if (E.Contracts.ContainsKey(name))
                    X = E.Contracts[name];
                // Actually, this is desierable.
                // Because you couldn't possibly know internal member type's sequences.
                else
                {
                    return false;
                }

            }

            if (X is Type_ContractByMembers)
            {
                Type_ContractByMembers T = X as Type_ContractByMembers;

                // A member-less X is accepted by any contract; this is how Constant_Null fits
                // contract types.
                if (T.Members.Count == 0)
                {
                    return true;
                }
                else
                {
                    // Every member of this contract must exist in X with a suitable type, and
                    // extra members of X are ignored. {int x;} accepts {int x;int y;}, but {int
                    // x;int y;} rejects {int x;}.
                    foreach (String x in Members.Keys)
                    {
                        if (T.Members.ContainsKey(x))
                        {
                            if (!Members[x].Suitable(E, T.Members[x]))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public String str()
        {
            String rz = "{";
            foreach (String x in Members.Keys)
            {
                // Members are listed in key order as type then name, e.g. {int x;real y;}.
                rz += Members[x].str() + " " + x + ";";
            }
            rz += "}";
            return rz;
        }

        public String strDeclaration(String N)
        {
            String rz = "contract " + N + " {";
            foreach (String x in Members.Keys)
            {
                rz += Members[x].str() + " " + x + ";";
            }
            rz += "}";
            return rz;
        }
    }

    // Represents  (base)[] 
    public class Type_ArrayOf : gType
    {
        public gType Base;

        public Type_ArrayOf(gType b) { Base = b; }

        public bool Suitable(Environment E, gType X)
        {
            if (X is Type_ArrayOf)
            {
                // Element types are compared in the same direction, so real[] accepts int[].
                return Base.Suitable(E, (X as Type_ArrayOf).Base);
            }
            return false;
        }

        public String str() { return Base.str() + "[]"; }
    }

    // Represents a tuple of [0..n][n>=0] types. 
    public class Type_Tuple : gType
    {
        private List<gType> Args;

        public Type_Tuple() { Args = new List<gType>(); }

        public void Add(gType x) { Args.Add(x); }

        public bool Empty()
        {
            return Args.Count == 0;
        }
        /// <summary>
        /// Collapses zero arguments to unit and one argument to that argument's type, the same
        /// rules Tuple._TypeOf applies.
        /// </summary>
        public gType Reduce()
        {
            if (Args.Count == 0) return new Type_Unit();
            if (Args.Count == 1) return Args[0];
            return this;
        }
        public int Arity()
        {
            return Args.Count;
        }

        public bool Suitable(Environment E, gType X)
        {
            // An empty tuple also accepts unit. Otherwise arities must match and each position
            // must be suitable, e.g. (real,int) accepts (int,int).
            if (Empty())
                if (X is Type_Unit) return true;
            if (X is Type_Tuple)
            {
                List<gType> oP = (X as Type_Tuple).Args;
                if (Args.Count == oP.Count)
                {
                    for (int i = 0; i < Args.Count; i++)
                        if (!Args[i].Suitable(E, oP[i])) return false;
                    return true;
                }
            }
            return false;
        }

        public String str()
        {
            String rz = "";
            int i = 0;
            foreach (gType x in Args)
            {
                if (i > 0) rz += ",";
                rz += x.str();
                i++;
            }
            // Formats as (int,real); an empty tuple prints ().
            return "(" + rz + ")";
        }

    }

    // Represents a Nil, which signifies that something can only return or input NULL.  This is an ambiguity conceneted for Function signatures, and not for general use.
    public class Type_Nil : gType
    {

        /// <summary>
        /// Only Nil matches Nil.
        /// </summary>
        public bool Suitable(Environment E, gType X) { return (X is Type_Nil); }
        public String str() { return "nil"; }
    }


    // Represents T->U  .
    public class Type_Functional : gType
    {
        public gType Inputs, Output;

        public Type_Functional(gType I, gType O)
        {
            Inputs = I;
            // Inputs are normalized with Reduce, so a one-argument signature compares directly
            // against that argument's type, and a zero-argument one against unit.
            if (I is Type_Tuple)
            {
                Inputs = (I as Type_Tuple).Reduce();
            }
            Output = O;
        }

        public bool Suitable(Environment E, gType X)
        {
            // Any function type accepts Nil, which lets Constant_Nil be passed where a function is
            // expected.
            if (X is Type_Nil)
            {
                return true;
            }
            if (X is Type_Functional)
            {
                // Both inputs and output are checked with this type as the expected side.
                return Inputs.Suitable(E, (X as Type_Functional).Inputs) && Output.Suitable(E, (X as Type_Functional).Output);
            }
            return false;
        }

        public int Arity()
        {
            // Arity is 0 for unit inputs, the component count for a tuple, and 1 for any single
            // type.
            if (Inputs is Type_Unit) return 0;
            if (Inputs is Type_Tuple)
            {
                return (Inputs as Type_Tuple).Arity();
            }
            return 1;
        }

        public String str()
        {
            return Inputs.str() + "->" + Output.str();
        }
    }
}
