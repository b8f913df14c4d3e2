/*
 * Recursive-descent parsing rules for NotJavaScript statements. Each method reads tokens from the
 * shared input stream and returns a syntax-tree node. statement() is the dispatcher: it peeks at
 * one to three tokens, sometimes runs a speculative predicate, and then hands off to the matching
 * rule. The loop, if and block rules call back into statement() for their bodies, so nesting comes
 * from mutual recursion. All rules share the parser's failed and backtracking state. While
 * backtracking is above zero, tree-building actions are skipped and errors set failed instead of
 * throwing, so every caller checks failed after each sub-call. Each sub-rule call is wrapped in
 * PushFollow and a decrement of followingStackPointer_ so error recovery knows which tokens may
 * follow.
 */
namespace NotJavaScript.Parser {
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using System.Collections.Generic;
using NotJavaScript.Tree;
using NotJavaScript;

public partial class NJSParserParser : Parser
{
        // $ANTLR start forloop
        // NJS.g:488:1: forloop returns [For value] : b= 'for' '(' (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? ) ')' f= statement ;
        public For forloop() // throws RecognitionException [1]
        {   
            // value stays null until an action builds it. It becomes a ForEach for the 'in' form
            // or a ForLoop for the three-part form, and it is returned as it stands when parsing
            // fails or recovers.
            For value = null;

            // These locals do not follow the labels in the rule comment above. b is the leading
            // keyword token and c is the loop-variable token. d, e, f, g and h hold sub-rule
            // results: the 'in' expression, the decle result, the condition, the update assignment
            // and the body.
            IToken b = null;
            IToken c = null;
            Expression d = null;
            Statement e = null;
            Expression f = null;
            Assignment g = null;
            Statement h = null;

            try 
            {
            	// NJS.g:489:5: (b= 'for' '(' (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? ) ')' f= statement )
            	// NJS.g:489:9: b= 'for' '(' (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? ) ')' f= statement
            	{
            		// The first token is captured before matching so its line and column can be
            		// stamped on the node in either branch.
            		b = (IToken)input.LT(1);
            		// The keyword is matched first, then the opening parenthesis. If Match sets
            		// failed during backtracking, the method returns null immediately.
            		Match(input,77,FOLLOW_77_in_forloop2591); if (failed) return value;
            		Match(input,11,FOLLOW_11_in_forloop2593); if (failed) return value;
            		// NJS.g:490:12: (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? )
            		int alt55 = 2;
            		// Two tokens of lookahead are needed because both forms can begin with an
            		// identifier.
            		int LA55_0 = input.LA(1);

            		if ( (LA55_0 == IDENT) )
            		{
            			int LA55_1 = input.LA(2);

            			// For example, for (x in items) gives LA(1) = IDENT and LA(2) = 78, the
            			// token listed after IDENT in the rule comment, so alternative 1 (the
            			// ForEach form) is chosen.
            			if ( (LA55_1 == 78) )
            			{
            				alt55 = 1;
            			}
            			else if ( (LA55_1 == IDENT || LA55_1 == 11 || LA55_1 == 15 || LA55_1 == 24 || LA55_1 == 26 || LA55_1 == 34 || LA55_1 == 38 || LA55_1 == 49 || (LA55_1 >= 63 && LA55_1 <= 73)) )
            			{
            				// An identifier followed by any token in this set (for example another
            				// identifier or a semicolon) is taken as the start of decle rather
            				// than an 'in' loop.
            				alt55 = 2;
            			}
            			else 
            			{
            				// While speculating, failure is reported through the flag instead of
            				// an exception, so the enclosing predicate can simply answer no.
            				if ( backtracking > 0 ) {failed = true; return value;}
            				NoViableAltException nvae_d55s1 =
            					new NoViableAltException("488:2: (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? )", 53, 1, input);

            				throw nvae_d55s1;
            			}
            		}
            		else if ( ((LA55_0 >= INTEGER && LA55_0 <= STCON) || LA55_0 == 11 || (LA55_0 >= 14 && LA55_0 <= 15) || (LA55_0 >= 17 && LA55_0 <= 23) || (LA55_0 >= 27 && LA55_0 <= 33) || LA55_0 == 37 || LA55_0 == 46) )
            		{
            			// Starts other than an identifier (literals, parentheses, type tokens and
            			// similar) can only begin the three-part form.
            			alt55 = 2;
            		}
            		else 
            		{
            			if ( backtracking > 0 ) {failed = true; return value;}
            			NoViableAltException nvae_d55s0 =
            				new NoViableAltException("488:2: (a= IDENT 'in' b= expr | c= decle (d= expr )? ';' (e= assign )? )", 53, 0, input);

            			throw nvae_d55s0;
            		}
            		switch (alt55) 
            		{
            		    case 1 :
            		        // NJS.g:490:16: a= IDENT 'in' b= expr
            		        {
            		        	// c receives the loop-variable token, and only its Text goes into
            		        	// the ForEach node.
            		        	c = (IToken)input.LT(1);
            		        	Match(input,IDENT,FOLLOW_IDENT_in_forloop2603); if (failed) return value;
            		        	Match(input,78,FOLLOW_78_in_forloop2605); if (failed) return value;
            		        	// PushFollow records the follow set used for error recovery. The
            		        	// decrement after the call pops it, and the two must stay paired
            		        	// on every normal return path.
            		        	PushFollow(FOLLOW_expr_in_forloop2609);
            		        	d = expr();
            		        	followingStackPointer_--;
            		        	if (failed) return value;
            		        	// Tree actions run only when not backtracking, so speculative
            		        	// parses build nothing and leave value null.
            		        	if ( backtracking == 0 ) 
            		        	{
            		        	  // The debug position is that of the 'for' keyword, not of the
            		        	  // loop variable.
            		        	  value = new ForEach(c.Text, d, new DebugInformation((b.Line), (b.CharPositionInLine) ));
            		        	}

            		        }
            		        break;
            		    case 2 :
            		        // NJS.g:492:24: c= decle (d= expr )? ';' (e= assign )?
            		        {
            		        	PushFollow(FOLLOW_decle_in_forloop2620);
            		        	// decle parses the initializer part. The ForLoop is created
            		        	// immediately afterwards so the optional condition and update
            		        	// below can be attached to it.
            		        	e = decle();
            		        	followingStackPointer_--;
            		        	if (failed) return value;
            		        	if ( backtracking == 0 ) 
            		        	{
            		        	  value = new ForLoop(e, new DebugInformation((b.Line), (b.CharPositionInLine)));
            		        	}
            		        	// NJS.g:493:22: (d= expr )?
            		        	int alt53 = 2;
            		        	int LA53_0 = input.LA(1);

            		        	// The condition is optional. It is parsed only if the next token
            		        	// can start an expression; otherwise alt53 stays 2, Cond is left
            		        	// unset and the separator must come next.
            		        	if ( ((LA53_0 >= IDENT && LA53_0 <= STCON) || LA53_0 == 11 || LA53_0 == 14 || LA53_0 == 24 || (LA53_0 >= 27 && LA53_0 <= 33) || LA53_0 == 35 || LA53_0 == 37 || LA53_0 == 46 || (LA53_0 >= 50 && LA53_0 <= 51)) )
            		        	{
            		        	    alt53 = 1;
            		        	}
            		        	switch (alt53) 
            		        	{
            		        	    case 1 :
            		        	        // NJS.g:494:25: d= expr
            		        	        {
            		        	        	PushFollow(FOLLOW_expr_in_forloop2632);
            		        	        	f = expr();
            		        	        	followingStackPointer_--;
            		        	        	if (failed) return value;
            		        	        	// The cast holds because, outside backtracking, value
            		        	        	// was set to a ForLoop just above.
            		        	        	if ( backtracking == 0 ) 
            		        	        	{
            		        	        	  ((ForLoop)value).Cond = f;
            		        	        	}

            		        	        }
            		        	        break;

            		        	}

            		        	// This separator closes the condition part and is required even
            		        	// when the condition is omitted.
            		        	Match(input,15,FOLLOW_15_in_forloop2641); if (failed) return value;
            		        	// NJS.g:496:22: (e= assign )?
            		        	int alt54 = 2;
            		        	int LA54_0 = input.LA(1);

            		        	// The update is also optional and is chosen on one token of
            		        	// lookahead. When it is absent, Mod stays unset and the closing
            		        	// parenthesis must follow directly.
            		        	if ( (LA54_0 == IDENT || LA54_0 == 11 || (LA54_0 >= IDENT && LA54_0 <= STCON) || (LA54_0 >= 27 && LA54_0 <= 33) || LA54_0 == 37 || LA54_0 == 46) )
            		        	{
            		        	    alt54 = 1;
            		        	}
            		        	switch (alt54) 
            		        	{
            		        	    case 1 :
            		        	        // NJS.g:497:25: e= assign
            		        	        {
            		        	        	PushFollow(FOLLOW_assign_in_forloop2648);
            		        	        	// assign() yields an Assignment, which is stored as
            		        	        	// the loop's update step.
            		        	        	g = assign();
            		        	        	followingStackPointer_--;
            		        	        	if (failed) return value;
            		        	        	if ( backtracking == 0 ) 
            		        	        	{
            		        	        	  ((ForLoop)value).Mod = g;
            		        	        	}

            		        	        }
            		        	        break;

            		        	}

            		        }
            		        break;

            		}

            		// Both forms share the closing parenthesis and the body, and the body may be a
            		// block or any single statement.
            		Match(input,13,FOLLOW_13_in_forloop2665); if (failed) return value;
            		PushFollow(FOLLOW_statement_in_forloop2669);
            		h = statement();
            		followingStackPointer_--;
            		if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  // SetCode is called through the base For type, so it attaches the body to a
            		  // ForEach and a ForLoop alike.
            		  value.SetCode(h);
            		}

            	}

            }
            catch (RecognitionException re) 
            {
            	// Outside backtracking, the error is reported and the parser resynchronizes. The
            	// node built so far is then returned, which may be null or may lack a condition,
            	// update or body.
            	ReportError(re);
            	Recover(input,re);
            }
            finally 
            {
            }
            return value;
        }

