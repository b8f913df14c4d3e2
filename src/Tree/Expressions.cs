/*
 * Expression nodes for member access, array indexing, parentheses, unary and binary operators, the
 * conditional choice and object creation. Each node computes its type from its subexpressions'
 * types in an Environment holding declared variables and named contracts, and it logs an error
 * code and throws when the types do not fit. Each node also writes its PHP form to a StringWriter,
 * in most cases typing itself first so that a failure is raised before any output. _Map passes a
 * Walk to every subexpression, and the two assignable nodes also write PHP that stores an already
 * rendered value.
 */
using System;
using System.IO;

namespace NotJavaScript.Tree
{
    /// <summary>
    /// Member access on an expression; when index carries parameters it is a method call, handled
    /// by rewriting it into an Apply.
    /// </summary>
    public class DotReference : Expression, PhpAssignable
    {
        public Expression expr;
        ObjectReference index;
        DebugInformation Debug;


        public DotReference(Expression e, ObjectReference i, DebugInformation di)
        {
            expr = e;
            index = i;
            Debug = di;
        }

        public void _Map(Walk W)
        {
            expr._Map(W);
            if (index != null)
            {
                if (index.param != null)
                {
                    index.param._Map(W);
                }
            }
        }


        public gType _TypeOf(Environment E)
        {
            // A call such as a.f(x) is typed as Apply over a.f with x, the field reference being
            // rebuilt without parameters so that this branch is not taken again.
            if (index.param != null)
            {
                DotReference a = new DotReference(expr, new ObjectReference(index.Field, index.Debug), Debug);
                Apply b = new Apply(a, index.param);
                return b._TypeOf(E);
            }
            else
            {
                Type_ContractByMembers C = null;
				gType A = expr._TypeOf(E);
                // A named type is resolved to its contract through E.Contracts; a type that is
                // itself a contract by members is used directly.
                if (A is Type_NamedType) //We are a named type
                {
                    if (E.Contracts.ContainsKey(((A as Type_NamedType).Name))) //Key is found
                    {
                        C = E.Contracts[((A as Type_NamedType).Name)];
                    }
                    else
                    {
                        Console.Error.WriteLine(Debug.ErrorPrefix(1006) + "Contract " + ((A as Type_NamedType).Name) + " not found");
                        throw new Exception("Contract Failure");
                    }
                }

                if (A is Type_ContractByMembers) //We are a defined contract
                {
					C = A as Type_ContractByMembers;
                }

                #region BUILT_IN
                // Arrays and strings expose only length, typed Integer; any other field on them
                // fails.
                if (A is Type_ArrayOf)
                {
                    if (index.Field.Equals("length"))
                    {
                        return new Type_Integer();
                    }
                    else
                    {
                        Console.Error.WriteLine(Debug.ErrorPrefix(1006) + "[Built-In Object:Array] " + index.Field + " not found ");
                        throw new Exception("Contract Failure");
                    }

                }

                if (A is Type_String)
                {
                    if (index.Field.Equals("length"))
                    {
                        return new Type_Integer();
                    }
                    else
                    {
                        Console.Error.WriteLine(Debug.ErrorPrefix(1006) + "[Built-In Object:String] " + index.Field + " not found ");
                        throw new Exception("Contract Failure");
                    }

                }
                #endregion

                // Unknown types pass through unchecked, so member access on them always types as
                // Unknown.
                if (A is Type_Unknown) //No need to type check, unknown to user
                {
                    return A;
                }

                // Reached when the type is none of the handled kinds, such as Integer or Boolean.
                if (C == null)
                {
                    Console.Error.WriteLine(Debug.ErrorPrefix(999)+"Internal Error!");
                    throw new Exception("Failed in Finding Contract:" + A.str() + ":" + A);
                }

                // The member's declared type is the result, e.g. a contract whose member x has
                // type Integer gives Integer for p.x.
                if (C.Members.ContainsKey(index.Field))
                {
                    return C.Members[index.Field];
                }
                else
                {
                    Console.Error.WriteLine(Debug.ErrorPrefix(1008) + "Member " + index.Field + " not found");
                    throw new Exception("Contract Failure");
                }
            }
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            // Typing first makes an invalid access throw before any PHP is written; the result is
            // discarded and the types are recomputed below.
            _TypeOf(E);


            if (index.param != null)
            {
                DotReference a = new DotReference(expr, new ObjectReference(index.Field, index.Debug), Debug);
                Apply b = new Apply(a, index.param);
                b._PhpOf(E, O);
            } 
            else {
                gType A = expr._TypeOf(E);

                #region BUILT_IN
                // length becomes count() for arrays and strlen() for strings; any other field is
                // written as PHP property access, expr->field.
                if (A is Type_ArrayOf && index.Field.Equals("length"))
                {
                    O.Write("count(");
                    expr._PhpOf(E, O);
                    O.Write(")");
                }
                else if (A is Type_String && index.Field.Equals("length"))
                {
                    O.Write("strlen(");
                    expr._PhpOf(E, O);
                    O.Write(")");
                }

                #endregion

                else
                {
                    expr._PhpOf(E, O);
                    O.Write("->" + index.Field + "");
                }
            }
        }

