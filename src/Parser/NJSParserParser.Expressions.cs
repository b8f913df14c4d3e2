/*
 * Recursive-descent rules that turn a token stream into expression tree nodes, one method per
 * precedence level, each returning the node it built as value. expr picks an alternative from one
 * lookahead token. Ordinary operands go down the chain xore, ore, ande, cate, rele, adde, multe,
 * powe, unary, ref_expr, so lower methods bind tighter. ref_expr then applies subscripts and
 * member access, with objectref reading each member name. All methods share the base parser's
 * input stream, the follow-set stack driven by PushFollow, and the failed and backtracking flags.
 * While backtracking is above zero no tree actions run and a mismatch sets failed and returns at
 * once; otherwise a RecognitionException is reported, recovered from, and the value built so far
 * is returned.
 */
using Antlr.Runtime;

using NotJavaScript.Tree;

namespace NotJavaScript.Parser
{


public partial class NJSParserParser : Antlr.Runtime.Parser
{
	// $ANTLR start objectref
	public ObjectReference objectref() {		// throws RecognitionException [264]
		// Reads an identifier and builds an ObjectReference from its text and position. If the
		// next token is type 11, it parses a tuple and maps it onto that reference. Under
		// backtracking no node is built, so the result is null.
		ObjectReference value = null;
		
		IToken ident=null;
		Tuple tup=null;

		try {
			{
			// LT(1) is captured before Match consumes the token, so its text, line and column
			// remain available for the node.
			ident=(IToken)input.LT(1);
			Match(input,IDENT,FOLLOW_IDENT_in_objectref1356); if (failed) return value;
			if ( backtracking == 0 ) {
			 value = new ObjectReference(ident.Text,new DebugInformation(ident.Line,ident.CharPositionInLine)); 
			}
			// The tuple is optional: alt13 stays 2, which no case handles, unless the lookahead is
			// token type 11.
			int alt13 = 2;
			int LA13_0 = input.LA(1);
			if ( (LA13_0 == 11) )
			{
				alt13 = 1;
			}
			switch (alt13) 
			{
			    case 1 :
			        {
			        // PushFollow records the follow set for error recovery inside tuple, and the
			        // decrement after the call pops it again; the same pairing surrounds every
			        // sub-rule call in this file.
			        PushFollow(FOLLOW_tuple_in_objectref1370);
			        tup = tuple();
				followingStackPointer_--;
				if (failed) return value;
			        if ( backtracking == 0 ) {
			        // Both actions run only outside backtracking, so value is already the
			        // ObjectReference built above when Map is called.
			        value.Map(tup); 
			        }

			        }
			        break;

			}


			}

		}

		catch (RecognitionException re)
    	{
        	// After reporting, Recover skips input to resynchronise, and the method returns
        	// whatever value holds, possibly null.
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        
		return value;
	}
	// $ANTLR end objectref

	// $ANTLR start ref_expr
	public Expression ref_expr() {		// throws RecognitionException [264]

		// Parses the tightest-binding operand: an object constructor, a select expression, or a
		// postfix_expr followed by any number of subscripts and member accesses. Each subscript or
		// access wraps the result so far, so a[i].b becomes DotReference(ArrayReference(a, i), b).
		Expression value = null;
		IToken l=null;
		IToken o=null;
		IToken r=null;
		ObjectCons f = null;
		SelectSQL ss = null;
		Expression a = null;
		Expression expr2 = null;
		ObjectReference objectref3 = null;

		try {
			int alt27 = 3;
			// One token of lookahead picks the alternative: 37 starts object_cons, 46 starts
			// selsql, and the other listed types start postfix_expr. Any other token is a syntax
			// error, or just a failed attempt while backtracking.
			switch ( input.LA(1) ) 
			{
			case 4:
			case 5:
			case 6:
			case 11:
				{
				alt27 = 3;
				}
				break;
			case 37:
				{
				alt27 = 1;
				}
				break;
			case 46:
				{
				alt27 = 2;
				}
				break;
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
				{
				alt27 = 3;
				}
				break;
			default:
				// While backtracking, a dead end only sets failed, so an enclosing predicate can
				// try another path instead of an exception being raised.
				if ( backtracking > 0 ) {failed = true; return value;}
	    		NoViableAltException nvae_d27s0 =
	        		new NoViableAltException("259:1: ref_expr returns [Expression value] : (f= object_cons | ss= selsql | a= postfix_expr ( (l= '[' b= expr r= ']' ) | (o= '.' c= objectref ) )* );", 29, 0, input);

	    		throw nvae_d27s0;
			}

			switch (alt27) 
			{
			    case 1 :
			        {
			        PushFollow(FOLLOW_object_cons_in_ref_expr1398);
			        f = object_cons();
				followingStackPointer_--;
				if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = f; 
			        }

			        }
			        break;
			    case 2 :
			        {
			        PushFollow(FOLLOW_selsql_in_ref_expr1410);
			        ss = selsql();
				followingStackPointer_--;
				if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = ss; 
			        }

			        }
			        break;
			    case 3 :
			        {
			        PushFollow(FOLLOW_postfix_expr_in_ref_expr1422);
			        a = postfix_expr();
				followingStackPointer_--;
				if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = a; 
			        }
			        // The loop continues while the next token is 24, the '[' of the grammar text,
			        // or 34, the '.'. Any other token leaves alt25 at 3, which reaches the default
			        // case and ends the chain with value as built.
			        do 
			        {
			            int alt25 = 3;
			            int LA25_0 = input.LA(1);
			            if ( (LA25_0 == 24) )
			            {
			                alt25 = 1;
			            }
			            else if ( (LA25_0 == 34) )
			            {
			                alt25 = 2;
			            }


			            switch (alt25) 
			        	{
			        	    case 1 :
			        	        {
			        	        {
			        	        // Both bracket tokens are kept so the ArrayReference can carry a
			        	        // DebugRange from the '[' position to the ']' position.
			        	        l=(IToken)input.LT(1);
			        	        Match(input,24,FOLLOW_24_in_ref_expr1436); if (failed) return value;
			        	        PushFollow(FOLLOW_expr_in_ref_expr1440);
			        	        expr2 = expr();
			        	        	followingStackPointer_--;
			        	        	if (failed) return value;
			        	        r=(IToken)input.LT(1);
			        	        Match(input,25,FOLLOW_25_in_ref_expr1444); if (failed) return value;

			        	        }

			        	        if ( backtracking == 0 ) {
			        	        // The previous value becomes the array operand, so m[i][j] nests
			        	        // as ArrayReference(ArrayReference(m, i), j).
			        	        value = new ArrayReference(value,expr2, new DebugRange(l.Line,l.CharPositionInLine,r.Line,r.CharPositionInLine));
			        	        }
			        	        }
			        	        break;
			        	    case 2 :
			        	        {
			        	        {
			        	        // The debug location of the DotReference is the '.' token's
			        	        // position, not that of the member name.
			        	        o=(IToken)input.LT(1);
			        	        Match(input,34,FOLLOW_34_in_ref_expr1459); if (failed) return value;
			        	        PushFollow(FOLLOW_objectref_in_ref_expr1463);
			        	        objectref3 = objectref();
			        	        	followingStackPointer_--;
			        	        	if (failed) return value;

			        	        }

			        	        if ( backtracking == 0 ) {
			        	        // objectref3 may already carry a mapped tuple; the dot node wraps
			        	        // whatever value was built before it, so chains grow to the left.
			        	        value = new DotReference(value,objectref3, new DebugInformation(o.Line,o.CharPositionInLine));
			        	        }
			        	        }
			        	        break;

			        	    default:
			        	        goto loop25;
			        	}
			        } while (true);

			        loop25:
			        	;	// Stops C# compiler whinging that label 'loop25' has no statements

			        }
			        break;

			}
		}

