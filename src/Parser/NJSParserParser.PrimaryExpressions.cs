/*
 * Recursive-descent parsing methods on the ANTLR runtime that turn tokens into NotJavaScript tree
 * nodes for object literals, tuples, object construction, the condition grammar used by select
 * clauses, and primary and postfix expressions. Each method peeks with input.LA, consumes with
 * Match, and calls sub-rules between PushFollow and a decrement of followingStackPointer_, which
 * keeps the follow-set stack used for error recovery balanced. Tree nodes are built only when
 * backtracking is zero, so during speculative parsing the methods consume tokens and return null.
 * Conditions nest by precedence: cond_o calls cond_a, cond_a calls cond_r, and cond_r calls
 * cond_p, whose braced form leads back to expr. A RecognitionException is reported and recovered
 * inside the method, which then returns whatever it had built so far.
 */
#pragma warning disable
using System;
using Antlr.Runtime;
using NotJavaScript.Tree;

namespace NotJavaScript.Parser
{
public partial class NJSParserParser : Antlr.Runtime.Parser
{
	// $ANTLR start "inline_object"
	public NotJavaScript.Tree.InlineObject inline_object()
	{   
		// Stays null while backtracking, because the node is only created when backtracking is
		// zero; after a recognition error the partly filled object is still returned.
		NotJavaScript.Tree.InlineObject value = null;

		IToken a = null;
		IToken b = null;
		IToken c = null;
		IToken f = null;
		IToken f1 = null;
		IToken g1 = null;
		Expression d = default(Expression);

		Expression e = default(Expression);

		try 
    	{
			{
			// The opening token is kept so its position can start the debug range set after the
			// closing token.
			a = (IToken)input.LT(1);
			Match(input,14,FOLLOW_14_in_inline_object719); if (failed) return value;
			if ( (backtracking==0) ) 
			{
			   value = new NotJavaScript.Tree.InlineObject();
			}
			// An IDENT right after token 14 means at least one entry is present; any other token
			// skips straight to the closing token 16, so an empty object yields an InlineObject
			// with no entries.
			int alt19 = 2;
			int LA19_0 = input.LA(1);

			if ( (LA19_0 == IDENT) )
			{
				alt19 = 1;
			}


			switch (alt19) 
			{
				case 1 :
					{
					// Each entry is IDENT, ':' (token 36) and an expression; for { a: 1, b: 2 }
					// Add is called with "a" and then "b", in source order, each with the position
					// of its ':' rather than of the key.
					b = (IToken)input.LT(1);
					Match(input,IDENT,FOLLOW_IDENT_in_inline_object734); if (failed) return value;
					f1 = (IToken)input.LT(1);
					Match(input,36,FOLLOW_36_in_inline_object738); if (failed) return value;
					PushFollow(FOLLOW_expr_in_inline_object742);
					d = expr();
					followingStackPointer_--;
					if (failed) return value;
					if ( backtracking==0 ) 
					{
					   value.Add(b.Text, d, new DebugInformation(f1.Line, f1.CharPositionInLine)); 
					}
					// Token 12 (',') separates further entries; the loop stops at the first token
					// that is not 12, and a ',' directly before the closing token fails because
					// Match then expects IDENT.
					while (true) 
					{
						int alt18 = 2;
						int LA18_0 = input.LA(1);

						if ( (LA18_0 == 12) )
						{
							alt18 = 1;
						}


						if (alt18 != 1) break;

						Match(input,12,FOLLOW_12_in_inline_object750); if (failed) return value;
						c = (IToken)input.LT(1);
						Match(input,IDENT,FOLLOW_IDENT_in_inline_object754); if (failed) return value;
						g1 = (IToken)input.LT(1);
						Match(input,36,FOLLOW_36_in_inline_object758); if (failed) return value;
						PushFollow(FOLLOW_expr_in_inline_object762);
						e = expr();
						followingStackPointer_--;
						if (failed) return value;
						if ( backtracking==0 ) 
						{
						   value.Add(c.Text, e, new DebugInformation(g1.Line, g1.CharPositionInLine)); 
						}
					}

					}
					break;

			}

			f = (IToken)input.LT(1);
			Match(input,16,FOLLOW_16_in_inline_object777); if (failed) return value;
			if ( backtracking==0 ) 
			{
			   // The debug range runs from the opening token 14 to the closing token 16.
			   value.SetDebug(new DebugRange(a.Line, a.CharPositionInLine, f.Line, f.CharPositionInLine)); 
			}

			}

		}
		catch (RecognitionException re) 
    	{
			// Errors are reported and recovered here rather than thrown, so the caller receives
			// the partly built node and keeps parsing.
			ReportError(re);
			Recover(input,re);
		}
		finally 
    	{
        }
		return value;
	}
	// $ANTLR end "inline_object"