        /// <summary>
        /// Writes the assignment of A, PHP text already rendered by the caller, to the property; no
        /// type check happens here.
        /// </summary>
        public void _PhpAssign(Environment E, StringWriter O, String A)
        {

            expr._PhpOf(E, O);

            O.Write("->" + index.Field + "=" + A);

        }


    }

    /// <summary>
    /// Indexing of an array by an integer expression, typed as the array's element type, with an
    /// assignable form.
    /// </summary>
    public class ArrayReference : Expression, PhpAssignable
    {
        public Expression expr;
        Expression index;
        DebugRange Debug;

        public ArrayReference(Expression e, Expression i, DebugRange dr)
        {
            expr = e;
            index = i;
            Debug = dr;
        }

        public void _Map(Walk W)
        {
            expr._Map(W);
            index._Map(W);
        }

        public gType _TypeOf(Environment E)
        {
            gType S;

            try
            {
                S = expr._TypeOf(E);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Array/String)");
                throw e;
            }


            // The index must type as Integer; the exception thrown for a non-integer index is
            // caught by the handler just below, so that case logs both 1009 and 1000 before
            // rethrowing.
            try
            {
                gType indexType = index._TypeOf(E);

                if (indexType is Type_Integer == false)
                {
                    Console.Error.WriteLine(Debug.ErrorPrefix(1009) + "Array index not an integer");
                    throw new Exception("Type of Array Index must be an Integer");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Index)");
                throw e;
            }

            // Only arrays can be indexed and the result is the element type, e.g. an array of Real
            // indexed by an Integer gives Real; strings and other types fail.
            if (S is Type_ArrayOf)
            {
                return (S as Type_ArrayOf).Base;
            }

                Console.Error.WriteLine(Debug.ErrorPrefix(1009) + "Expression neither an array nor a string");
                throw new Exception("Unable to Reference an Element on a non Array");
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            _TypeOf(E);

            // A plain variable is indexed directly in PHP as expr[index]; any other expression
            // goes through a call to _L_ with the expression and the index as arguments.
            if (expr is Variable)
            {
                expr._PhpOf(E, O);
                O.Write("[");
                index._PhpOf(E, O);
                O.Write("]");
            }
            else
            {
                O.Write("_L_(");
                expr._PhpOf(E, O);
                O.Write(",");
                index._PhpOf(E, O);
                O.Write(")");
            }
        }