        // $ANTLR start dowhile
        // NJS.g:500:1: dowhile returns [DoWhileLoop value] : b= 'do' statement 'while' '(' expr ')' ;
        public DoWhileLoop dowhile() // throws RecognitionException [1]
        {   
            // The node is created only after the whole construct, including the closing
            // parenthesis, has matched, so any failure returns null.
            DoWhileLoop value = null;

            IToken b = null;
            Statement statement1 = null;
            Expression expr2 = null;

            try 
            {
            	// NJS.g:501:5: (b= 'do' statement 'while' '(' expr ')' )
            	// NJS.g:501:9: b= 'do' statement 'while' '(' expr ')'
            	{
            		// The 'do' token is kept for the node's line and column.
            		b = (IToken)input.LT(1);
            		Match(input,79,FOLLOW_79_in_dowhile2689); if (failed) return value;
            		PushFollow(FOLLOW_statement_in_dowhile2693);
            		// The body is parsed before the condition, following the source order do body
            		// while (cond).
            		statement1 = statement();
            		followingStackPointer_--;
            		if (failed) return value;
            		// The trailing 'while' is matched directly here, so statement() is never asked
            		// to start a while loop at this position.
            		Match(input,80,FOLLOW_80_in_dowhile2695); if (failed) return value;
            		Match(input,11,FOLLOW_11_in_dowhile2697); if (failed) return value;
            		PushFollow(FOLLOW_expr_in_dowhile2701);
            		expr2 = expr();
            		followingStackPointer_--;
            		if (failed) return value;
            		// No semicolon is required after the closing parenthesis. If one is written,
            		// the enclosing block parses it as a separate EmptyStatement.
            		Match(input,13,FOLLOW_13_in_dowhile2703); if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  // The constructor takes the condition first and the body second, which is
            		  // the reverse of their source order.
            		  value = new DoWhileLoop(expr2, statement1, new DebugInformation((b.Line), (b.CharPositionInLine)));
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

        // $ANTLR start whilez
        // NJS.g:504:1: whilez returns [WhileLoop value] : b= 'while' '(' expr ')' statement ;
        public WhileLoop whilez() // throws RecognitionException [1]
        {   
            // This stays null unless the condition and the body both parse; a failure in either
            // returns null.
            WhileLoop value = null;

            IToken b = null;
            Expression expr3 = null;
            Statement statement4 = null;

            try 
            {
            	// NJS.g:505:5: (b= 'while' '(' expr ')' statement )
            	// NJS.g:505:9: b= 'while' '(' expr ')' statement
            	{
            		// The 'while' token supplies the debug position.
            		b = (IToken)input.LT(1);
            		Match(input,80,FOLLOW_80_in_whilez2723); if (failed) return value;
            		Match(input,11,FOLLOW_11_in_whilez2725); if (failed) return value;
            		PushFollow(FOLLOW_expr_in_whilez2729);
            		// The condition must appear in parentheses before the body statement.
            		expr3 = expr();
            		followingStackPointer_--;
            		if (failed) return value;
            		Match(input,13,FOLLOW_13_in_whilez2731); if (failed) return value;
            		PushFollow(FOLLOW_statement_in_whilez2735);
            		statement4 = statement();
            		followingStackPointer_--;
            		if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  // Here the argument order, condition then body, matches the source order.
            		  value = new WhileLoop(expr3, statement4, new DebugInformation((b.Line), (b.CharPositionInLine)));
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

        // $ANTLR start ifelse
        // NJS.g:508:1: ifelse returns [IfElse value] : b= 'if' '(' expr ')' statement ( options {greedy=true; } : 'else' statement )? ;
        public IfElse ifelse() // throws RecognitionException [1]
        {   
            // The IfElse node is created before the optional else is examined, so an else branch
            // can be attached to it afterwards with SetElse.
            IfElse value = null;

            IToken b = null;
            Expression expr5 = null;
            Statement statement6 = null;
            Statement statement7 = null;

            try 
            {
            	// NJS.g:509:5: (b= 'if' '(' expr ')' statement ( options {greedy=true; } : 'else' statement )? )
            	// NJS.g:509:9: b= 'if' '(' expr ')' statement ( options {greedy=true; } : 'else' statement )?
            	{
            		b = (IToken)input.LT(1);
            		Match(input,81,FOLLOW_81_in_ifelse2757); if (failed) return value;
            		Match(input,11,FOLLOW_11_in_ifelse2759); if (failed) return value;
            		PushFollow(FOLLOW_expr_in_ifelse2763);
            		expr5 = expr();
            		followingStackPointer_--;
            		if (failed) return value;
            		Match(input,13,FOLLOW_13_in_ifelse2765); if (failed) return value;
            		PushFollow(FOLLOW_statement_in_ifelse2769);
            		statement6 = statement();
            		followingStackPointer_--;
            		if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  value = new IfElse(expr5,statement6, new DebugInformation((b.Line), (b.CharPositionInLine)));
            		}
            		// NJS.g:510:9: ( options {greedy=true; } : 'else' statement )?
            		int alt56 = 2;
            		// The else branch is considered only when the next token is 82. synpred2 then
            		// speculatively parses 'else statement' before the branch is committed.
            		int LA56_0 = input.LA(1);

            		if ( (LA56_0 == 82) )
            		{
            			int LA56_1 = input.LA(2);

            			// Because the else is taken greedily, in if (a) if (b) s1 else s2 the
            			// inner ifelse call sees the else first and claims it. If the predicate
            			// fails, alt56 stays 2 and the node has no else branch.
            			if ( (synpred2()) )
            			{
            			    alt56 = 1;
            			}
            		}
            		switch (alt56) 
            		{
            		    case 1 :
            		        // NJS.g:510:36: 'else' statement
            		        {
            		        	Match(input,82,FOLLOW_82_in_ifelse2787); if (failed) return value;
            		        	PushFollow(FOLLOW_statement_in_ifelse2791);
            		        	statement7 = statement();
            		        	followingStackPointer_--;
            		        	if (failed) return value;
            		        	if ( backtracking == 0 ) 
            		        	{
            		        	  // The else body is attached to the node built before the
            		        	  // lookahead.
            		        	  value.SetElse(statement7);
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

    // $ANTLR start throwz
    // NJS.g:512:1: throwz returns [ThrowStatement value] : b= 'throw' expr ';' ;
    public ThrowStatement throwz() // throws RecognitionException [1]
    {   
        // value is built only once the trailing semicolon has matched.
        ThrowStatement value = null;

        IToken b = null;
        Expression expr8 = null;

        try 
        {
            // NJS.g:513:5: (b= 'throw' expr ';' )
            // NJS.g:513:9: b= 'throw' expr ';'
            {
                // The 'throw' token supplies the node's line and column.
                b = (IToken)input.LT(1);
                Match(input,83,FOLLOW_83_in_throwz2816); if (failed) return value;
                PushFollow(FOLLOW_expr_in_throwz2820);
                expr8 = expr();
                followingStackPointer_--;
                if (failed) return value;
                // The throw statement consumes its own terminating semicolon, so statement() must
                // not match another one.
                Match(input,15,FOLLOW_15_in_throwz2822); if (failed) return value;
                if ( backtracking == 0 ) 
                {
                  value = new ThrowStatement(expr8, new DebugInformation((b.Line), (b.CharPositionInLine)));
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

    // $ANTLR start dbconn
    // NJS.g:516:1: dbconn returns [DatabaseConn value] : 'database' block ;
    public DatabaseConn dbconn() // throws RecognitionException [1]
    {   
        // No token is captured here, so this node gets no line and column of its own; only the
        // Block records a source range.
        DatabaseConn value = null;

        Block block9 = null;

        try 
        {
            // NJS.g:517:5: ( 'database' block )
            // NJS.g:517:7: 'database' block
            {
                Match(input,84,FOLLOW_84_in_dbconn2844); if (failed) return value;
                PushFollow(FOLLOW_block_in_dbconn2848);
                // block() requires an opening brace immediately after the keyword and records the
                // range from brace to brace.
                block9 = block();
                followingStackPointer_--;
                if (failed) return value;
                if ( backtracking == 0 ) 
                {
                  value = new DatabaseConn(block9);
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

        // $ANTLR start statement
        // NJS.g:545:1: statement returns [Statement value] : ( ( typ )=>a= decl | p= printz | dz= delayz | b= assignorcomp | c= forloop | cd= dowhile | d= whilez | e= ifelse | db= dbconn | y= returnz | z= block | ';' );
        public Statement statement() // throws RecognitionException [1]
        {   
            // value receives the node from whichever alternative is chosen, and only when not
            // backtracking.
            Statement value = null;

            // There is one result variable per alternative, and only the one for the chosen branch
            // is ever set.
            Declaration a = null;
            Print p = null;
            Delay dz = null;
            Statement b = null;
            For c = null;
            DoWhileLoop cd = null;
            WhileLoop d = null;
            IfElse e = null;
            DatabaseConn db = null;
            Return y = null;
            Block z = null;
            ThrowStatement th = null;

            try 
            {
            	// NJS.g:546:5: ( ( typ )=>a= decl | p= printz | dz= delayz | b= assignorcomp | c= forloop | cd= dowhile | d= whilez | e= ifelse | db= dbconn | y= returnz | z= block | ';' )
            	int alt57 = 12;
            	// A declaration is tried first wherever a type could start: a cheap token test
            	// runs before synpred3, a speculative parse of typ, so the predicate runs only for
            	// plausible starts.
            	int LA57_0 = input.LA(1);

            	// Tokens 17 to 23 lead only to a declaration here. If synpred3 fails for them, the
            	// chain continues to the remaining tests.
            	if ( (LA57_0 == 18) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 19) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 20) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 21) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 22) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 23) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == IDENT) )
            	{
            	    // An identifier could be a type name or the start of an expression, so a
            	    // second and sometimes a third token decide.
            	    int LA57_7 = input.LA(2);

            	    if ( (LA57_7 == 24) )
            	    {
            	        // After an identifier and 24, a third token of 25 plus a successful type
            	        // predicate means a declaration. A third token that can start an
            	        // expression means assignorcomp, and anything else is a syntax error.
            	        int LA57_21 = input.LA(3);

            	        if ( (LA57_21 == 25) && (synpred3()) )
            	        {
            	            alt57 = 1;
            	        }
            	        else if ( ((LA57_21 >= IDENT && LA57_21 <= STCON) || LA57_21 == 11 || LA57_21 == 14 || LA57_21 == 24 || (LA57_21 >= 27 && LA57_21 <= 33) || LA57_21 == 35 || LA57_21 == 37 || LA57_21 == 46 || (LA57_21 >= 50 && LA57_21 <= 51)) )
            	        {
            	            alt57 = 4;
            	        }
            	        else 
            	        {
            	            // During speculation the method only flags failure; otherwise the
            	            // exception is thrown and caught by the handler at the end of this
            	            // method.
            	            if ( backtracking > 0 ) {failed = true; return value;}
            	            NoViableAltException nvae_d57s21 =
            	                new NoViableAltException("545:1: statement returns [Statement value] : ( ( typ )=>a= decl | p= printz | dz= delayz | b= assignorcomp | c= forloop | cd= dowhile | d= whilez | e= ifelse | db= dbconn | y= returnz | z= block | ';' );", 55, 21, input);

            	            throw nvae_d57s21;
            	        }
            	    }
            	    else if ( (LA57_7 == 26) && (synpred3()) )
            	    {
            	        // An identifier followed by 26 or by another identifier (as in T x) is a
            	        // declaration when the predicate agrees. If it does not, no later test
            	        // matches and NoViableAltException follows.
            	        alt57 = 1;
            	    }
            	    else if ( (LA57_7 == IDENT) && (synpred3()) )
            	    {
            	        alt57 = 1;
            	    }
            	    else if ( (LA57_7 == 15) )
            	    {
            	        // An identifier followed by 15 is ambiguous. The predicate decides for a
            	        // declaration first, and otherwise the unconditional branch falls back to
            	        // assignorcomp.
            	        int LA57_24 = input.LA(3);

            	        if ( (synpred3()) )
            	        {
            	            alt57 = 1;
            	        }
            	        else if ( (true) )
            	        {
            	            alt57 = 4;
            	        }
            	    }
            	    else if ( (LA57_7 == 11 || LA57_7 == 34 || LA57_7 == 38 || LA57_7 == 49 || (LA57_7 >= 63 && LA57_7 <= 73)) )
            	    {
            	        // These second tokens can only continue an expression, so no predicate is
            	        // consulted.
            	        alt57 = 4;
            	    }
            	    else 
            	    {
            	        if ( backtracking > 0 ) {failed = true; return value;}
            	        NoViableAltException nvae_d57s7 =
            	            new NoViableAltException("545:1: statement returns [Statement value] : ( ( typ )=>a= decl | p= printz | dz= delayz | b= assignorcomp | c= forloop | cd= dowhile | d= whilez | e= ifelse | db= dbconn | y= returnz | z= block | ';' );", 55, 7, input);

            	        throw nvae_d57s7;
            	    }
            	}
            	else if ( (LA57_0 == 11) )
            	{
            	    // Token 11 can open either a type or an expression. The type predicate is
            	    // tried first, and assignorcomp is the fallback.
            	    int LA57_8 = input.LA(2);

            	    if ( (synpred3()) )
            	    {
            	        alt57 = 1;
            	    }
            	    else if ( (true) )
            	    {
            	        alt57 = 4;
            	    }
            	}
            	else if ( (LA57_0 == 14) )
            	{
            	    // Token 14 can open either a type or a block, since block() matches 14 first.
            	    // The predicate is tried first, and a block is the fallback.
            	    int LA57_9 = input.LA(2);

            	    if ( (synpred3()) )
            	    {
            	        alt57 = 1;
            	    }
            	    else if ( (true) )
            	    {
            	        alt57 = 11;
            	    }
            	}
            	else if ( (LA57_0 == 17) && (synpred3()) )
            	{
            	    alt57 = 1;
            	}
            	else if ( (LA57_0 == 74) )
            	{
            	    // Single keyword tokens map straight to their rules without predicates: 74 to
            	    // printz, 75 to delayz, 77 to forloop, 79 to dowhile, 80 to whilez, 81 to
            	    // ifelse, 84 to dbconn, 76 to returnz, 15 to the empty statement and 83 to
            	    // throwz.
            	    alt57 = 2;
            	}
            	else if ( (LA57_0 == 75) )
            	{
            	    alt57 = 3;
            	}
            	else if ( ((LA57_0 >= INTEGER && LA57_0 <= STCON) || (LA57_0 >= 27 && LA57_0 <= 33) || LA57_0 == 37 || LA57_0 == 46) )
            	{
            	    // Literal and other expression-only starts go straight to assignorcomp without
            	    // a predicate.
            	    alt57 = 4;
            	}
            	else if ( (LA57_0 == 77) )
            	{
            	    alt57 = 5;
            	}
            	else if ( (LA57_0 == 79) )
            	{
            	    alt57 = 6;
            	}
            	else if ( (LA57_0 == 80) )
            	{
            	    alt57 = 7;
            	}
            	else if ( (LA57_0 == 81) )
            	{
            	    alt57 = 8;
            	}
            	else if ( (LA57_0 == 84) )
            	{
            	    alt57 = 9;
            	}
            	else if ( (LA57_0 == 76) )
            	{
            	    alt57 = 10;
            	}
            	else if ( (LA57_0 == 15) )
            	{
            	    alt57 = 12;
            	}
            	else if ( (LA57_0 == 83) )
            	{
            	    // The throw statement uses alternative 13, which the switch below handles
            	    // after the empty statement.
            	    alt57 = 13;
            	}
            	else 
            	{
            	    // When no test matches, speculation just sets failed. Otherwise the exception
            	    // reaches the catch block and is reported.
            	    if ( backtracking > 0 ) {failed = true; return value;}
            	    NoViableAltException nvae_d57s0 =
            	        new NoViableAltException("545:1: statement returns [Statement value] : ( ( typ )=>a= decl | p= printz | dz= delayz | b= assignorcomp | c= forloop | cd= dowhile | d= whilez | e= ifelse | db= dbconn | y= returnz | z= block | ';' );", 55, 0, input);

            	    throw nvae_d57s0;
            	}
            	// Each case pushes the follow set, calls the rule, pops the set, bails out if
            	// failed, and passes the rule's node through as the statement.
            	switch (alt57) 
            	{
            	    case 1 :
            	        // NJS.g:546:9: ( typ )=>a= decl
            	        {
            	        	PushFollow(FOLLOW_decl_in_statement2877);
            	        	// decl parses the declaration chosen by the predicate; this is a
            	        	// different rule from the decle used by forloop.
            	        	a = decl();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = a;
            	        	}

            	        }
            	        break;
            	    case 2 :
            	        // NJS.g:547:11: p= printz
            	        {
            	        	PushFollow(FOLLOW_printz_in_statement2887);
            	        	p = printz();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = p;
            	        	}

            	        }
            	        break;
            	    case 3 :
            	        // NJS.g:548:11: dz= delayz
            	        {
            	        	PushFollow(FOLLOW_delayz_in_statement2897);
            	        	dz = delayz();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = dz;
            	        	}

            	        }
            	        break;
            	    case 4 :
            	        // NJS.g:549:11: b= assignorcomp
            	        {
            	        	PushFollow(FOLLOW_assignorcomp_in_statement2907);
            	        	// assignorcomp returns a Statement directly and takes every expression
            	        	// start that the declaration tests did not claim.
            	        	b = assignorcomp();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = b;
            	        	}

            	        }
            	        break;
            	    case 5 :
            	        // NJS.g:550:5: c= forloop
            	        {
            	        	PushFollow(FOLLOW_forloop_in_statement2916);
            	        	c = forloop();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = c;
            	        	}

            	        }
            	        break;
            	    case 6 :
            	        // NJS.g:551:5: cd= dowhile
            	        {
            	        	PushFollow(FOLLOW_dowhile_in_statement2925);
            	        	cd = dowhile();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = cd;
            	        	}

            	        }
            	        break;
            	    case 7 :
            	        // NJS.g:552:5: d= whilez
            	        {
            	        	PushFollow(FOLLOW_whilez_in_statement2934);
            	        	d = whilez();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = d;
            	        	}

            	        }
            	        break;
            	    case 8 :
            	        // NJS.g:553:5: e= ifelse
            	        {
            	        	PushFollow(FOLLOW_ifelse_in_statement2943);
            	        	e = ifelse();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = e;
            	        	}

            	        }
            	        break;
            	    case 9 :
            	        // NJS.g:554:5: db= dbconn
            	        {
            	        	PushFollow(FOLLOW_dbconn_in_statement2952);
            	        	db = dbconn();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = db;
            	        	}

            	        }
            	        break;
            	    case 10 :
            	        // NJS.g:557:11: y= returnz
            	        {
            	        	PushFollow(FOLLOW_returnz_in_statement2965);
            	        	y = returnz();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = y;
            	        	}

            	        }
            	        break;
            	    case 11 :
            	        // NJS.g:558:5: z= block
            	        {
            	        	PushFollow(FOLLOW_block_in_statement2975);
            	        	z = block();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = z;
            	        	}

            	        }
            	        break;
            	    case 12 :
            	        // NJS.g:559:5: ';'
            	        {
            	        	Match(input,15,FOLLOW_15_in_statement2983); if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  // A lone semicolon produces an EmptyStatement node rather than
            	        	  // leaving value null.
            	        	  value = new EmptyStatement();
            	        	}

            	        }
            	        break;
            	    case 13 :
            	        // NJS.g: th= throwz
            	        {
            	        	PushFollow(FOLLOW_throwz_in_statement2990);
            	        	// throwz consumes its own trailing semicolon, as it matches one
            	        	// itself.
            	        	th = throwz();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	  value = th;
            	        	}

            	        }
            	        break;

            	}
            }
            catch (RecognitionException re) 
            {
            	// After an error the method returns value as it stands, which is null if no branch
            	// completed its action.
            	ReportError(re);
            	Recover(input,re);
            }
            finally 
            {
            }
            return value;
        }