		catch (RecognitionException re)
    	{
        	// As in objectref, recovery returns the value built so far, which may be null or a
        	// partly built reference chain.
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end ref_expr

	// $ANTLR start unary
	public Expression unary() {		// throws RecognitionException [264]

		// Parses any run of prefix operators of token types 50 and 51 followed by one ref_expr.
		// Constant_Empty serves as a placeholder operand: each prefix wraps the current value in a
		// new Unary_Operation.
		Expression value = null;
		IToken uo=null;
		Expression ref_expr4 = null;

		try {
			{
			 if ( backtracking == 0 ) {
			 // Seeding with the placeholder lets the end of the method tell, by a type test,
			 // whether any prefix was consumed.
			 value =new Constant_Empty(); 
			}
			do 
			{
			    int alt28 = 3;
			    int LA28_0 = input.LA(1);
			    if ( (LA28_0 == 50) )
			    {
			        alt28 = 1;
			    }
			    else if ( (LA28_0 == 51) )
			    {
			        alt28 = 2;
			    }


			    switch (alt28) 
				{
				    case 1 :
				        {
				        uo=(IToken)input.LT(1);
				        Match(input,50,FOLLOW_50_in_unary1502); if (failed) return value;
				        if ( backtracking == 0 ) {
				        // The new node takes the operator text and the value so far. With two
				        // prefixes, the second Unary_Operation wraps the first, which wraps
				        // Constant_Empty.
				        value = new Unary_Operation(uo.Text,value, new DebugInformation(uo.Line,uo.CharPositionInLine));
				        }

				        }
				        break;
				    case 2 :
				        {
				        uo=(IToken)input.LT(1);
				        Match(input,51,FOLLOW_51_in_unary1515); if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Unary_Operation(uo.Text,value, new DebugInformation(uo.Line,uo.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop28;
				}
			} while (true);

			loop28:
				;	// Stops C# compiler whinging that label 'loop28' has no statements

			PushFollow(FOLLOW_ref_expr_in_unary1528);
			ref_expr4 = ref_expr();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			
				// With no prefix the operand replaces the placeholder. Otherwise only the
				// outermost Unary_Operation receives ref_expr4 through Sub. The cast holds because
				// any non-placeholder value here was built by one of the two Unary_Operation
				// actions.
				if ( value is Constant_Empty )
					value = ref_expr4;
				else
					(value as Unary_Operation).Sub(ref_expr4);
				
			}

			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end unary

	// $ANTLR start powe
	public Expression powe() {		// throws RecognitionException [264]

		// Parses a unary operand, optionally followed by one token-52 operator and a second unary.
		// There is no loop, so for a 52 b 52 c only a 52 b is consumed here and the next 52 is
		// left for the caller.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_unary_in_powe1551);
			a = unary();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value =a; 
			}
			int alt29 = 2;
			int LA29_0 = input.LA(1);
			if ( (LA29_0 == 52) )
			{
				alt29 = 1;
			}
			switch (alt29) 
			{
			    case 1 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,52,FOLLOW_52_in_powe1563); if (failed) return value;
			        PushFollow(FOLLOW_unary_in_powe1567);
			        b = unary();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        // The operator token's text names the operation; every binary level in this
			        // file builds Binary_Operation the same way, with the left value, the right
			        // operand and the operator position.
			        value = new Binary_Operation(o.Text,value, b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;

			}


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end powe

	// $ANTLR start multe
	public Expression multe() {		// throws RecognitionException [264]

		// Parses powe operands joined by token types 53, 54 or 55, folding to the left: a op b op
		// c yields Binary_Operation(Binary_Operation(a, b), c).
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_powe_in_multe1592);
			a = powe();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value = a; 
			}
			do 
			{
			    int alt30 = 4;
			    // Any lookahead other than the three operators leaves alt30 at 4, which reaches
			    // the default case and exits the loop.
			    switch ( input.LA(1) ) 
			    {
			    case 53:
			    	{
			        alt30 = 1;
			        }
			        break;
			    case 54:
			    	{
			        alt30 = 2;
			        }
			        break;
			    case 55:
			    	{
			        alt30 = 3;
			        }
			        break;

			    }

			    switch (alt30) 
				{
				    case 1 :
				        {
				        {
				        // The three branches differ only in the token type they match; the node
				        // records o.Text, so the operator kind comes from the token's text.
				        o=(IToken)input.LT(1);
				        Match(input,53,FOLLOW_53_in_multe1602); if (failed) return value;

				        }

				        PushFollow(FOLLOW_powe_in_multe1606);
				        b = powe();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;
				    case 2 :
				        {
				        {
				        o=(IToken)input.LT(1);
				        Match(input,54,FOLLOW_54_in_multe1615); if (failed) return value;

				        }

				        PushFollow(FOLLOW_powe_in_multe1619);
				        b = powe();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;
				    case 3 :
				        {
				        {
				        o=(IToken)input.LT(1);
				        Match(input,55,FOLLOW_55_in_multe1628); if (failed) return value;

				        }

				        PushFollow(FOLLOW_powe_in_multe1632);
				        b = powe();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop30;
				}
			} while (true);

			loop30:
				;	// Stops C# compiler whinging that label 'loop30' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end multe

	// $ANTLR start adde
	public Expression adde() {		// throws RecognitionException [264]

		// Folds multe operands to the left over token types 56 and 50. Type 50 is also a prefix in
		// unary; here it is read as infix only because multe has already produced a left operand.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_multe_in_adde1661);
			a = multe();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value =a; 
			}
			do 
			{
			    int alt31 = 3;
			    int LA31_0 = input.LA(1);
			    if ( (LA31_0 == 56) )
			    {
			        alt31 = 1;
			    }
			    else if ( (LA31_0 == 50) )
			    {
			        alt31 = 2;
			    }


			    switch (alt31) 
				{
				    case 1 :
				        {
				        {
				        o=(IToken)input.LT(1);
				        Match(input,56,FOLLOW_56_in_adde1671); if (failed) return value;

				        }

				        PushFollow(FOLLOW_multe_in_adde1675);
				        b = multe();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;
				    case 2 :
				        {
				        {
				        o=(IToken)input.LT(1);
				        // The right operand is parsed by multe, which descends to unary. So in a
				        // 50 50 b, the second 50 is consumed there as a prefix of b.
				        Match(input,50,FOLLOW_50_in_adde1684); if (failed) return value;

				        }

				        PushFollow(FOLLOW_multe_in_adde1688);
				        b = multe();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop31;
				}
			} while (true);

			loop31:
				;	// Stops C# compiler whinging that label 'loop31' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end adde

	// $ANTLR start rele
	public Expression rele() {		// throws RecognitionException [264]

		// Parses one adde, then at most one operator of token types 57, 39, 40, 41, 42 or 43 with
		// a second adde. There is no loop, so in a op b op c only a op b is consumed here.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_adde_in_rele1713);
			a = adde();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value =a; 
			}
			int alt32 = 7;
			// alt32 starts at 7, which no case handles, so a lookahead outside the six types falls
			// through and the adde result is returned unchanged.
			switch ( input.LA(1) ) 
			{
			case 57:
				{
				alt32 = 1;
				}
				break;
			case 39:
				{
				alt32 = 2;
				}
				break;
			case 40:
				{
				alt32 = 3;
				}
				break;
			case 41:
				{
				alt32 = 4;
				}
				break;
			case 42:
				{
				alt32 = 5;
				}
				break;
			case 43:
				{
				alt32 = 6;
				}
				break;
			}

			switch (alt32) 
			{
			    case 1 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,57,FOLLOW_57_in_rele1723); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1727);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;
			    case 2 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,39,FOLLOW_39_in_rele1736); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1740);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;
			    case 3 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,40,FOLLOW_40_in_rele1749); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1753);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;
			    case 4 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,41,FOLLOW_41_in_rele1762); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1766);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;
			    case 5 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,42,FOLLOW_42_in_rele1775); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1779);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;
			    case 6 :
			        {
			        o=(IToken)input.LT(1);
			        Match(input,43,FOLLOW_43_in_rele1788); if (failed) return value;
			        PushFollow(FOLLOW_adde_in_rele1792);
			        b = adde();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
			        }

			        }
			        break;

			}


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end rele

	// $ANTLR start cate
	public Expression cate() {		// throws RecognitionException [264]

		// Folds rele operands to the left over token type 58; with no 58 the rele result is
		// returned as is.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_rele_in_cate1818);
			a = rele();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value = a; 
			}
			do 
			{
			    int alt34 = 2;
			    int LA34_0 = input.LA(1);
			    if ( (LA34_0 == 58) )
			    {
			        alt34 = 1;
			    }


			    switch (alt34) 
				{
				    case 1 :
				        {
				        o=(IToken)input.LT(1);
				        Match(input,58,FOLLOW_58_in_cate1828); if (failed) return value;
				        PushFollow(FOLLOW_rele_in_cate1832);
				        b = rele();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text, value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop34;
				}
			} while (true);

			loop34:
				;	// Stops C# compiler whinging that label 'loop34' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end cate

	// $ANTLR start ande
	public Expression ande() {		// throws RecognitionException [264]

		// Same left fold one level looser, over token type 59 with cate operands.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_cate_in_ande1857);
			a = cate();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value = a; 
			}
			do 
			{
			    int alt35 = 2;
			    int LA35_0 = input.LA(1);
			    if ( (LA35_0 == 59) )
			    {
			        alt35 = 1;
			    }


			    switch (alt35) 
				{
				    case 1 :
				        {
				        o=(IToken)input.LT(1);
				        Match(input,59,FOLLOW_59_in_ande1867); if (failed) return value;
				        PushFollow(FOLLOW_cate_in_ande1871);
				        b = cate();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text, value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop35;
				}
			} while (true);

			loop35:
				;	// Stops C# compiler whinging that label 'loop35' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end ande

	// $ANTLR start ore
	public Expression ore() {		// throws RecognitionException [264]

		// Left fold over token type 60 with ande operands, so 59 binds tighter than 60.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_ande_in_ore1896);
			a = ande();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value = a; 
			}
			do 
			{
			    int alt36 = 2;
			    int LA36_0 = input.LA(1);
			    if ( (LA36_0 == 60) )
			    {
			        alt36 = 1;
			    }


			    switch (alt36) 
				{
				    case 1 :
				        {
				        o=(IToken)input.LT(1);
				        Match(input,60,FOLLOW_60_in_ore1906); if (failed) return value;
				        PushFollow(FOLLOW_ande_in_ore1910);
				        b = ande();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop36;
				}
			} while (true);

			loop36:
				;	// Stops C# compiler whinging that label 'loop36' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end ore

	// $ANTLR start xore
	public Expression xore() {		// throws RecognitionException [264]

		// Left fold over token type 61 with ore operands. This is the loosest binary level and is
		// what expr calls for ordinary expressions and for both conditional branches.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;

		try {
			{
			PushFollow(FOLLOW_ore_in_xore1935);
			a = ore();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking == 0 ) {
			 value = a; 
			}
			do 
			{
			    int alt37 = 2;
			    int LA37_0 = input.LA(1);
			    if ( (LA37_0 == 61) )
			    {
			        alt37 = 1;
			    }


			    switch (alt37) 
				{
				    case 1 :
				        {
				        o=(IToken)input.LT(1);
				        Match(input,61,FOLLOW_61_in_xore1945); if (failed) return value;
				        PushFollow(FOLLOW_ore_in_xore1949);
				        b = ore();
				        followingStackPointer_--;
				        if (failed) return value;
				        if ( backtracking == 0 ) {
				        value = new Binary_Operation(o.Text,value,b, new DebugInformation(o.Line,o.CharPositionInLine));
				        }

				        }
				        break;

				    default:
				        goto loop37;
				}
			} while (true);

			loop37:
				;	// Stops C# compiler whinging that label 'loop37' has no statements


			}

		}

		catch (RecognitionException re)
    	{
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end xore

	// $ANTLR start expr
	public Expression expr() {		// throws RecognitionException [264]

		// Entry point for a full expression. The first token chooses among an operator expression
		// with an optional conditional, an inline object (14), an inline array (24) or an inline
		// function (35). The first group lists every token that can start xore, including the
		// prefix types 50 and 51.
		Expression value = null;
		IToken o=null;
		Expression a = null;
		Expression b = null;
		Expression c = null;
		InlineObject x = null;
		InlineArray y = null;
		InlineFunction z = null;

		try {
			int alt39 = 4;
			switch ( input.LA(1) ) 
			{
			case 4:
			case 5:
			case 6:
			case 11:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
			case 37:
			case 46:
			case 50:
			case 51:
				{
				alt39 = 1;
				}
				break;
			case 14:
				{
				alt39 = 2;
				}
				break;
			case 24:
				{
				// Here 24 begins an inline array, while in ref_expr the same token following an
				// operand opens a subscript; position in the input decides which reading applies.
				alt39 = 3;
				}
				break;
			case 35:
				{
				alt39 = 4;
				}
				break;
			default:
				// As in ref_expr, a dead end while backtracking is signalled through failed rather
				// than an exception.
				if ( backtracking > 0 ) {failed = true; return value;}
	    		NoViableAltException nvae_d39s0 =
	        		new NoViableAltException("367:1: expr returns [Expression value] : (a= xore (q= '?' b= xore ':' c= xore )? | x= inline_object | y= inline_array | z= inline_func );", 40, 0, input);

	    		throw nvae_d39s0;
			}

			switch (alt39) 
			{
			    case 1 :
			        {
			        PushFollow(FOLLOW_xore_in_expr1973);
			        a = xore();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = a; 
			        }
			        // The conditional part is entered only when token 62, the '?' of the grammar
			        // text, directly follows the first xore; otherwise value stays that xore's
			        // result.
			        int alt38 = 2;
			        int LA38_0 = input.LA(1);
			        if ( (LA38_0 == 62) )
			        {
			            alt38 = 1;
			        }
			        switch (alt38) 
			        {
			            case 1 :
			                {
			                o=(IToken)input.LT(1);
			                Match(input,62,FOLLOW_62_in_expr1982); if (failed) return value;
			                PushFollow(FOLLOW_xore_in_expr1986);
			                b = xore();
			                followingStackPointer_--;
			                if (failed) return value;
			                // Token 36 is the ':' between the two branches; each branch is parsed
			                // as a single xore, not as a full expr.
			                Match(input,36,FOLLOW_36_in_expr1988); if (failed) return value;
			                PushFollow(FOLLOW_xore_in_expr1992);
			                c = xore();
			                followingStackPointer_--;
			                if (failed) return value;
			                if ( backtracking == 0 ) {
			                // LogicChoice receives the condition, the first branch and the second
			                // branch in that order, located at the '?' token.
			                value = new LogicChoice(a,b,c, new DebugInformation(o.Line,o.CharPositionInLine));
			                }

			                }
			                break;

			        }


			        }
			        break;
			    case 2 :
			        {
			        PushFollow(FOLLOW_inline_object_in_expr2003);
			        x = inline_object();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = x; 
			        }

			        }
			        break;
			    case 3 :
			        {
			        PushFollow(FOLLOW_inline_array_in_expr2013);
			        y = inline_array();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = y; 
			        }

			        }
			        break;
			    case 4 :
			        {
			        PushFollow(FOLLOW_inline_func_in_expr2023);
			        z = inline_func();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking == 0 ) {
			        value = z; 
			        }

			        }
			        break;

			}
		}

		catch (RecognitionException re)
    	{
        	// On error the value set so far is returned, which may be just the condition a if a
        	// later part of the conditional failed.
        	ReportError(re);
        	Recover(input,re);
    	}
    	finally 
    	{
        }
        

		return value;
	}
	// $ANTLR end expr
}
}