        /// <summary>
        /// Mirrors _PhpOf: a variable becomes expr[index]=A and anything else becomes
        /// _S_(expr,index,A); A is PHP text rendered by the caller, and no type check is done here.
        /// </summary>
        public void _PhpAssign(Environment E, StringWriter O, String A)
        {

			if (expr is Variable)
            {
                expr._PhpOf(E, O);
                O.Write("[");
                index._PhpOf(E, O);
                O.Write("]=");
                O.Write(A);
            }
            else
            {
                O.Write("_S_(");
                expr._PhpOf(E, O);
                O.Write(",");
                index._PhpOf(E, O);
                O.Write("," + A + ")");
            }

        }
    }

    /// <summary>
    /// Explicit parentheses in the source; the type is that of the inner expression, and the PHP
    /// output keeps the parentheses.
    /// </summary>
    public class ParenWrap : Expression
    {
        Expression EX;
        DebugRange Debug;

        public ParenWrap(Expression e, DebugRange dr)
        {
            EX = e;
            Debug = dr;
        }
        public void _Map(Walk W)
        {
            EX._Map(W);
        }


        /// <summary>
        /// Failures inside are logged with code 1000 and rethrown, adding context to the inner
        /// expression's own report.
        /// </summary>
        public gType _TypeOf(Environment E)
        {

            try
            {
                return EX._TypeOf(E);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed");
                throw e;
            }
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            _TypeOf(E);

            O.Write("(");
            EX._PhpOf(E, O);
            O.Write(")");
            
        }
    }
    /// <summary>
    /// A prefix operator, - or !, applied to one operand; the operator text is copied into PHP
    /// unchanged.
    /// </summary>
    public class Unary_Operation : Expression
    {

        private String Operation;
        private Expression expr;
        DebugInformation Debug;

        public Unary_Operation(String op, Expression e, DebugInformation di)
        {

            Operation = op;
            expr = e;
            Debug = di;
        }

        public void _Map(Walk W)
        {
            expr._Map(W);
        }

        /// <summary>
        /// Fills an operand left as Constant_Empty, descending through nested unary operations:
        /// applied to - over ! over an empty operand, the expression becomes the operand of !. A
        /// node whose operand is neither is left as it is.
        /// </summary>
        public void Sub(Expression e)
        {
            if (expr is Unary_Operation)
                (expr as Unary_Operation).Sub(e);

            if (expr is Constant_Empty)
                expr = e;

        }


        public gType _TypeOf(Environment E)
        {
            gType te;

            try
            {
                te = expr._TypeOf(E);
            }
            catch (Exception thrown)
            {

                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed");
                throw thrown;
            }

            // - keeps the numeric operand type, so -Integer is Integer and -Real is Real; !
            // requires Boolean. A failed check only logs, and execution falls through to the final
            // throw.
            if (Operation.Equals("-"))
            {
                if (te is Type_Integer || te is Type_Real)
                {
                    return te;
                }

                Console.Error.WriteLine(Debug.ErrorPrefix(1002) + "Expression must be numeric");
            }

            if (Operation.Equals("!"))
            {
                if (te is Type_Boolean)
                    return te;

                Console.Error.WriteLine(Debug.ErrorPrefix(1003) + "Expression must be boolean");
            }

            throw new Exception("Error on Typing: Unary " + Operation + " on " + te.str());
        }


        public String _PhpOperator(String x)
        {
            return x;
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            _TypeOf(E);

            // The whole operation is parenthesized, e.g. !x becomes (!x) with x in its PHP form.
            O.Write("(" + _PhpOperator(Operation));
            expr._PhpOf(E, O);
            O.Write(")");
        }

    }

    /// <summary>
    /// An infix operator on two operands; @ is string concatenation, ^ is power and ^^ is exclusive
    /// or, each translated into a PHP form below.
    /// </summary>
    public class Binary_Operation : Expression
    {

        private String Operation;
        private Expression exprL;
        private Expression exprR;
        private DebugInformation Debug;

        public Binary_Operation(String op, Expression l, Expression r, DebugInformation di)
        {
            Operation = op;
            exprL = l;
            exprR = r;
            Debug = di;
            

        }
        public void _Map(Walk W)
        {
            exprL._Map(W);
            exprR._Map(W);
        }

        public gType _TypeOf(Environment E)
        {
            gType Left, Right;

            try
            {
                Left = exprL._TypeOf(E);
            }
			catch (Exception thrown)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Left Hand)");
                throw thrown;
            }

            try
            {
                Right = exprR._TypeOf(E);
            }
            catch (Exception thrown)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Right Hand)");
                throw thrown;
            }

            // If either side is Unknown the left type is returned without further checks, so
            // Integer + Unknown gives Integer, while Unknown + Integer gives Unknown.
            if (Left is Type_Unknown || Right is Type_Unknown)
                return Left;

            // Rules are tried in order and the first match returns: numeric pairs, integer modulo,
            // boolean pairs, string comparisons, then @, which accepts any operand types and gives
            // String.
            if (isNumeric(Left) && isNumeric(Right))
            {
                if (Operation.Equals("+") || Operation.Equals("-") || Operation.Equals("*"))
                {
                    return NumericUpCast(Left, Right);
                }
                // Division and power always give Real, even for two Integers, e.g. 4 / 2 types as
                // Real.
                if (Operation.Equals("/") || Operation.Equals("^"))
                {
                    return new Type_Real();
                }
                if (Operation.Equals("==") || Operation.Equals("!=") || Operation.Equals("<=") || Operation.Equals(">=") || Operation.Equals("<") || Operation.Equals(">"))
                {
                    return new Type_Boolean();
                }

            }

            if (Left is Type_Integer && Right is Type_Integer)
            {
                if (Operation.Equals("%"))
                    return Left;
            }


            // Non Compatible numeric types;
            if (Operation.Equals("+") || Operation.Equals("-") || Operation.Equals("*") || Operation.Equals("/") || Operation.Equals("^") || Operation.Equals("%") )
            {
                // An arithmetic operator on non-numeric operands only logs here; none of the
                // remaining checks can match it, so it ends at the final throw.
                Console.Error.WriteLine(Debug.ErrorPrefix(1002) + "Expressions must be numeric (" + Operation + ")");
            }


            if (Left is Type_Boolean && Right is Type_Boolean)
            {
                if (Operation.Equals("&&"))
                    return Left;
                if (Operation.Equals("||"))
                    return Left;
                if (Operation.Equals("^^"))
                    return Left;
            }

            if (Operation.Equals("&&") || Operation.Equals("||") || Operation.Equals("^^"))
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1003) + "Expressions must be boolean (" + Operation + ")");
            }

            if (Left is Type_String && Right is Type_String)
            {
                if (Operation.Equals("==") || Operation.Equals("!=") || Operation.Equals("<=") || Operation.Equals(">=") || Operation.Equals("<") || Operation.Equals(">"))
                {
                    return new Type_Boolean();
                }
            }

            if (Operation.Equals("@"))
            {
                return new Type_String();

            }


            Console.Error.WriteLine(Debug.ErrorPrefix(1003) + "Expressions must have compatible types (" + Operation + ")");
            throw new Exception("Type Mixmash:" + Operation + ":" + Left.str() + "/" + Right.str());
        }
        public Boolean isNumeric(gType T)
        {
            return (T is Type_Integer || T is Type_Real);
        }
        /// <summary>
        /// Gives Real when either side is Real, otherwise Integer: Integer,Real returns B, while
        /// Real,Integer and Integer,Integer return A.
        /// </summary>
        public gType NumericUpCast(gType A, gType B)
        {
            if (B is Type_Real)
                return B;
            return A;
        }

        /// <summary>
        /// @ maps to PHP's . and ^^ to xor with spaces around it; every other operator is copied as
        /// it is.
        /// </summary>
        public String _PhpOperator(String x)
        {
            if (x.Equals("@"))
                return ".";

            if (x.Equals("^^"))
                return " xor ";

            return x;

        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            _TypeOf(E);

            // Power is emitted as pow(left,right) instead of an infix operator.
            if (Operation.Equals("^"))
            {
                O.Write("pow(");
                exprL._PhpOf(E, O);
                O.Write(",");
                exprR._PhpOf(E, O);
                O.Write(")");
                return;
            }

            string PL = "", PR = "", PL_ = "", PR_ = "";

            // For concatenation, a side whose type is not String is wrapped in parentheses, so an
            // Integer n joined to a String s is written (n).s using their PHP forms.
            if (Operation.Equals("@"))
            {
                if ((exprL._TypeOf(E) is Type_String) == false)
                {
                    PL = "(";
                    PL_ = ")";
                }
                if ((exprR._TypeOf(E) is Type_String) == false)
                {
                    PR = "(";
                    PR_ = ")";
                }
            }

            // PL opens before the left operand and PR_ closes after the right one, so the whole
            // exclusive or is bracketed as (left xor right).
            if (Operation.Equals("^^"))
            {
                PL = "(";
                PR_ = ")";
            }

            if (Operation.Equals("==") || Operation.Equals("!=") || Operation.Equals("<=") || Operation.Equals(">=") || Operation.Equals("<") || Operation.Equals(">"))
            {
                // Two String operands are compared with strcmp, and its result is tested against
                // zero with the same operator, e.g. a < b becomes strcmp(a,b)<0.
                if (exprL._TypeOf(E) is Type_String && exprR._TypeOf(E) is Type_String)
                {
                    O.Write("strcmp(");
                    exprL._PhpOf(E, O);
                    O.Write(",");
                    exprR._PhpOf(E, O);
                    O.Write(")");

                    if (Operation.Equals("=="))
                        O.Write("==0");
                    if (Operation.Equals("!="))
                        O.Write("!=0");
                    if (Operation.Equals("<="))
                        O.Write("<=0");
                    if (Operation.Equals(">="))
                        O.Write(">=0");
                    if (Operation.Equals("<"))
                        O.Write("<0");
                    if (Operation.Equals(">"))
                        O.Write(">0");

                    return;

                }
            }

            // Every remaining operator is written as left, operator, right, with only the
            // parentheses chosen above and none around the whole.
            O.Write(PL);
            exprL._PhpOf(E, O);
            O.Write(PL_);
            O.Write(_PhpOperator(Operation));
            O.Write(PR);
            exprR._PhpOf(E, O);
            O.Write(PR_);


        }

    }

    /// <summary>
    /// The conditional guard ? a : b, whose guard must type as Boolean.
    /// </summary>
    public class LogicChoice : Expression
    {
        Expression Guard, BranchTrue, BranchFalse;
        DebugInformation Debug;

        public LogicChoice(Expression d, Expression e, Expression f, DebugInformation di)
        {
            Guard = d; BranchTrue = e; BranchFalse = f; Debug = di;
        }

        public void _Map(Walk W)
        {
            Guard._Map(W);
            BranchTrue._Map(W);
            BranchFalse._Map(W);
        }

        public gType _TypeOf(Environment E)
        {

            gType T_1;

            try
            {
                T_1 = Guard._TypeOf(E);
            }
            catch (Exception t)
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Left of ?)");
                throw t;
            }

            if (T_1 is Type_Boolean)
            {
                gType T_2;
                try
                {
                    T_2 = BranchTrue._TypeOf(E);
                }
                catch (Exception t)
                {
                    Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Right of ?, Left of :)");
                    throw t;
                }

                gType T_3;
                try
                {
                    T_3 = BranchFalse._TypeOf(E);
                }
                catch (Exception t)
                {
                    Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Sub expression can not be typed (Right of ?, Right of :)");
                    throw t;
                }

                // Branches whose types are each suitable for the other give the true branch's
                // type; otherwise an Integer branch paired with a Real branch gives Real.
                if (T_2.Suitable(E, T_3) && T_3.Suitable(E, T_2))
                {
                    return T_2;
                }
                if (T_2 is Type_Real || T_3 is Type_Real)
                {
                    if (T_2 is Type_Integer || T_3 is Type_Integer)
                    {
                        return new Type_Real();
                    }

                }

                if (T_2 is Type_Integer && T_3 is Type_Integer)
                {
                    return new Type_Real();
                }

                Console.Error.WriteLine(Debug.ErrorPrefix(1005) + "Expressions must have compatible types");
                throw new Exception("Ternary Inline Bad");
            }
            else
            {
                Console.Error.WriteLine(Debug.ErrorPrefix(1011) + "Guard not a boolean");
                throw new Exception("Ternary Inline Bad");
            }
        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            // Output is guard?true:false built from the three PHP forms, with no parentheses added
            // around the whole.
            Guard._PhpOf(E, O);
            O.Write("?");
            BranchTrue._PhpOf(E, O);
            O.Write(":");
            BranchFalse._PhpOf(E, O);
        }

    }

    /// <summary>
    /// The new expression: only array types, and named types registered in E.Contracts, can be
    /// created.
    /// </summary>
    public class ObjectCons : Expression
    {
        gType T;
        DebugInformation Debug;

        public ObjectCons(gType t, DebugInformation di)
        {
            T = t; Debug = di;
        }

        public gType _TypeOf(Environment E)
        {
            if (T is Type_ArrayOf)
            {
                return T;
            }

            if (T is Type_NamedType)
            {
                if (E.Contracts.ContainsKey((T as Type_NamedType).Name))
                    return T;
            }

            Console.Error.WriteLine(Debug.ErrorPrefix(1013) + "Can only create contracts and arrays");
            throw new Exception("Can only new contracts and arrays");
        }

        /// <summary>
        /// Has no subexpressions, so there is nothing to walk.
        /// </summary>
        public void _Map(Walk W)
        {

        }

        public void _PhpOf(Environment E, StringWriter O)
        {

            _TypeOf(E);

            // A named contract becomes new CONTRACT_Name(), e.g. a contract named Point gives new
            // CONTRACT_Point(), and any array type becomes an empty array().
            if (T is Type_NamedType)
            {
                if (E.Contracts.ContainsKey((T as Type_NamedType).Name))
                {
                    O.Write("new CONTRACT_" + (T as Type_NamedType).Name + "()");
                }
            }

            if (T is Type_ArrayOf)
            {
                O.Write("array()");

            }
        }
    }
}