	// $ANTLR start "tuple"
	public NotJavaScript.Tree.Tuple tuple()
	{   
		NotJavaScript.Tree.Tuple value = null;

		IToken l = null;
		IToken r = null;
		Expression a = default(Expression);

		Expression b = default(Expression);

		try 
    	{
			{
			// Token 11 ('(') opens the tuple and token 13 (')') closes it; both positions form the
			// debug range.
			l = (IToken)input.LT(1);
			Match(input,11,FOLLOW_11_in_tuple802); if (failed) return value;
			if ( (backtracking==0) ) 
			{
			   value = new NotJavaScript.Tree.Tuple();
			}
			int alt21 = 2;
			int LA21_0 = input.LA(1);

			// This set decides whether a first expression is parsed; for any token outside it the
			// tuple stays empty and token 13 must follow at once.
			if ( ((LA21_0 >= IDENT && LA21_0 <= STCON) || LA21_0 == 11 || LA21_0 == 14 || LA21_0 == 24 || (LA21_0 >= 27 && LA21_0 <= 33) || LA21_0 == 35 || LA21_0 == 37 || LA21_0 == 46 || (LA21_0 >= 50 && LA21_0 <= 51)) )
			{
				alt21 = 1;
			}


			switch (alt21) 
			{
				case 1 :
					{
					PushFollow(FOLLOW_expr_in_tuple818);
					a = expr();
					followingStackPointer_--;
					if (failed) return value;
					if ( backtracking==0 ) 
					{
					   value.Add(a); 
					}
					// Each further expression is preceded by token 12 (',') and appended in source
					// order, so (a, b, c) adds a, then b, then c.
					while (true) 
					{
						int alt20 = 2;
						int LA20_0 = input.LA(1);

						if ( (LA20_0 == 12) )
						{
							alt20 = 1;
						}


						if (alt20 != 1) break;

						Match(input,12,FOLLOW_12_in_tuple828); if (failed) return value;
						PushFollow(FOLLOW_expr_in_tuple832);
						b = expr();
						followingStackPointer_--;
						if (failed) return value;
						if ( backtracking==0 ) 
						{
						   value.Add(b); 
						}
					}

					}
					break;

			}

			r = (IToken)input.LT(1);
			Match(input,13,FOLLOW_13_in_tuple851); if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value.SetDebug(new DebugRange(l.Line, l.CharPositionInLine, r.Line, r.CharPositionInLine)); 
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
	// $ANTLR end "tuple"

	// $ANTLR start "object_cons"
	public NotJavaScript.Tree.ObjectCons object_cons()
	{   
		NotJavaScript.Tree.ObjectCons value = null;

		IToken a = null;
		NotJavaScript.Tree.gType b = default(NotJavaScript.Tree.gType);

		try 
    	{
			{
			// Token 37 must be followed by a type from typ(); the resulting node carries the
			// position of token 37.
			a = (IToken)input.LT(1);
			Match(input,37,FOLLOW_37_in_object_cons875); if (failed) return value;
			PushFollow(FOLLOW_typ_in_object_cons879);
			b = typ();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = new NotJavaScript.Tree.ObjectCons(b, new DebugInformation(a.Line, a.CharPositionInLine)); 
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
	// $ANTLR end "object_cons"

	// $ANTLR start "cond_p"
	public NotJavaScript.Tree.ICondExpr cond_p()
	{   
		NotJavaScript.Tree.ICondExpr value = null;

		IToken x = null;
		Expression e = default(Expression);

		try 
    	{
			// One token of lookahead chooses the form: IDENTF gives a field reference, '{' gives
			// an embedded expression, and any other token throws NoViableAltException, or only
			// sets failed while backtracking.
			int alt23 = 2;
			int LA23_0 = input.LA(1);

			if ( (LA23_0 == IDENTF) )
			{
				alt23 = 1;
			}
			else if ( (LA23_0 == 14) )
			{
				alt23 = 2;
			}
			else 
			{
			    // While backtracking, failure is signalled through the failed flag so the
			    // speculative caller can rewind instead of catching an exception.
			    if ( backtracking > 0 ) {failed = true; return value;}
			    NoViableAltException nvae_d23s0 =
			        new NoViableAltException("176:1: cond_p returns [ICondExpr value] : (x= IDENTF | '{' e= expr '}' );", 17, 0, input);

			    throw nvae_d23s0;
			}
			switch (alt23) 
			{
			    case 1 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,IDENTF,FOLLOW_IDENTF_in_cond_p903); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           // Only the token text is kept, so the field node carries no source
			           // position.
			           value = new NotJavaScript.Tree.Cond_Field(x.Text); 
			        }

			        }
			        break;
			    case 2 :
			        {
			        Match(input,14,FOLLOW_14_in_cond_p911); if (failed) return value;
			        PushFollow(FOLLOW_expr_in_cond_p915);
			        e = expr();
			        followingStackPointer_--;
			        if (failed) return value;
			        Match(input,16,FOLLOW_16_in_cond_p917); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.Cond_Expr(e); 
			        }

			        }
			        break;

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
	// $ANTLR end "cond_p"

	// $ANTLR start "cond_r"
	public NotJavaScript.Tree.ICondExpr cond_r()
	{   
		NotJavaScript.Tree.ICondExpr value = null;

		IToken x = null;
		NotJavaScript.Tree.ICondExpr c = default(NotJavaScript.Tree.ICondExpr);

		NotJavaScript.Tree.ICondExpr d = default(NotJavaScript.Tree.ICondExpr);

		try 
    	{
			{
			// The left operand is parsed first and is returned unchanged when no comparison
			// follows.
			PushFollow(FOLLOW_cond_p_in_cond_r943);
			c = cond_p();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = c; 
			}
			// Seven means no comparison; alternatives 1 to 6 pick one of the tokens 38 to 43, and
			// each needs a following token that can start cond_p, either IDENTF or '{'.
			int alt24 = 7;
			switch ( input.LA(1) ) 
			{
				// Token 38 needs deeper lookahead when '{' follows, because a '{' there is not
				// always taken as a braced condition operand.
				case 38:
					{
					int LA24_1 = input.LA(2);

					if ( (LA24_1 == IDENTF) )
					{
						alt24 = 1;
					}
					else if ( (LA24_1 == 14) )
					{
						int LA24_9 = input.LA(3);

						// For '{' IDENT, the fourth token must be one of the listed ones; token
						// 36, which follows a key in inline_object, is not listed, so '{' IDENT 36
						// is not parsed as a comparison and cond_p's result is returned alone.
						if ( (LA24_9 == IDENT) )
						{
							switch ( input.LA(4) ) 
							{
								case 11:
								case 16:
								case 24:
								case 34:
								case 39:
								case 40:
								case 41:
								case 42:
								case 43:
								case 49:
								case 50:
								case 52:
								case 53:
								case 54:
								case 55:
								case 56:
								case 57:
								case 58:
								case 59:
								case 60:
								case 61:
								case 62:
									{
									alt24 = 1;
									}
									break;
							}

						}
						else if ( ((LA24_9 >= INTEGER && LA24_9 <= STCON) || LA24_9 == 11 || LA24_9 == 14 || LA24_9 == 24 || (LA24_9 >= 27 && LA24_9 <= 33) || LA24_9 == 35 || LA24_9 == 37 || LA24_9 == 46 || (LA24_9 >= 50 && LA24_9 <= 51)) )
						{
							// After '{', a first token from this set other than IDENT is accepted
							// as the start of cond_p's braced expression.
							alt24 = 1;
						}
					}
					}
					break;
				case 39:
					{
					int LA24_2 = input.LA(2);

					if ( (LA24_2 == IDENTF || LA24_2 == 14) )
					{
						alt24 = 2;
					}
					}
					break;
				case 40:
					{
					int LA24_3 = input.LA(2);

					if ( (LA24_3 == IDENTF || LA24_3 == 14) )
					{
						alt24 = 3;
					}
					}
					break;
				case 41:
					{
					int LA24_4 = input.LA(2);

					if ( (LA24_4 == IDENTF || LA24_4 == 14) )
					{
						alt24 = 4;
					}
					}
					break;
				case 42:
					{
					int LA24_5 = input.LA(2);

					if ( (LA24_5 == IDENTF || LA24_5 == 14) )
					{
						alt24 = 5;
					}
					}
					break;
				case 43:
					{
					int LA24_6 = input.LA(2);

					if ( (LA24_6 == IDENTF || LA24_6 == 14) )
					{
						alt24 = 6;
					}
					}
					break;
			}

			// Only one comparison is taken, so in a 38 b 38 c only a 38 b is parsed here and the
			// rest is left for the caller; the node gets the operator's text with c on the left
			// and d on the right.
			switch (alt24) 
			{
			    case 1 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,38,FOLLOW_38_in_cond_r953); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r957);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
			        }

			        }
			        break;
			    case 2 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,39,FOLLOW_39_in_cond_r966); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r970);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
			        }

			        }
			        break;
			    case 3 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,40,FOLLOW_40_in_cond_r979); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r983);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
			        }

			        }
			        break;
			    case 4 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,41,FOLLOW_41_in_cond_r992); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r996);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
			        }

			        }
			        break;
			    case 5 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,42,FOLLOW_42_in_cond_r1005); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r1009);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
			        }

			        }
			        break;
			    case 6 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,43,FOLLOW_43_in_cond_r1019); if (failed) return value;
			        PushFollow(FOLLOW_cond_p_in_cond_r1023);
			        d = cond_p();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.BinaryComparison(x.Text, c, d); 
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
	// $ANTLR end "cond_r"

	// $ANTLR start "cond_a"
	public NotJavaScript.Tree.ICondExpr cond_a()
	{   
		NotJavaScript.Tree.ICondExpr value = null;

		IToken x = null;
		NotJavaScript.Tree.ICondExpr c = default(NotJavaScript.Tree.ICondExpr);

		NotJavaScript.Tree.ICondExpr d = default(NotJavaScript.Tree.ICondExpr);

		try 
    	{
			{
			PushFollow(FOLLOW_cond_r_in_cond_a1051);
			c = cond_r();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = c; 
			}
			// Token 44 joins cond_r operands left to right: a 44 b 44 c becomes LogicOperation(44,
			// LogicOperation(44, a, b), c), because value, not c, is passed as the left operand.
			while (true) 
			{
				int alt25 = 2;
				int LA25_0 = input.LA(1);

				if ( (LA25_0 == 44) )
				{
					alt25 = 1;
				}


				if (alt25 != 1) break;

				x = (IToken)input.LT(1);
				Match(input,44,FOLLOW_44_in_cond_a1061); if (failed) return value;
				PushFollow(FOLLOW_cond_r_in_cond_a1065);
				d = cond_r();
				followingStackPointer_--;
				if (failed) return value;
				if ( backtracking==0 ) 
				{
				   value = new NotJavaScript.Tree.LogicOperation(x.Text,  value, d); 
				}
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
	// $ANTLR end "cond_a"

	// $ANTLR start "cond_o"
	public NotJavaScript.Tree.ICondExpr cond_o()
	{   
		NotJavaScript.Tree.ICondExpr value = null;

		IToken x = null;
		NotJavaScript.Tree.ICondExpr c = default(NotJavaScript.Tree.ICondExpr);

		NotJavaScript.Tree.ICondExpr d = default(NotJavaScript.Tree.ICondExpr);

		try 
    	{
			{
			PushFollow(FOLLOW_cond_a_in_cond_o1090);
			c = cond_a();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = c; 
			}
			// Token 45 joins cond_a operands the same way, so 44 binds tighter than 45: a 45 b 44
			// c groups as a 45 (b 44 c).
			while (true) 
			{
				int alt26 = 2;
				int LA26_0 = input.LA(1);

				if ( (LA26_0 == 45) )
				{
					alt26 = 1;
				}


				if (alt26 != 1) break;

				x = (IToken)input.LT(1);
				Match(input,45,FOLLOW_45_in_cond_o1100); if (failed) return value;
				PushFollow(FOLLOW_cond_a_in_cond_o1104);
				d = cond_a();
				followingStackPointer_--;
				if (failed) return value;
				if ( backtracking==0 ) 
				{
				   value = new NotJavaScript.Tree.LogicOperation(x.Text, value, d); 
				}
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
	// $ANTLR end "cond_o"

	// $ANTLR start "selectSF"
	public NotJavaScript.Tree.SelectSQL selectSF()
	{   
		NotJavaScript.Tree.SelectSQL value = null;

		IToken x = null;
		IToken y = null;
		NotJavaScript.Tree.Type_ContractByMembers t = default(NotJavaScript.Tree.Type_ContractByMembers);

		try 
    	{
			{
			// The clause opens with token 46 followed by token 42, and token 43 must close it
			// after the two names.
			Match(input,46,FOLLOW_46_in_selectSF1133); if (failed) return value;
			Match(input,42,FOLLOW_42_in_selectSF1135); if (failed) return value;
			int alt27 = 2;
			int LA27_0 = input.LA(1);

			// Token 14 ('{') starts the form with a typeC contract before ':', while a bare IDENT
			// starts the untyped form; both forms then read two IDENTs separated by ','.
			if ( (LA27_0 == 14) )
			{
				alt27 = 1;
			}
			else if ( (LA27_0 == IDENT) )
			{
				alt27 = 2;
			}
			else 
			{
			    if ( backtracking > 0 ) {failed = true; return value;}
			    NoViableAltException nvae_d27s0 =
			        new NoViableAltException("227:3: (t= typeC ':' x= IDENT ',' y= IDENT | x= IDENT ',' y= IDENT )", 21, 0, input);

			    throw nvae_d27s0;
			}
			switch (alt27) 
			{
			    case 1 :
			        {
			        PushFollow(FOLLOW_typeC_in_selectSF1146);
			        t = typeC();
			        followingStackPointer_--;
			        if (failed) return value;
			        Match(input,36,FOLLOW_36_in_selectSF1148); if (failed) return value;
			        x = (IToken)input.LT(1);
			        Match(input,IDENT,FOLLOW_IDENT_in_selectSF1152); if (failed) return value;
			        Match(input,12,FOLLOW_12_in_selectSF1154); if (failed) return value;
			        y = (IToken)input.LT(1);
			        Match(input,IDENT,FOLLOW_IDENT_in_selectSF1158); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = new NotJavaScript.Tree.SelectSQL(t, x.Text, y.Text); 
			        }

			        }
			        break;
			    case 2 :
			        {
			        x = (IToken)input.LT(1);
			        Match(input,IDENT,FOLLOW_IDENT_in_selectSF1169); if (failed) return value;
			        Match(input,12,FOLLOW_12_in_selectSF1171); if (failed) return value;
			        y = (IToken)input.LT(1);
			        Match(input,IDENT,FOLLOW_IDENT_in_selectSF1175); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           // The untyped form builds SelectSQL from the two names alone, without a
			           // contract.
			           value = new NotJavaScript.Tree.SelectSQL(x.Text, y.Text); 
			        }

			        }
			        break;

			}

			Match(input,43,FOLLOW_43_in_selectSF1186); if (failed) return value;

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
	// $ANTLR end "selectSF"

	// $ANTLR start "selsql"
	public NotJavaScript.Tree.SelectSQL selsql()
	{   
		NotJavaScript.Tree.SelectSQL value = null;

		NotJavaScript.Tree.SelectSQL b = default(NotJavaScript.Tree.SelectSQL);

		NotJavaScript.Tree.ICondExpr c = default(NotJavaScript.Tree.ICondExpr);

		NotJavaScript.Tree.ICondExpr d = default(NotJavaScript.Tree.ICondExpr);

		try 
    	{
			{
			// The select head is parsed first, and the optional parts below are attached to that
			// same SelectSQL object.
			PushFollow(FOLLOW_selectSF_in_selsql1205);
			b = selectSF();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = b; 
			}
			// Token 47 introduces an optional condition stored as Where; it is checked before the
			// token-48 part, so the two can only appear in that order.
			int alt28 = 2;
			int LA28_0 = input.LA(1);

			if ( (LA28_0 == 47) )
			{
				alt28 = 1;
			}
			switch (alt28) 
			{
				case 1 :
					{
					Match(input,47,FOLLOW_47_in_selsql1212); if (failed) return value;
					PushFollow(FOLLOW_cond_o_in_selsql1217);
					c = cond_o();
					followingStackPointer_--;
					if (failed) return value;
					if ( backtracking==0 ) 
					{
					   value.Where = c; 
					}

					}
					break;

			}

			int alt29 = 2;
			int LA29_0 = input.LA(1);

			// Token 48 introduces an optional condition stored as Having; either part may be
			// absent, and this method then leaves that property unset.
			if ( (LA29_0 == 48) )
			{
				alt29 = 1;
			}
			switch (alt29) 
			{
				case 1 :
					{
					Match(input,48,FOLLOW_48_in_selsql1226); if (failed) return value;
					PushFollow(FOLLOW_cond_o_in_selsql1231);
					d = cond_o();
					followingStackPointer_--;
					if (failed) return value;
					if ( backtracking==0 ) 
					{
					   value.Having = d; 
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
	// $ANTLR end "selsql"

	// $ANTLR start "primary_expr"
	public NotJavaScript.Tree.Expression primary_expr()
	{   
		NotJavaScript.Tree.Expression value = null;

		IToken a = null;
		IToken c = null;
		IToken r = null;
		IToken l = null;
		NotJavaScript.Tree.Expression b = default(NotJavaScript.Tree.Expression);

		NotJavaScript.Tree.Expression z = default(NotJavaScript.Tree.Expression);

		try 
    	{
			// The first token picks the form: 4 is the token matched as IDENT in case 1, tokens 5,
			// 6 and 27 to 33 go to constant(), and 11 is '('; any other token throws
			// NoViableAltException, or only sets failed while backtracking.
			int alt31 = 3;
			switch ( input.LA(1) ) 
			{
			case 4:
				{
				alt31 = 1;
				}
				break;
			case 5:
			case 6:
			case 27:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 33:
				{
				alt31 = 2;
				}
				break;
			case 11:
				{
				alt31 = 3;
				}
				break;
			default:
			    if ( backtracking > 0 ) {failed = true; return value;}
			    NoViableAltException nvae_d31s0 =
			        new NoViableAltException("242:1: primary_expr returns [Expression value] : (a= IDENT ( '::' c= IDENT )? | b= constant | l= '(' z= expr r= ')' );", 25, 0, input);

			    throw nvae_d31s0;
			}

			switch (alt31) 
			{
			    case 1 :
			        {
			        a = (IToken)input.LT(1);
			        Match(input,IDENT,FOLLOW_IDENT_in_primary_expr1253); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           // A plain name becomes a Variable with an empty first argument; if '::'
			           // (token 49) follows, it is replaced by one holding both names, so a::b
			           // gives Variable("a", "b") positioned at a.
			           value = new NotJavaScript.Tree.Variable("", a.Text, new DebugInformation(a.Line, a.CharPositionInLine)); 
			        }
			        int alt30 = 2;
			        int LA30_0 = input.LA(1);

			        if ( (LA30_0 == 49) )
			        {
			            alt30 = 1;
			        }
			        switch (alt30) 
			        {
			            case 1 :
			                {
			                Match(input,49,FOLLOW_49_in_primary_expr1263); if (failed) return value;
			                c = (IToken)input.LT(1);
			                Match(input,IDENT,FOLLOW_IDENT_in_primary_expr1267); if (failed) return value;
			                if ( backtracking==0 ) 
			                {
			                   value = new NotJavaScript.Tree.Variable(a.Text, c.Text, new DebugInformation(a.Line, a.CharPositionInLine)); 
			                }

			                }
			                break;

			        }

			        }
			        break;
			    case 2 :
			        {
			        PushFollow(FOLLOW_constant_in_primary_expr1280);
			        b = constant();
			        followingStackPointer_--;
			        if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           value = b; 
			        }

			        }
			        break;
			    case 3 :
			        {
			        l = (IToken)input.LT(1);
			        Match(input,11,FOLLOW_11_in_primary_expr1291); if (failed) return value;
			        PushFollow(FOLLOW_expr_in_primary_expr1295);
			        z = expr();
			        followingStackPointer_--;
			        if (failed) return value;
			        r = (IToken)input.LT(1);
			        Match(input,13,FOLLOW_13_in_primary_expr1299); if (failed) return value;
			        if ( backtracking==0 ) 
			        {
			           // Parentheses are kept as a ParenWrap node whose range spans from '(' to
			           // ')', not dropped from the tree.
			           value = new NotJavaScript.Tree.ParenWrap(z, new DebugRange(l.Line, l.CharPositionInLine, r.Line, r.CharPositionInLine)); 
			        }

			        }
			        break;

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
	// $ANTLR end "primary_expr"

	// $ANTLR start "postfix_expr"
	public NotJavaScript.Tree.Expression postfix_expr()
	{   
		NotJavaScript.Tree.Expression value = null;

		NotJavaScript.Tree.Expression b = default(NotJavaScript.Tree.Expression);

		NotJavaScript.Tree.Tuple c = default(NotJavaScript.Tree.Tuple);

		try 
    	{
			{
			PushFollow(FOLLOW_primary_expr_in_postfix_expr1320);
			b = primary_expr();
			followingStackPointer_--;
			if (failed) return value;
			if ( backtracking==0 ) 
			{
			   value = b; 
			}
			// At most one tuple is consumed here, so f(x) becomes Apply(f, (x)), while a second
			// argument list such as the one in f(x)(y) is left for the caller.
			int alt32 = 2;
			int LA32_0 = input.LA(1);

			if ( (LA32_0 == 11) )
			{
				alt32 = 1;
			}
			switch (alt32) 
			{
				case 1 :
					{
					PushFollow(FOLLOW_tuple_in_postfix_expr1332);
					c = tuple();
					followingStackPointer_--;
					if (failed) return value;
					if ( backtracking==0 ) 
					{
					   value = new NotJavaScript.Tree.Apply(value, c); 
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
	// $ANTLR end "postfix_expr"
}
}
