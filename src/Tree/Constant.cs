/*
 * Defines the syntax-tree nodes for literal constants, tuples, inline objects and inline arrays.
 * Each node offers three operations. _TypeOf computes a gType against the Environment, _PhpOf
 * writes PHP text to a StringWriter, and _Map passes a Walk on to any child expressions. Composite
 * nodes type their children one by one; when a child fails, they print an error line with a
 * DebugRange prefix and rethrow. InlineObject is the one node that writes outside its own output
 * stream: it puts a PHP class declaration into the Environment header and writes only the
 * constructor call to O.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{
    // This class contains all of the AST nodes dealing with Constants and Tuples

    // An enum constant
    public class Constant_EnumInstance : Expression
    {
        /// <summary>
        /// The single value this constant names; it becomes both the type's only set member and the
        /// emitted PHP string.
        /// </summary>
        public String enumValue;

        public Constant_EnumInstance(String x)
        {
            enumValue = x;
        }

        public gType _TypeOf(Environment E)
        {
            // The type is a one-element enumeration set, so the constant red types as |red|.
            // Type_EnumerationBySet.Suitable then accepts it wherever the expected enumeration
            // contains red.
            Type_EnumerationBySet rs = new Type_EnumerationBySet();
            rs.Add(enumValue);
            return rs;
        }

        public void _PhpOf(Environment E, StringWriter O) 
        {
            // Emitted as a single-quoted PHP string, with the value placed between the quotes
            // unchanged.
            O.Write("'"+enumValue+"'");
        }

        public void _Map(Walk W) { }
    }

   
    // Empty constant
    public class Constant_Empty : Expression
    {
        /// <summary>
        /// Both typing and PHP output throw, so this node must not reach either pass.
        /// </summary>
        public gType _TypeOf(Environment E) { throw new Exception("Not Available"); }
        public void _PhpOf(Environment E, StringWriter O) 
        {
            throw new Exception("Not Available");
         }

        public void _Map(Walk W) { }

        public Constant_Empty() { }
    }


    // Null constant
    public class Constant_Null : Expression
    {
        /// <summary>
        /// Null types as a contract with no members. Type_ContractByMembers.Suitable returns true
        /// for any member-less contract, so null is accepted wherever a contract is expected,
        /// including a named one.
        /// </summary>
        public gType _TypeOf(Environment E) { return new Type_ContractByMembers(); }
        public void _PhpOf(Environment E, StringWriter O) { O.Write("NULL"); }
        public void _Map(Walk W) { }

        public Constant_Null() { }
    }

    // Nill constant
    public class Constant_Nil : Expression
    {
        /// <summary>
        /// Nil types as Type_Nil, which Type_Functional.Suitable accepts, so it can stand where a
        /// function value is expected. Its PHP output matches Constant_Null.
        /// </summary>
        public gType _TypeOf(Environment E) { return new Type_Nil(); }
        public void _PhpOf(Environment E, StringWriter O) { O.Write("NULL"); }
        public void _Map(Walk W) { }

        public Constant_Nil() { }
    }

    // Boolean constant
    public class Constant_Boolean : Expression
    {
        public bool Value;

        public Constant_Boolean(bool tf) { Value = tf; }

        public gType _TypeOf(Environment E) { return new Type_Boolean(); }

        public void _PhpOf(Environment E, StringWriter O)
        {
            if (Value) O.Write("TRUE");
            else O.Write("FALSE");
        }

        public void _Map(Walk W){}
    }

    // Real constant
    public class Constant_Real : Expression
    {
        public double Value;
        public Constant_Real(double x) { Value = x; }

        /// <summary>
        /// str uses default conversion, which follows the current culture. _PhpOf below forces the
        /// invariant culture, so 2.5 is always written as 2.5 and never with a comma.
        /// </summary>
        public String str() { return "" + Value; }

        public gType _TypeOf(Environment E) { return new Type_Real(); }

        public void _PhpOf(Environment E, StringWriter O)
        {
            O.Write(Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        public void _Map(Walk W) { }
    }

    // Integer constant
    public class Constant_Integer : Expression
    {
        /// <summary>
        /// Kept as text so digits from the source go to PHP without parsing; the int constructor
        /// converts to the same form.
        /// </summary>
        public String Value;

        public Constant_Integer(String iv)
        {
            Value = iv;
        }
        public Constant_Integer(int iv)
        {
            Value = "" + iv;
        }

        public gType _TypeOf(Environment E) { return new Type_Integer(); }

        public void _PhpOf(Environment E, StringWriter O)
        {
            O.Write(Value);
        }
        public void _Map(Walk W) { }
    }

    // String constant
    public class Constant_String : Expression
    {
        private String Value;

        public Constant_String(String x) { Value = x; }

        public String str()
        {
            return Value;
        }

        public gType _TypeOf(Environment E) { return new Type_String(); }

        public void _PhpOf(Environment E, StringWriter O)
        {
            // Written exactly as the constructor received it, with nothing added around it.
            O.Write(Value);
        }

        public void _Map(Walk W) { }
    }

    // Tuple, F<x,y,z> or F(x,y,z)
    // unit F<>
    public class Tuple
    {
        /// <summary>
        /// Order is significant: it fixes the component order of the tuple type and of the emitted
        /// PHP argument list.
        /// </summary>
        private List<Expression> Elements;
        public DebugRange Debug;

        public void SetDebug(DebugRange dr) { Debug = dr; }

        public Tuple() { Elements = new List<Expression>(); }
        
        public void _Map(Walk W)
        {
            foreach (Expression e in Elements) e._Map(W);
        }

        public void Add(Expression x) { Elements.Add(x); }

        // Returns the Type_Tuple of this tuple
        public gType _TypeOf(Environment E)
        {
            // Zero elements gives unit, so F<> is void. One element gives that element's own type,
            // so (x) types as x. Otherwise the result is a Type_Tuple of the element types in
            // order, e.g. (1, 2.0) gives (int,real).
            if (Elements.Count == 0) return new Type_Unit();
            if (Elements.Count == 1) return Elements[0]._TypeOf(E);
            Type_Tuple T = new Type_Tuple();
            int i = 0;
            foreach (Expression x in Elements)
            {
                try
                {
                    T.Add(x._TypeOf(E));
                }
                catch (Exception exx)
                {
                    // The index i is zero-based and names the component that failed; the original
                    // exception is rethrown after the message.
                    Console.Error.WriteLine(Debug.ErrorPrefix(1017) + "Component "+i+" could not be typed");
                    throw exx;
                }
                i++;
            }
            return T;
        }

        // Prints out the php version of this tuple
        public void _PhpOf(Environment E, StringWriter O)
        {
                // Typing runs first so an untypable element throws before any PHP is written; the
                // returned type itself is discarded.
                _TypeOf(E);
            O.Write("(");
            int i = 0;
            foreach (Expression x in Elements)
            {
                // Elements are comma-separated inside parentheses, e.g. (a,b,c); an empty tuple
                // emits ().
                if (i >0) O.Write(",");
                x._PhpOf(E, O);
                i++;
            }
            O.Write(")");
        }
    }

    // this is a dynamically typed structure, that attempts to type the items, creating a type and creating a php class beforehand (_OBJECT) which contains the type structures.  
    // It is useful for doing 
    // point={'x':3, 'y':2}
    // Its basically shorthand.
        public class InlineObject : Expression
    {
        /// <summary>
        /// Sorted by key, so the declared fields, the constructor parameters and the call arguments
        /// all follow the same order. Members and MemberDebugs always share the same keys.
        /// </summary>
        private SortedList<String, Expression> Members;
        private SortedList<String, DebugInformation> MemberDebugs;
        private DebugRange Debug;
        public void SetDebug(DebugRange dr) { Debug = dr; }


        public InlineObject()
        {
            Members = new SortedList<String, Expression>();
            MemberDebugs = new SortedList<String, DebugInformation>();
        }

        /// <summary>
        /// A repeated member name makes SortedList.Add throw.
        /// </summary>
        public void Add(String id, Expression x, DebugInformation di) { Members.Add(id, x); MemberDebugs.Add(id, di); }


        public void _Map(Walk W)
        {
            foreach (Expression x in Members.Values)
                x._Map(W);
        }

        public gType _TypeOf(Environment E)
        {
            // Builds a structural contract mapping each member name to its element's type, e.g.
            // {'x':3,'y':2} gives {int x;int y;}.
            Type_ContractByMembers Tx = new Type_ContractByMembers();
            foreach (String x in Members.Keys)
            {
                try
                {
                    Tx.Map(x, Members[x]._TypeOf(E));
                }
                catch (Exception expt)
                {
                    // Two messages are printed: first the failing member's position, then the
                    // whole object's position, before the exception is rethrown.
                    Console.Error.WriteLine(MemberDebugs[x].ErrorPrefix(1017)+" Member "+x+" can not be typed");
                    Console.Error.WriteLine(Debug.ErrorPrefix(1016) + "Inline Object has a member that can not be typed");
                    throw expt;
                }
            }
            return Tx;
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            // The AnonyClassCounter getter returns the counter and then increments it, so each
            // emission gets a fresh name. Namespace app with counter 3 gives app_NS_3_OBJECT.
            String cname = E.CurrentNameSpace + "_NS_" + E.AnonyClassCounter + "_OBJECT";
            // The class declaration goes into the Environment header rather than O, so the header
            // must be dumped for the new expression to resolve.
            E.WriteLine("class " + cname);
            E.WriteLine("{");
            // parameters first.
            int i = 0;
            String Params = "";
            // Each member becomes a public field plus a $_-prefixed constructor parameter; members
            // x and y give parameters $_x,$_y.
            foreach (String x in Members.Keys)
            {
                if (i > 0) Params += ",";
                Params += "$_" + x;
                E.WriteLine("\tpublic $" + x + ";");
                i++;
            }
            E.WriteLine("\tpublic function __construct(" + Params + ")");
            E.WriteLine("\t{");
            foreach (String x in Members.Keys)
            {
                E.WriteLine("\t\t$this->" + x + "=$_" + x + ";");
            }
            E.WriteLine("\t}");
            E.WriteLine("}");
            // Arguments are written in the same key order as the parameters, so positions match.
            // {'x':$a,'y':$b} emits new app_NS_0_OBJECT($a,$b).
            O.Write("new " + cname + "(");
            i = 0;
            foreach (String x in Members.Keys)
            {
                if (i > 0) O.Write(",");
                Members[x]._PhpOf(E, O);
                i++;
            }
            O.Write(")");
        }

    }

    // represents an inline array of values. //className=["house","cat","dog"]
    public class InlineArray : Expression
    {
        private List<Expression> Elements;
        private DebugRange Debug;
        public void SetDebug(DebugRange dr) { Debug = dr; }

        public InlineArray()
        {
            Elements   = new List<Expression>();
        }

        public void Add(Expression x) { Elements.Add(x); }

        public void _Map(Walk W)
        {
            foreach (Expression e in Elements)
                e._Map(W);
        }

        public gType _TypeOf(Environment E)
        {
            // An empty literal returns early, so Elements[0] below is read only when at least one
            // element exists.
            if (Elements.Count == 0) return new Type_ArrayOf(new Type_NamedType(""));
                        // we must first figure out the types of all the elements.
            gType T = Elements[0]._TypeOf(E);
            // The first element's type is the required type, and every element, the first
            // included, is checked with T.Suitable(E, T2). [2.5, 1] passes as real[] because real
            // accepts int, while [1, 2.5] fails because int does not accept real.
            int i = 0;
            foreach (Expression X in Elements)
            {
                gType T2 = X._TypeOf(E);
                if (!T.Suitable(E, T2))
                {
                    // i is the zero-based index of the first element that does not fit.
                    Console.Error.WriteLine(Debug.ErrorPrefix(1014)+"Inline Array has inconsistent type on element " + i + " : " + T2.str() + "), need " + T.str());
                    throw new Exception("Inline Array");
                }
                i++;
            }
            return new Type_ArrayOf(T);
        }   


        public void _PhpOf(Environment E, StringWriter O)
        {
            O.Write("array(");
                int i = 0;
            foreach(Expression x in Elements)
            {
                if (i>0) O.Write(",");
                // Keys are written explicitly from 0 upward, so [$x,$y] emits array(0=>$x,1=>$y).
                O.Write(""+i+"=>");
                x._PhpOf(E,O);
                i++;
            }
            O.Write(")");
        }
    }

   
    /// <summary>
    /// A field access with optional call arguments; param stays null until Map attaches a Tuple.
    /// </summary>
    public class ObjectReference
    {
        public String Field;
        public DebugInformation Debug;
        public Tuple param;

        public ObjectReference(String f, DebugInformation di) { Field = f; param = null; Debug = di; }

        public void Map(Tuple p) { param = p; }
    }
}
