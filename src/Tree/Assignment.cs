/*
 * Statement nodes of a syntax tree check their types against an Environment and write PHP source
 * text into a StringWriter. Each statement has a _WellType pass and a _PhpOf pass. _WellType logs
 * a located error to standard error and rethrows, while _PhpOf repeats some checks by throwing
 * bare exceptions. Assignment is shared by AssignmentStatement and by ForLoop's modifier; it
 * either writes a direct PHP assignment or builds the new value as text and hands it to the left
 * expression's _PhpAssign. ForEach pushes a scope on the environment, declares its loop variable,
 * processes the body and pops the scope.
 */
using System;
using System.IO;

namespace NotJavaScript.Tree {
	/// <summary>
	/// Holds one assignment: a left expression plus either an operator and right expression from
	/// SetRight, or an increment or decrement flag from Inc or Dec. SetRight must be called before
	/// either pass unless Inc or Dec was, since AssOp and exprR start null.
	/// </summary>
	public class Assignment {
		private Expression exprL;
		private Expression exprR;
		/// <summary>
		/// Source operator token such as "=", "+=" or "@=", matched everywhere by string equality.
		/// </summary>
		private string AssOp;
		/// <summary>
		/// Increment is tested before Decrement in _WellType and in the simple-left branch of
		/// _PhpOf, so Decrement only counts there when Increment is false.
		/// </summary>
		private bool Increment;
		private bool Decrement;
		/// <summary>
		/// Used only to prefix error messages; the one-argument constructor leaves it null until
		/// SetDebug is called, and the logging paths in _WellType call it.
		/// </summary>
		private DebugInformation Debug;

		public Assignment (Expression e, DebugInformation di) {
			exprL = e;
			Increment = Decrement = false;
			Debug = di;
		}

		public Assignment(Expression e) {
			exprL = e;
			Increment = Decrement = false;
		}

		public void SetDebug(DebugInformation di){
			Debug = di;
		}

		public void SetRight(string o, Expression e) {
			AssOp = o;
			exprR = e;
		}

		public void Inc () { Increment = true; }
		public void Dec () { Decrement = true; }

		/// <summary>
		/// True for any left side other than an array or dot reference, and for those only when
		/// their base expression is a Variable, e.g. a[i] with a as a variable is simple, while a
		/// reference whose base is another reference or a call is not.
		/// </summary>
		public bool SimpleLeft () {
			if(exprL is ArrayReference) return (exprL as ArrayReference).expr is Variable;
			if(exprL is DotReference) return (exprL as DotReference).expr is Variable;
			return true;
		}

		/// <summary>
		/// Turns a compound operator into the binary operator used to rebuild "L op R" for
		/// non-simple left sides, e.g. "-=" gives "-". "^^=" becomes " xor " with spaces so the
		/// word cannot fuse with its operands. Any unlisted operator falls back to "."
		/// concatenation, but "=" is handled before this is called.
		/// </summary>
		public string _PhpAssignOp2BinaryOp(string x) {
			if(x.Equals ("+=")) return  "+" ;
			if(x.Equals ("||=")) return  "||" ;
			if(x.Equals ("&&=")) return  "&&" ;
			if(x.Equals ("^^=")) return  " xor " ;
			if(x.Equals ("-=")) return  "-" ;
			if(x.Equals ("*=")) return  "*" ;
			if(x.Equals ("/=")) return  "/" ;
			if(x.Equals ("%=")) return  "%" ;
			if(x.Equals ("@=")) return  "." ;
			return ".";
		}

		/// <summary>
		/// Rewrites compound operators into PHP compound assignments: "@=" becomes ".=", and the
		/// logical "&amp;&amp;=", "||=", "^^=" become the bitwise "&amp;=", "|=", "^=". Any other
		/// operator passes through, so "+=" stays "+=".
		/// </summary>
		public string _PhpFixOp(string x) {
			if(x.Equals ("@=")) return  ".=" ;
			if(x.Equals ("&&=")) return  "&=" ;
			if(x.Equals ("||=")) return  "|=" ;
			if(x.Equals ("^^=")) return  "^=" ;			
			return x;
		}