        // $ANTLR start block
        // NJS.g:561:1: block returns [Block value] : b= '{' (i= statement )* c= '}' ;
        public Block block() // throws RecognitionException [1]
        {   
            // value is created as soon as the opening brace matches, so statements can be appended
            // in order as they parse.
            Block value = null;

            IToken b = null;
            IToken c = null;
            Statement i = null;

            try 
            {
            	// NJS.g:563:5: (b= '{' (i= statement )* c= '}' )
            	// NJS.g:563:9: b= '{' (i= statement )* c= '}'
            	{
            		b = (IToken)input.LT(1);
            		Match(input,14,FOLLOW_14_in_block3005); if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  value = new Block();
            		}
            		// NJS.g:565:9: (i= statement )*
            		do 
            		{
            		    int alt58 = 2;
            		    int LA58_0 = input.LA(1);

            		    // The loop continues while the next token is one that statement()
            		    // dispatches on. The set must be kept in step with statement()'s first
            		    // tokens, or the loop stops early and the closing-brace match fails.
            		    // Example: for { ; } the token 15 is in the set and yields an
            		    // EmptyStatement, then 16 is not, so the loop exits.
            		    if ( (LA58_0 == IDENT || LA58_0 == 74 || LA58_0 == 11 || (LA58_0 >= IDENT && LA58_0 <= STCON) || LA58_0 == 84 || LA58_0 == 79 || (LA58_0 >= 80 && LA58_0 <= 81) || (LA58_0 >= 17 && LA58_0 <= 23) || LA58_0 == 75 || (LA58_0 >= 27 && LA58_0 <= 33) || LA58_0 == 46 || LA58_0 == 37 || LA58_0 == 76 || LA58_0 == 77 || LA58_0 == 14 || LA58_0 == 15 || LA58_0 == 83) )
            		    {
            		        alt58 = 1;
            		    }


            		    switch (alt58) 
            		    {
            			case 1 :
            			    // NJS.g:566:13: i= statement
            			    {
            			    	PushFollow(FOLLOW_statement_in_block3014);
            			    	// Each pass parses exactly one statement and then re-tests the
            			    	// lookahead.
            			    	i = statement();
            			    	followingStackPointer_--;
            			    	if (failed) return value;
            			    	if ( backtracking == 0 ) 
            			    	{
            			    	  // Statements are appended in source order, and an empty block {}
            			    	  // yields a Block with none.
            			    	  value.Add(i);
            			    	}

            			    }
            			    break;

            			default:
            			    // goto is needed to leave the endless do loop, because break here
            			    // would only leave the switch.
            			    goto loop58;
            	        }
            	    } while (true);

            	    loop58:
            		;	// Stops C# compiler whining that label 'loop58' has no statements

            		// The closing brace token is captured before matching to supply the end of the
            		// debug range.
            		c = (IToken)input.LT(1);
            		Match(input,16,FOLLOW_16_in_block3023); if (failed) return value;
            		if ( backtracking == 0 ) 
            		{
            		  // The range runs from the position of the opening brace to that of the
            		  // closing brace.
            		  value.SetDebug(new DebugRange(b.Line, b.CharPositionInLine, c.Line, c.CharPositionInLine));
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

        // $ANTLR start funcprop
        // NJS.g:570:1: funcprop returns [FunctionProperties value] : (e= 'export' | c= 'command:GET' | c= 'command:POST' )* ;
        public FunctionProperties funcprop() // throws RecognitionException [1]
        {   
            // Outside backtracking a FunctionProperties object is always returned, even when no
            // modifiers appear, with every flag left at its default.
            FunctionProperties value = null;

            IToken e = null;
            IToken c = null;

            try 
            {
            	// NJS.g:571:5: ( (e= 'export' | c= 'command:GET' | c= 'command:POST' )* )
            	// NJS.g:571:9: (e= 'export' | c= 'command:GET' | c= 'command:POST' )*
            	{
            		if ( backtracking == 0 ) 
            		{
            		  value = new FunctionProperties();
            		}
            		// NJS.g:572:7: (e= 'export' | c= 'command:GET' | c= 'command:POST' )*
            		do 
            		{
            		    // alt59 starts at 4, which no case handles, so any token other than 85, 86
            		    // or 87 reaches default and ends the loop.
            		    int alt59 = 4;
            		    switch ( input.LA(1) ) 
            		    {
            		    // Modifiers may appear in any order and may repeat, and a repeat just sets
            		    // the same flag true again. For example, 'export' 'command:GET' sets
            		    // Export and CommandGET and leaves CommandPOST at its default.
            		    case 85:
            		        {
            		        alt59 = 1;
            		        }
            		        break;
            		    case 86:
            		        {
            		        alt59 = 2;
            		        }
            		        break;
            		    case 87:
            		        {
            		        alt59 = 3;
            		        }
            		        break;

            		    }

            		    switch (alt59) 
            			{
            			case 1 :
            			    // NJS.g:574:25: e= 'export'
            			    {
            			    	e = (IToken)input.LT(1);
            			    	// Only the flag is recorded; the matched token itself is not used
            			    	// afterwards.
            			    	Match(input,85,FOLLOW_85_in_funcprop3049); if (failed) return value;
            			    	if ( backtracking == 0 ) 
            			    	{
            			    	  value.Export = true;
            			    	}

            			    }
            			    break;
            			case 2 :
            			    // NJS.g:575:26: c= 'command:GET'
            			    {
            			    	c = (IToken)input.LT(1);
            			    	Match(input,86,FOLLOW_86_in_funcprop3057); if (failed) return value;
            			    	if ( backtracking == 0 ) 
            			    	{
            			    	  value.CommandGET = true;
            			    	}

            			    }
            			    break;
            			case 3 :
            			    // NJS.g:576:26: c= 'command:POST'
            			    {
            			    	c = (IToken)input.LT(1);
            			    	Match(input,87,FOLLOW_87_in_funcprop3064); if (failed) return value;
            			    	if ( backtracking == 0 ) 
            			    	{
            			    	  value.CommandPOST = true;
            			    	}

            			    }
            			    break;

            			default:
            			    // goto leaves the endless do loop, because break would only leave the
            			    // switch.
            			    goto loop59;
            	        }
            	    } while (true);

            	    loop59:
            		;	// Stops C# compiler whining that label 'loop59' has no statements

            	}

            }
            catch (RecognitionException re) 
            {
            	// On an error the properties gathered so far are returned, so flags set before the
            	// failure remain set.
            	ReportError(re);
            	Recover(input,re);
            }
            finally 
            {
            }
            return value;
        }

}
}