		/// <summary>
		/// Types the left side first; ++ and -- need a numeric type, otherwise the right side is
		/// typed and checked by operator family. An Unknown type on either side skips every
		/// operator check.
		/// </summary>
		public void _WellType (Environment E) {
			gType t;
			// A failure while typing is logged with its location and rethrown, so enclosing
			// statements can add their own message.
			try { t = exprL._TypeOf (E); }
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type");
				throw x; 
			}
				if(Increment ) {
					if(!(t is Type_Unknown)) {
						if(!(t is Type_Real || t is Type_Integer)) {
							System.Console.Error.WriteLine(Debug.ErrorPrefix(1500) + "Shorthand ++/-- requires numeric type");
							throw new Exception("Invalidate Assignment Yo!"); }}}
				else if(Decrement ) {
					if(!(t is Type_Unknown)) {
						if(!(t is Type_Real || t is Type_Integer)) {
							System.Console.Error.WriteLine(Debug.ErrorPrefix(1500) + "Shorthand ++/-- requires numeric type");
							throw new Exception("Invalidate Assignment Yo!"); }}}
			else {
				gType rt;
				try { rt = exprR._TypeOf (E); }
				catch(Exception x) {
                    System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type (Right Hand)");
					throw x; 
				}
				// Arithmetic operators need numbers on both sides, the logical ones booleans and
				// "@=" strings; plain "=" uses compatibility instead.
				if(!(t is Type_Unknown || rt is Type_Unknown)) {

					if(AssOp.Equals("+=") ||
					   AssOp.Equals("-=") ||
					   AssOp.Equals("/=") ||
					   AssOp.Equals("*=") ||
					   AssOp.Equals("%=")) {
						if(!(t is Type_Real || t is Type_Integer)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1501) + "Left hand of assignment should be numeric");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
						if(!(rt is Type_Real || rt is Type_Integer)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1501) + "Right hand of assignment should be numeric");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
					}
					if(AssOp.Equals("&&=") ||
					   AssOp.Equals("||=") ||
					   AssOp.Equals("^^=")) {
						if(!(t is Type_Boolean)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1502) + "Left hand of assignment should be boolean");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
						if(!(rt is Type_Boolean)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1502) + "Right hand of assignment should be boolean");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
					}
					if(AssOp.Equals("@=")) {
						if(!(t is Type_String)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1503) + "Left hand of assignment should be a string");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
						if(!(rt is Type_String)) {
                        System.Console.Error.WriteLine(Debug.ErrorPrefix(1503) + "Right hand of assignment should be a string");
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
					}
					if(AssOp.Equals("=")) {
						// The left type is the expected one and the right type is tested against
						// it, matching the "expecting [t] got [rt]" message.
						if(!t.Suitable(E,rt)) {
                            System.Console.Error.WriteLine(Debug.ErrorPrefix(1503) + "Right hand of assignment expecting [" + t.str() + "] got [" + rt.str() + "]");
							throw new Exception("Invalidate Assignment Yo! " + AssOp + "[" + t.str() + " <= " + rt.str()); }
					}
				}
			}
		}
		
		/// <summary>
		/// A simple left side is written as left text, operator, right text. Any other left side
		/// builds the value text first and delegates the write to the PhpAssignable that the left
		/// expression must implement.
		/// </summary>
		public void _PhpOf (Environment E, StringWriter O) {
			if(SimpleLeft()) {
				exprL._PhpOf(E,O);
				gType t = exprL._TypeOf(E);
				if(Increment ) {
					if(!(t is Type_Unknown)) {
						if(!(t is Type_Real || t is Type_Integer)) {
							throw new Exception("Invalidate Assignment Yo!"); }}
					// Writing "++" after the left text gives a postfix increment, e.g. a left side
					// rendered as $i yields $i++.
					O.Write("++"); }
				else if(Decrement) {
					if(!(t is Type_Unknown)) {
						if(!(t is Type_Real || t is Type_Integer)) {
							throw new Exception("Invalidate Assignment Yo!"); }}
					O.Write("--"); }
				else {
					gType rt = exprR._TypeOf(E);
					if(!(t is Type_Unknown || rt is Type_Unknown)) {
						if(AssOp.Equals("+=") ||
						   AssOp.Equals("-=") ||
						   AssOp.Equals("/=") ||
						   AssOp.Equals("*=") ||
						   AssOp.Equals("%="))
						{ if(!(t is Type_Real || t is Type_Integer)) {
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
							if(!(rt is Type_Real || rt is Type_Integer)) {
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }}
						if(AssOp.Equals("&&=") ||
						   AssOp.Equals("||=") ||
						   AssOp.Equals("^^="))
						{ if(!(t is Type_Boolean)) {
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
							if(!(rt is Type_Boolean)) {
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }}
						if(AssOp.Equals("=")) {
						if(!t.Suitable(E,rt)) {
							throw new Exception("Invalidate Assignment Yo! " + AssOp + "[" + t.str() + " <= " + rt.str()); }}
						if(AssOp.Equals("@=")) {
							if(!(t is Type_String)) { 
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }
							if(!(rt is Type_String)) { 
							throw new Exception("Invalidate Assignment Yo!" + AssOp); }}
					}
					// For example, a source "s @= t" comes out as the left text, then ".=", then
					// the right text.
					O.Write(_PhpFixOp(AssOp));
					exprR._PhpOf(E,O);
				}
			} else {
				// The left side is rendered into L so its text can serve as the operand that is
				// read; the as-cast below yields null if exprL is not PhpAssignable.
				StringWriter L = new StringWriter();

				if(Increment || Decrement) {
					exprL._PhpOf(E,L);
					string x = L.ToString();
					// For example, left text X with Increment passes the value X+1 to _PhpAssign.
					if(Increment) x=x+"+1";
					if(Decrement) x=x+"-1";
					(exprL as PhpAssignable)._PhpAssign(E,O,x);
				} else {
					StringWriter R = new StringWriter();
					exprL._PhpOf(E,L);
					exprR._PhpOf(E,R);

					string Lx = L.ToString();
					string Rx = R.ToString();
					
					// Plain "=" passes only the right text; the left text is not used.
					if(AssOp.Equals("=")) {
						(exprL as PhpAssignable)._PhpAssign(E,O,Rx);
					}
					else {					
					// For example, "*=" with left text L and right text R gives L*R. For "^^=" the
					// result is wrapped as (L xor R) so PHP's low-precedence xor stays inside the
					// assigned value.
					string Bx = Lx + _PhpAssignOp2BinaryOp(AssOp) + Rx;
					(exprL as PhpAssignable)._PhpAssign(E,O,AssOp.Equals("^^=") ? "(" + Bx + ")" : Bx);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Wraps an Assignment as a standalone statement; ForLoop keeps its modifier as a bare
	/// Assignment so that no semicolon is written there.
	/// </summary>
	public class AssignmentStatement : Statement {
		private Assignment assignment;
		public AssignmentStatement(Assignment a) {
			assignment = a;
		}
		
		public void _PhpOf(Environment E, StringWriter O) {
			assignment._PhpOf(E,O);
			// The semicolon and newline end the statement; ForLoop trims the newline when it uses
			// this for its initializer.
			O.WriteLine(";");
		}
		
		public void _WellType(Environment E) {
			assignment._WellType(E);
		}
	}
	
	
	/// <summary>
	/// A return statement with no value until SetValue replaces the Constant_Empty placeholder.
	/// </summary>
	public class Return : Statement {
		private Expression e;
		private DebugInformation Debug;
		public Return(DebugInformation di) {
			Debug = di;
			e = new Constant_Empty();
		}
		public void SetValue(Expression x) { e = x; }
		public void _WellType(Environment E) {
			// In a function whose return type is unit, only a return without a value passes.
			if(E.CurrentReturnType is Type_Unit) {
				if(e is Constant_Empty) return;
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2012) + "return not expecting result");
				throw new Exception("err");
			}
			gType t;
			try {
				t = e._TypeOf(E);
			} catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type");
				throw x; 
			}
			// Otherwise the declared return type must accept the value's type; a return without a
			// value is checked through the type of Constant_Empty.
			if(!E.CurrentReturnType.Suitable(E, t)) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2002) + "Return type does not match function return, expecting [" 
				+ E.CurrentReturnType.str() + "] got [" + t.str() + "]");
				throw new Exception("Return invalid"); }
		}
		public void _PhpOf(Environment E, StringWriter O) {
			// Returning inside a database connection is refused only during emission, not during
			// type checking.
			if(E.InsideDatabaseConnection) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(3000) + "Can not return while inside a database connection");
				throw new Exception("can't return while inside a database connection");
			}
			// A unit return is written as "return ;" with no newline; otherwise the suitability
			// check is repeated before "return value;" is written.
			if(E.CurrentReturnType is Type_Unit) O.Write("return ;");
			else if(E.CurrentReturnType.Suitable(E, e._TypeOf(E))) {
				O.Write("return ");
				if(!(e is Constant_Empty)) e._PhpOf(E,O);
				O.WriteLine(";"); } else throw new Exception("Return invalid");
		}
	}
	
	/// <summary>
	/// Prints a value: arrays, member contracts and named types go through print_r, and every other
	/// type goes through echo.
	/// </summary>
	public class Print : Statement {
		private Expression Ex;
		public Print (Expression e) { Ex = e; }
		public void _WellType(Environment E) {
			// Only confirms that the expression types; the result is discarded.
			Ex._TypeOf(E);
		}
		public void _PhpOf(Environment E, StringWriter O) {
			gType t = Ex._TypeOf(E);
			if(t is Type_ArrayOf || t is Type_ContractByMembers || t is Type_NamedType) {
				O.Write("print_r(");
				Ex._PhpOf(E,O);
				O.WriteLine(");");
			}
			else {
				O.Write("echo(");
				Ex._PhpOf(E,O);
				O.WriteLine(");");
			}
		}
	}
	
	/// <summary>
	/// Hands an expression to SELDETRA_SYSTEM_delay together with the current namespace.
	/// </summary>
	public class Delay : Statement {
		private Expression Ex;
		private DebugInformation Debug;
		public Delay (Expression e, DebugInformation di) { Ex = e; Debug = di; }

		public void _WellType(Environment E) {
			gType t;
			try {
				t = Ex._TypeOf(E);
			} catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type");
				throw x; 
			}
			// Only functional types are checked, by comparing their printed form with
			// "void->void"; types that are not functional pass.
			if(t is Type_Functional) {
				if(!t.str().Equals("void->void")) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(2013) + "Delay expecting unit->unit, not " + t.str());
					throw new Exception("boo");
				}
			}
		}		
		public void _PhpOf(Environment E, StringWriter O) {
			// The namespace is written inside single quotes as the first argument, e.g.
			// delay('NS', expr).
			O.Write ("SELDETRA_SYSTEM_delay('" + E.CurrentNameSpace + "',");
			Ex._PhpOf(E,O);
			O.WriteLine (");");
		}
	}

	/// <summary>
	/// Writes an expression as a statement for its effect; the type-check pass does nothing here.
	/// </summary>
	public class Compute : Statement {
		private Expression EXP;
		public Compute (Expression ex) { EXP = ex;}
		public void _PhpOf(Environment E, StringWriter O) {
			EXP._PhpOf(E,O);
			O.WriteLine(";");
		}
		public void _WellType(Environment E) {
		}
	}


	/// <summary>
	/// Iterates over an array expression and binds each element to a named variable for the body.
	/// </summary>
	public class ForEach : For, Statement {
		public string var;
		public Expression Set;
		public Statement Code;
		private DebugInformation Debug;
		public ForEach (string  x, Expression e, DebugInformation di) {
			var = x;
			Set = e;
			Debug = di;
		}

		public void SetCode(Statement s) {
			Code = s;
		}

		public void _PhpOf(Environment E, StringWriter O) {
			gType t = Set._TypeOf (E);
			// Assumes _WellType has run first: that pass rejects sets that are not arrays, while
			// here such a set makes the as-cast null.
			gType b =  ((t as Type_ArrayOf).Base);
			O.Write("foreach(");
				Set._PhpOf (E, O);
				// The variable name gets a $ prefix, e.g. var "x" gives foreach(SET as $x).
				O.Write (" as $" + var);
			O.WriteLine(")");
			// Push, Declare and Pop limit the loop variable to the body, typed as the array's
			// element type.
			E.Push();
			E.Declare(var,b);
			Code._PhpOf(E,O);
			E.Pop();
		}

		public void _WellType(Environment E) {
			gType t;
			try {
				t = Set._TypeOf(E);
			} catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type");
				throw x; 
			}
			// A set that is not an array fails with no logged message.
			if(!(t is Type_ArrayOf)) {
				throw new Exception("Not Done");
			}
			gType b =  ((t as Type_ArrayOf).Base);
			E.Push();
			E.Declare(var,b);
			Code._WellType(E);
			E.Pop();
		}

	}

	/// <summary>
	/// C-style loop; Cond and Mod start null, are optional, and are set through the public fields.
	/// </summary>
	public class ForLoop : For, Statement {
		public Statement Init;
		public Expression Cond;
		public Assignment Mod;
		public Statement Code;
		private DebugInformation Debug;
		public ForLoop (Statement i, DebugInformation di)
		{
			Init = i;
			Cond = null;
			Mod = null;
			Debug = di;
		}
		
		public void SetCode(Statement s){
			Code = s;
		}
		
		public void _PhpOf(Environment E, StringWriter O) {
			// The initializer is written to its own writer and trimmed; a statement such as
			// AssignmentStatement ends with ";\n", so trimming leaves "i=0;" and its semicolon
			// separates the initializer from the condition.
			StringWriter i = new StringWriter ();
			O.Write ("for(");
				Init._PhpOf (E, i);
				O.Write (i.ToString ().Trim ());
			if(Cond != null) {
				if(!(Cond._TypeOf(E) is Type_Boolean)) {
					throw new Exception("need boolean guard on forloop std"); }
				// The condition is trimmed and followed by the explicit ";" below; when it is
				// absent, "for(init;;" is produced.
				i = new StringWriter();
				Cond._PhpOf(E,i);
				O.Write (i.ToString().Trim());  }
			O.Write(";");
			if(Mod != null) {
				i = new StringWriter();
				// The modifier is an Assignment, so it writes no semicolon before the closing
				// parenthesis.
				Mod._PhpOf(E, i);
				O.Write(i.ToString().Trim()); }
			O.WriteLine (")");
			Code._PhpOf (E, O);
		}
		
		/// <summary>
		/// Each stage is wrapped in its own try block so any failure also logs the loop's "not well
		/// typed" message; a non-boolean condition therefore logs two lines.
		/// </summary>
		public void _WellType(Environment E) {
			
			try {Init._WellType(E); }
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "for(;...;) loop not well typed");
				throw x;}
			try {
				if (Cond != null) {
				gType t;
				try {
					t = Cond._TypeOf(E);
				} catch (Exception x) {
					System.Console.Error.WriteLine (Debug.ErrorPrefix (1000) + "Expression could not type (Condition)");
					throw x;
				}
				if (!(t is Type_Boolean)) {
						System.Console.Error.WriteLine (Debug.ErrorPrefix (2003) + "for(;...;) loop condition not a boolean");
						throw new Exception ("err");
					}
				}
				}
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "for(;...;) loop not well typed");
				throw x;}
			try {
				if (Mod != null) Mod._WellType(E);
				Code._WellType (E);
			} catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "for(;...;) loop not well typed");
				throw x;}
		}
	}
	
	/// <summary>
	/// Loop whose body runs before its boolean condition is tested.
	/// </summary>
	public class DoWhileLoop : Statement {
		private Statement Code;
		private Expression Cond;
		private DebugInformation Debug;
		
		public DoWhileLoop (Expression b, Statement c, DebugInformation di)
		{
			Cond = b;
			Code = c;
			Debug = di;
		}
		
		public void _WellType(Environment E) {
	
			try { 
				gType t;
				try {
					t = Cond._TypeOf(E);
				} catch(Exception x) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type (Condition)");
					throw x;}
				if(!(t is Type_Boolean)) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop condition not a boolean");
					throw new Exception("err"); }
			}
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop not well typed");
				throw x;}
			try { Code._WellType(E); }
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop not well typed");
				throw x;}
		}
		public void _PhpOf(Environment E, StringWriter O) {
			StringWriter i = new StringWriter();
			// The condition is checked again, then "do BODY while(COND);" is written with the
			// trimmed condition text.
			if(Cond._TypeOf(E) is Type_Boolean) {
				O.Write ("do ");
				Code._PhpOf(E,O);
				O.Write (" while(");
					Cond._PhpOf (E, i);
					O.Write (i.ToString().Trim());
				O.Write(");");
			} else throw new Exception ("While loop guard must be boolean");
		}
	}
	
	/// <summary>
	/// Loop with a boolean guard; its type check matches DoWhileLoop's, including the messages.
	/// </summary>
	public class WhileLoop : Statement {		
		private Statement Code;
		private Expression Cond;
		private DebugInformation Debug;
		public void _WellType(Environment E) {
			try { 
				gType t;
				try {
					t = Cond._TypeOf(E);
				} catch(Exception x) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type (Condition)");
					throw x;}
				if(!(t is Type_Boolean)) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop condition not a boolean");
					throw new Exception("err"); }
			}
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop not well typed");
				throw x;}
			try { Code._WellType(E); }
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2006) + "do/while loop not well typed");
				throw x;}
		}
		
		public WhileLoop (Expression b, Statement c, DebugInformation di)
		{
			Cond = b;
			Code = c;
			Debug = di;
		}
		public void _PhpOf(Environment E, StringWriter O) {
			StringWriter i = new StringWriter();
			// Writes "while(COND)" followed directly by the body's own text.
			if(Cond._TypeOf(E) is Type_Boolean) {
				O.Write ("while(");
					Cond._PhpOf (E, i);
					O.Write (i.ToString().Trim());
				O.Write(")");
				Code._PhpOf(E,O);
			} else throw new Exception ("While loop guard must be boolean");
		}
	}
	
	/// <summary>
	/// Conditional with a required true branch; the else branch stays null unless SetElse is
	/// called.
	/// </summary>
	public class IfElse : Statement {
		private Expression Guard;
		private Statement BranchTrue;
		private Statement BranchFalse;
		private DebugInformation Debug;

		public IfElse (Expression g, Statement bt, DebugInformation di)
		{
			Guard = g;
			BranchTrue = bt;
			BranchFalse = null;
			Debug = di;
		}
		
		public void _WellType(Environment E) {
			try {
				gType t;
				try {
					t = Guard._TypeOf(E);
				} catch(Exception x) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type (Condition)");
					throw x;}
				if(!(t is Type_Boolean)) {
					System.Console.Error.WriteLine(Debug.ErrorPrefix(2009) + "if/else condition not a boolean");
					throw new Exception("err"); }
			}
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2011) + "if/else loop not well typed");
				throw x;}
			try { 
				BranchTrue._WellType(E);
				if(BranchFalse != null)
				BranchFalse._WellType(E);
			}
			catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(2011) + "if/else loop not well typed");
				throw x;}
		}

		public void SetElse(Statement bf){
			BranchFalse = bf;
		}

		public void _PhpOf(Environment E, StringWriter O) {
			StringWriter i = new StringWriter();
			// Writes "if(G) { T}" and, when an else branch exists, " else {F}", with the guard
			// text trimmed.
			if(Guard._TypeOf(E) is Type_Boolean) {
				O.Write ("if(");
					Guard._PhpOf (E, i);
					O.Write (i.ToString().Trim());
				O.Write(") { ");
				BranchTrue._PhpOf (E, O);
				O.Write("}");
				if(BranchFalse != null) {
					O.Write (" else {");
					BranchFalse._PhpOf (E, O);
					O.Write ("}");
				}
			}
		}
	}

	/// <summary>
	/// Emits a PHP "throw new Exception(...)" whose argument is the translated expression;
	/// _WellType only checks that the expression types and places no limit on its type.
	/// </summary>
	public class ThrowStatement : Statement {
		private Expression e;
		private DebugInformation Debug;
		public ThrowStatement(Expression z, DebugInformation di) { e = z; Debug = di; }
		public void _PhpOf(Environment E, StringWriter O) {
			O.Write("throw new Exception(");
			e._PhpOf(E,O);
			O.Write(");");
		}
		public void _WellType(Environment E) {
			try {
				e._TypeOf(E);
					} catch(Exception x) {
				System.Console.Error.WriteLine(Debug.ErrorPrefix(1000) + "Expression could not type");
				throw x; 
			}	
		}
	}
}
