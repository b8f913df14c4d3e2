/*
 * Parses type expressions, field and argument lists, literal constants, inline functions and
 * inline arrays into tree nodes. Control flows top-down: typ calls typeF, which calls typeA once
 * or twice, which calls basetype, which picks a branch from one token of lookahead and may call
 * typeT, typeC or typeE, and these call typ again for nested types. All rules share the base
 * parser's input stream, backtracking depth, failed flag and follow stack. Nodes are built only
 * when backtracking is zero, and each rule returns at once with its current value when failed is
 * set. Recognition errors are reported and recovered inside each rule, so the caller still gets a
 * value, possibly null or partly filled.
 */
namespace NotJavaScript.Parser
{

using System;
using System.Collections;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;


using NotJavaScript.Tree;

public partial class NJSParserParser : Parser {
    /// <summary>
    /// Wraps the token stream and prepares the lookahead tables and memo storage that the rule
    /// methods below rely on. Build a new parser for each stream.
    /// </summary>
    public NJSParserParser(ITokenStream input)
		: base(input)
	{
		// The cyclic lookahead tables must exist before any rule runs, because some decisions
		// consult them.
		InitializeCyclicDFAs();
		// Allocates 64 memo slots for the base class's rule memoization during backtracking. Each
		// slot starts null.
		ruleMemo = new IDictionary[64];
	}
    

    /// <summary>
    /// Returns the shared token-name table that the base parser uses to turn token numbers into
    /// readable names in error messages.
    /// </summary>
    override public string[] TokenNames {
		get { return tokenNames; }
    }

    /// <summary>
    /// Returns a fixed grammar path that the runtime reports in diagnostics. Parsing does not read
    /// this file.
    /// </summary>
    override public string GrammarFileName {
		get { return "E:\\SeldetraProject\\SeldetraBuild\\Parser\\NJSParser.g";}
    }


    // $ANTLR start "typeT"
    // NJSParser.g:29:1: typeT returns [Type_Tuple value] : '(' (a= typ ( ',' b= typ )* )? ')' ;
    public NotJavaScript.Tree.Type_Tuple typeT() // throws RecognitionException [1]
    {   
        // Stays null until the opening parenthesis matches outside backtracking, so an early
        // failure returns null instead of an empty tuple.
        NotJavaScript.Tree.Type_Tuple value = null;

        NotJavaScript.Tree.gType a = default(NotJavaScript.Tree.gType);

        NotJavaScript.Tree.gType b = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:30:3: ( '(' (a= typ ( ',' b= typ )* )? ')' )
            // NJSParser.g:30:5: '(' (a= typ ( ',' b= typ )* )? ')'
            {
            	// The first Match consumes the opening parenthesis. If it fails while
            	// backtracking, failed is set and the method returns null at once.
            	Match(input,11,FOLLOW_11_in_typeT58); if (failed) return value;
            	// Actions run only at backtracking depth zero. During speculative parsing no tuple
            	// is allocated, and the result stays null.
            	if ( backtracking == 0 ) 
            	{
            	value = new Type_Tuple();
            	}
            	// NJSParser.g:30:9: (a= typ ( ',' b= typ )* )?
            	int alt2 = 2;
            	int LA2_0 = input.LA(1);

            	// This token set is exactly the set of cases in basetype's switch: IDENT, tokens
            	// 11 and 14, and 17 through 23. Any of them starts a type, so the tuple has at
            	// least one member. Any other token goes straight to the closing parenthesis,
            	// which gives an empty tuple.
            	if ( (LA2_0 == IDENT || LA2_0 == 11 || LA2_0 == 14 || (LA2_0 >= 17 && LA2_0 <= 23)) )
            	{
            	    alt2 = 1;
            	}
            	switch (alt2) 
            	{
            	    case 1 :
            	        // NJSParser.g:30:10: a= typ ( ',' b= typ )*
            	        {
            	        	// Pushes the follow set used for error recovery inside typ. The
            	        	// decrement after the call pops it, and the two must stay paired or
            	        	// later recovery reads the wrong set.
            	        	PushFollow(FOLLOW_typ_in_typeT70);
            	        	a = typ();
            	        	followingStackPointer_--;
            	        	// Checks the failed flag after the follow entry is popped, so the
            	        	// follow stack stays balanced even when a nested rule fails.
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	// Members are added in source order, so "(int, string)" gives a tuple
            	        	// whose first element is Type_Integer and whose second is Type_String.
            	        	value.Add(a);
            	        	}
            	        	// NJSParser.g:31:6: ( ',' b= typ )*
            	        	do 
            	        	{
            	        	    int alt1 = 2;
            	        	    int LA1_0 = input.LA(1);

            	        	    // A comma is the only token that continues the list. Anything else
            	        	    // ends the loop and leaves that token for the closing Match.
            	        	    if ( (LA1_0 == 12) )
            	        	    {
            	        	        alt1 = 1;
            	        	    }

            	        	    // Ends the loop on the first token that is not a comma.
            	        	    if (alt1 != 1)
            	        	    {
            	        	        break;
            	        	    }
            	        	    // NJSParser.g:31:7: ',' b= typ
            	        	    {
            	        	    	// Consumes the comma that this loop just peeked at, then
            	        	    	// parses the next member type.
            	        	    	Match(input,12,FOLLOW_12_in_typeT78); if (failed) return value;
            	        	    	PushFollow(FOLLOW_typ_in_typeT83);
            	        	    	b = typ();
            	        	    	followingStackPointer_--;
            	        	    	if (failed) return value;
            	        	    	if ( backtracking == 0 ) 
            	        	    	{
            	        	    	// Each further member is appended after the first. A trailing
            	        	    	// comma such as "(int,)" fails inside typ, because ')' cannot
            	        	    	// start a type.
            	        	    	value.Add(b);
            	        	    	}

            	        	    }
            	        	} while (true);


            	        }
            	        break;

            	}

            	// The closing parenthesis is required. If it is missing, a RecognitionException
            	// goes to the catch below, and the tuple built so far is returned.
            	Match(input,13,FOLLOW_13_in_typeT98); if (failed) return value;

            }

        }
        catch (RecognitionException re) 
    	{
            // Records the error through the base parser's reporting, then Recover skips input so
            // that parsing can resume after this rule.
            ReportError(re);
            Recover(input,re);
    	}
        finally 
    	{
        }
        // After recovery the value may be null, empty or partly filled, so callers cannot assume a
        // complete tuple.
        return value;
    }
    // $ANTLR end "typeT"

    // $ANTLR start "typeC"
    // NJSParser.g:34:1: typeC returns [Type_ContractByMembers value] : 'contract' '{' ( typ IDENT ';' )* '}' ;
    public NotJavaScript.Tree.Type_ContractByMembers typeC() // throws RecognitionException [1]
    {   
        // Null until the opening keyword matches outside backtracking. Otherwise it holds a
        // member-name to type mapping.
        NotJavaScript.Tree.Type_ContractByMembers value = null;

        IToken IDENT1 = null;
        NotJavaScript.Tree.gType typ2 = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:35:2: ( 'contract' '{' ( typ IDENT ';' )* '}' )
            // NJSParser.g:35:4: 'contract' '{' ( typ IDENT ';' )* '}'
            {
            	// Matches the contract keyword and then builds the empty contract that the loop
            	// fills.
            	Match(input,14,FOLLOW_14_in_typeC115); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	value = new Type_ContractByMembers();
            	}
            	// NJSParser.g:36:4: ( typ IDENT ';' )*
            	do 
            	{
            	    int alt3 = 2;
            	    int LA3_0 = input.LA(1);

            	    // Uses the same start set as in typeT: a member entry is parsed only while the
            	    // next token can begin a type. The closing brace, or any other token, ends the
            	    // loop.
            	    if ( (LA3_0 == IDENT || LA3_0 == 11 || LA3_0 == 14 || (LA3_0 >= 17 && LA3_0 <= 23)) )
            	    {
            	        alt3 = 1;
            	    }

            	    if (alt3 != 1)
            	    {
            	        break;
            	    }
            	    // NJSParser.g:37:3: typ IDENT ';'
            	    {
            	    	PushFollow(FOLLOW_typ_in_typeC124);
            	    	typ2 = typ();
            	    	followingStackPointer_--;
            	    	if (failed) return value;
            	    	// Captures the name token before Match consumes it, because the action
            	    	// below needs its text.
            	    	IDENT1=(IToken)input.LT(1);
            	    	Match(input,IDENT,FOLLOW_IDENT_in_typeC128); if (failed) return value;
            	    	// Each member must end with a semicolon, so "contract { int x; string y;
            	    	// }" yields two mappings.
            	    	Match(input,15,FOLLOW_15_in_typeC130); if (failed) return value;
            	    	if ( backtracking == 0 ) 
            	    	{
            	    	// Maps the member name to its type through Map. What happens to a repeated
            	    	// name depends on Map.
            	    	value.Map(IDENT1.Text, typ2);
            	    	}

            	    }
            	} while (true);

            	// NJSParser.g:38:4: '}'
            	{
            		// The closing brace ends the contract. A missing brace is reported and
            		// recovered, and the contract so far is returned.
            		Match(input,16,FOLLOW_16_in_typeC140); if (failed) return value;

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
    // $ANTLR end "typeC"

    // $ANTLR start "typeE"
    // NJSParser.g:41:1: typeE returns [Type_EnumerationBySet value] : 'enum' IDENT ( ',' IDENT )* 'enum' ;
    public NotJavaScript.Tree.Type_EnumerationBySet typeE() // throws RecognitionException [1]
    {   
        // Null until the opening enum keyword matches outside backtracking. It then collects the
        // listed names in order.
        NotJavaScript.Tree.Type_EnumerationBySet value = null;

        IToken IDENT3 = null;
        IToken IDENT4 = null;

    
        try 
    	{
            // NJSParser.g:42:2: ( 'enum' IDENT ( ',' IDENT )* 'enum' )
            // NJSParser.g:42:4: 'enum' IDENT ( ',' IDENT )* 'enum'
            {
            	// The same token number, 17, is matched to open and to close the enumeration, so
            	// the keyword serves as both delimiters.
            	Match(input,17,FOLLOW_17_in_typeE156); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	    	value = new Type_EnumerationBySet();
            	    
            	}
            	// At least one name is required. For "enum Red, Green enum" the set receives "Red"
            	// first and then "Green".
            	IDENT3=(IToken)input.LT(1);
            	Match(input,IDENT,FOLLOW_IDENT_in_typeE164); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	    	// Adds the first name right after it is matched. Duplicate handling
            	    	// belongs to Add.
            	    	value.Add(IDENT3.Text);
            	    
            	}
            	// NJSParser.g:46:6: ( ',' IDENT )*
            	do 
            	{
            	    int alt4 = 2;
            	    int LA4_0 = input.LA(1);

            	    // Only a comma continues the list of names. Any other token ends the loop and
            	    // must then be the closing keyword.
            	    if ( (LA4_0 == 12) )
            	    {
            	        alt4 = 1;
            	    }

            	    if (alt4 != 1)
            	    {
            	        break;
            	    }
            	    // NJSParser.g:47:7: ',' IDENT
            	    {
            	    	// Consumes the separator and then requires a name, so a trailing comma
            	    	// before the closing keyword raises an error.
            	    	Match(input,12,FOLLOW_12_in_typeE171); if (failed) return value;
            	    	IDENT4=(IToken)input.LT(1);
            	    	Match(input,IDENT,FOLLOW_IDENT_in_typeE175); if (failed) return value;
            	    	if ( backtracking == 0 ) 
            	    	{
            	    	    		value.Add(IDENT4.Text);
            	    	    
            	    	}

            	    }
            	} while (true);

            	// Matches the closing keyword. Without it, error recovery runs and the names
            	// gathered so far are returned.
            	Match(input,17,FOLLOW_17_in_typeE185); if (failed) return value;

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
    // $ANTLR end "typeE"

    // $ANTLR start "basetype"
    // NJSParser.g:53:1: basetype returns [gType value] : ( 'int' | 'bool' | 'string' | 'real' | 'unit' | 'void' | a= IDENT | t= typeT | c= typeC | e= typeE );
    public NotJavaScript.Tree.gType basetype() // throws RecognitionException [1]
    {   
        // Holds the chosen type node. It stays null on a failed or speculative parse.
        NotJavaScript.Tree.gType value = null;

        IToken a = null;
        Type_Tuple t = default(Type_Tuple);

        Type_ContractByMembers c = default(Type_ContractByMembers);

        Type_EnumerationBySet e = default(Type_EnumerationBySet);

    
        try 
    	{
            // NJSParser.g:54:2: ( 'int' | 'bool' | 'string' | 'real' | 'unit' | 'void' | a= IDENT | t= typeT | c= typeC | e= typeE )
            int alt5 = 10;
            // Picks one of ten branches from a single token of lookahead. The keyword tokens 18 to
            // 23, IDENT, and the openers 11, 14 and 17 each map to a separate branch.
            switch ( input.LA(1) ) 
            {
            case 18:
            	{
                alt5 = 1;
                }
                break;
            case 19:
            	{
                alt5 = 2;
                }
                break;
            case 20:
            	{
                alt5 = 3;
                }
                break;
            case 21:
            	{
                alt5 = 4;
                }
                break;
            case 22:
            	{
                alt5 = 5;
                }
                break;
            case 23:
            	{
                alt5 = 6;
                }
                break;
            case IDENT:
            	{
                alt5 = 7;
                }
                break;
            case 11:
            	{
                alt5 = 8;
                }
                break;
            case 14:
            	{
                alt5 = 9;
                }
                break;
            case 17:
            	{
                alt5 = 10;
                }
                break;
            	default:
            	    // While backtracking, a token that matches no case only sets failed, so the
            	    // caller can try another path without an exception.
            	    if (backtracking > 0) {failed = true; return value;}
            	    NoViableAltException nvae_d5s0 =
            	        new NoViableAltException("65:1: basetype returns [gType value] : ( 'int' | 'bool' | 'string' | 'real' | 'unit' | 'void' | a= IDENT | t= typeT | c= typeC | e= typeE );", 5, 0, input);

            	    // Outside backtracking, the exception is caught by this method's own catch.
            	    // The error is reported, input is recovered, and null is returned.
            	    throw nvae_d5s0;
            }

            // The second switch consumes the tokens for the chosen branch and builds the node.
            switch (alt5) 
            {
                case 1 :
                    // NJSParser.g:55:3: 'int'
                    {
                    	Match(input,18,FOLLOW_18_in_basetype200); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = new Type_Integer();
                    	}

                    }
                    break;
                case 2 :
                    // NJSParser.g:57:3: 'bool'
                    {
                    	Match(input,19,FOLLOW_19_in_basetype209); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = new Type_Boolean();
                    	}

                    }
                    break;
                case 3 :
                    // NJSParser.g:59:3: 'string'
                    {
                    	Match(input,20,FOLLOW_20_in_basetype217); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = new Type_String();
                    	}

                    }
                    break;
                case 4 :
                    // NJSParser.g:61:3: 'real'
                    {
                    	Match(input,21,FOLLOW_21_in_basetype224); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = new Type_Real();
                    	}

                    }
                    break;
                case 5 :
                    // NJSParser.g:63:3: 'unit'
                    {
                    	Match(input,22,FOLLOW_22_in_basetype232); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	// Both 'unit' and the 'void' branch below produce Type_Unit, so the two
                    	// keywords are interchangeable in types.
                    	value = new Type_Unit();
                    	}

                    }
                    break;
                case 6 :
                    // NJSParser.g:65:3: 'void'
                    {
                    	Match(input,23,FOLLOW_23_in_basetype240); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	// 'void' builds the same node as 'unit'.
                    	value = new Type_Unit();
                    	}

                    }
                    break;
                case 7 :
                    // NJSParser.g:67:3: a= IDENT
                    {
                    	a=(IToken)input.LT(1);
                    	Match(input,IDENT,FOLLOW_IDENT_in_basetype250); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	// Any identifier becomes a named type that holds only its text. Whether
                    	// that name refers to a declared type is not checked here.
                    	value = new Type_NamedType(a.Text);
                    	}

                    }
                    break;
                case 8 :
                    // NJSParser.g:69:3: t= typeT
                    {
                    	PushFollow(FOLLOW_typeT_in_basetype260);
                    	t = typeT();
                    	followingStackPointer_--;
                    	if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	// A parenthesised type always comes back as a tuple, even with one member,
                    	// so "(int)" is a one-element Type_Tuple and not a plain int.
                    	value = t;
                    	}

                    }
                    break;
                case 9 :
                    // NJSParser.g:71:3: c= typeC
                    {
                    	PushFollow(FOLLOW_typeC_in_basetype270);
                    	c = typeC();
                    	followingStackPointer_--;
                    	if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = c;
                    	}

                    }
                    break;
                case 10 :
                    // NJSParser.g:73:3: e= typeE
                    {
                    	PushFollow(FOLLOW_typeE_in_basetype280);
                    	e = typeE();
                    	followingStackPointer_--;
                    	if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	value = e;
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
    // $ANTLR end "basetype"

    // $ANTLR start "typeA"
    // NJSParser.g:75:1: typeA returns [gType value] : b= basetype ( '[' ']' )* ;
    public NotJavaScript.Tree.gType typeA() // throws RecognitionException [1]
    {   
        // Starts as the base type and is rewrapped once for each "[]" suffix that follows.
        NotJavaScript.Tree.gType value = null;

        NotJavaScript.Tree.gType b = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:77:2: (b= basetype ( '[' ']' )* )
            // NJSParser.g:77:4: b= basetype ( '[' ']' )*
            {
            	PushFollow(FOLLOW_basetype_in_typeA301);
            	b = basetype();
            	followingStackPointer_--;
            	if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	// The base type is stored before the loop so that the array wrapping below can
            	// start from it.
            	value = b;
            	}
            	// NJSParser.g:78:3: ( '[' ']' )*
            	do 
            	{
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);

            	    // Token 24 opens a suffix, and the next Match requires token 25 right after
            	    // it, so only empty bracket pairs are accepted here.
            	    if ( (LA6_0 == 24) )
            	    {
            	        alt6 = 1;
            	    }

            	    if (alt6 != 1)
            	    {
            	        break;
            	    }
            	    // NJSParser.g:79:5: '[' ']'
            	    {
            	    	Match(input,24,FOLLOW_24_in_typeA308); if (failed) return value;
            	    	Match(input,25,FOLLOW_25_in_typeA310); if (failed) return value;
            	    	if ( backtracking == 0 ) 
            	    	{
            	    	// Each pair wraps the current value, so "int[][]" becomes
            	    	// Type_ArrayOf(Type_ArrayOf(Type_Integer)), the innermost wrap coming from
            	    	// the first pair.
            	    	value = new Type_ArrayOf(value);
            	    	}

            	    }
            	} while (true);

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
    // $ANTLR end "typeA"

    // $ANTLR start "typeF"
    // NJSParser.g:81:1: typeF returns [gType value] : a= typeA ( '->' b= typeA )? ;
    public NotJavaScript.Tree.gType typeF() // throws RecognitionException [1]
    {   
        // Holds the left operand type, or a functional type when an arrow follows.
        NotJavaScript.Tree.gType value = null;

        NotJavaScript.Tree.gType a = default(NotJavaScript.Tree.gType);

        NotJavaScript.Tree.gType b = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:82:3: (a= typeA ( '->' b= typeA )? )
            // NJSParser.g:82:5: a= typeA ( '->' b= typeA )?
            {
            	PushFollow(FOLLOW_typeA_in_typeF335);
            	a = typeA();
            	followingStackPointer_--;
            	if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	value = a;
            	}
            	// NJSParser.g:83:4: ( '->' b= typeA )?
            	int alt7 = 2;
            	int LA7_0 = input.LA(1);

            	// The arrow is optional and taken at most once. Both sides are parsed by typeA, so
            	// in "int -> int -> int" the second arrow is left for the caller. A nested
            	// function type needs parentheses, and those produce a tuple.
            	if ( (LA7_0 == 26) )
            	{
            	    alt7 = 1;
            	}
            	switch (alt7) 
            	{
            	    case 1 :
            	        // NJSParser.g:84:5: '->' b= typeA
            	        {
            	        	Match(input,26,FOLLOW_26_in_typeF346); if (failed) return value;
            	        	PushFollow(FOLLOW_typeA_in_typeF350);
            	        	b = typeA();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	// Builds a function type from the left type and the right type. For
            	        	// example, "int[] -> bool" gives
            	        	// Type_Functional(Type_ArrayOf(Type_Integer), Type_Boolean).
            	        	value = new Type_Functional(value, b);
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
    // $ANTLR end "typeF"

    // $ANTLR start "typ"
    // NJSParser.g:88:1: typ returns [gType value] : t= typeF ;
    public NotJavaScript.Tree.gType typ() // throws RecognitionException [1]
    {   
        // The entry point for every type. It passes typeF's result through unchanged, so callers
        // get one stable rule to call.
        NotJavaScript.Tree.gType value = null;

        NotJavaScript.Tree.gType t = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:89:3: (t= typeF )
            // NJSParser.g:89:5: t= typeF
            {
            	// Delegates to typeF with the usual follow-stack push and pop around the call.
            	PushFollow(FOLLOW_typeF_in_typ375);
            	t = typeF();
            	followingStackPointer_--;
            	if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	value = t;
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
    // $ANTLR end "typ"

    // $ANTLR start "field"
    // NJSParser.g:92:1: field returns [Field value] : t= typ IDENT ;
    public NotJavaScript.Tree.Field field() // throws RecognitionException [1]
    {   
        // A field is a type followed by a name. It stays null if either part fails.
        NotJavaScript.Tree.Field value = null;

        IToken IDENT5 = null;
        NotJavaScript.Tree.gType t = default(NotJavaScript.Tree.gType);

    
        try 
    	{
            // NJSParser.g:93:3: (t= typ IDENT )
            // NJSParser.g:93:5: t= typ IDENT
            {
            	PushFollow(FOLLOW_typ_in_field400);
            	t = typ();
            	followingStackPointer_--;
            	if (failed) return value;
            	// Reads the name token before Match consumes it, so that its text can be stored in
            	// the new Field.
            	IDENT5=(IToken)input.LT(1);
            	Match(input,IDENT,FOLLOW_IDENT_in_field404); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	// Builds a Field from the name and the type. "int[] xs" gives a field named "xs"
            	// of type Type_ArrayOf(Type_Integer).
            	value = new Field(IDENT5.Text, t);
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
    // $ANTLR end "field"

    // $ANTLR start "args"
    // NJSParser.g:95:1: args returns [Arguments value] : '(' (f= field ( ',' g= field )* )? ')' ;
    public NotJavaScript.Tree.Arguments args() // throws RecognitionException [1]
    {   
        // A parenthesised, comma-separated list of fields. Empty parentheses give an empty
        // Arguments object, not null.
        NotJavaScript.Tree.Arguments value = null;

        NotJavaScript.Tree.Field f = default(NotJavaScript.Tree.Field);

        NotJavaScript.Tree.Field g = default(NotJavaScript.Tree.Field);

    
        try 
    	{
            // NJSParser.g:96:2: ( '(' (f= field ( ',' g= field )* )? ')' )
            // NJSParser.g:96:4: '(' (f= field ( ',' g= field )* )? ')'
            {
            	Match(input,11,FOLLOW_11_in_args424); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	value = new Arguments();
            	}
            	// NJSParser.g:97:3: (f= field ( ',' g= field )* )?
            	int alt9 = 2;
            	int LA9_0 = input.LA(1);

            	// Same type start set as in typeT, because each argument begins with its type. Any
            	// other token leads straight to the closing parenthesis.
            	if ( (LA9_0 == IDENT || LA9_0 == 11 || LA9_0 == 14 || (LA9_0 >= 17 && LA9_0 <= 23)) )
            	{
            	    alt9 = 1;
            	}
            	switch (alt9) 
            	{
            	    case 1 :
            	        // NJSParser.g:98:4: f= field ( ',' g= field )*
            	        {
            	        	PushFollow(FOLLOW_field_in_args436);
            	        	f = field();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	// Arguments are appended in source order, so the positions in the list
            	        	// follow the order of declaration.
            	        	value.Add(f);
            	        	}
            	        	// NJSParser.g:99:5: ( ',' g= field )*
            	        	do 
            	        	{
            	        	    int alt8 = 2;
            	        	    int LA8_0 = input.LA(1);

            	        	    if ( (LA8_0 == 12) )
            	        	    {
            	        	        alt8 = 1;
            	        	    }

            	        	    if (alt8 != 1)
            	        	    {
            	        	        break;
            	        	    }
            	        	    // NJSParser.g:100:6: ',' g= field
            	        	    {
            	        	    	Match(input,12,FOLLOW_12_in_args444); if (failed) return value;
            	        	    	PushFollow(FOLLOW_field_in_args448);
            	        	    	g = field();
            	        	    	followingStackPointer_--;
            	        	    	if (failed) return value;
            	        	    	if ( backtracking == 0 ) 
            	        	    	{
            	        	    	value.Add(g);
            	        	    	}

            	        	    }
            	        	} while (true);


            	        }
            	        break;

            	}

            	// A missing closing parenthesis is reported and recovered here, and the fields
            	// collected so far are returned.
            	Match(input,13,FOLLOW_13_in_args461); if (failed) return value;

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
    // $ANTLR end "args"

    // $ANTLR start "constant"
    // NJSParser.g:103:1: constant returns [Expression value] : ( 'null' | 'false' | 'true' | 'pi' | 'euler' | 'nil' | '`' x= IDENT '`' | a= INTEGER '.' b= INTEGER | a= INTEGER | a= STCON );
    public NotJavaScript.Tree.Expression constant() // throws RecognitionException [1]
    {   
        // Holds the constant node for the matched literal or keyword. It stays null on failure or
        // while backtracking.
        NotJavaScript.Tree.Expression value = null;

        IToken x = null;
        IToken a = null;
        IToken b = null;

    
        try 
    	{
            // NJSParser.g:104:2: ( 'null' | 'false' | 'true' | 'pi' | 'euler' | 'nil' | '`' x= IDENT '`' | a= INTEGER '.' b= INTEGER | a= INTEGER | a= STCON )
            int alt10 = 10;
            switch ( input.LA(1) ) 
            {
            case 27:
            	{
                alt10 = 1;
                }
                break;
            case 28:
            	{
                alt10 = 2;
                }
                break;
            case 29:
            	{
                alt10 = 3;
                }
                break;
            case 30:
            	{
                alt10 = 4;
                }
                break;
            case 31:
            	{
                alt10 = 5;
                }
                break;
            case 32:
            	{
                alt10 = 6;
                }
                break;
            case 33:
            	{
                alt10 = 7;
                }
                break;
            case INTEGER:
            	{
                // An INTEGER token alone cannot choose between a real literal and a plain integer,
                // so up to two more tokens are examined.
                int LA10_8 = input.LA(2);

                // Token 34 is the '.' between the two INTEGER parts of a real literal. The token
                // after it decides the branch.
                if ( (LA10_8 == 34) )
                {
                    // Looks at the token after the dot: a second INTEGER means a real literal, and
                    // an IDENT means the dot belongs to something after the integer.
                    int LA10_22 = input.LA(3);

                    if ( (LA10_22 == INTEGER) )
                    {
                        alt10 = 8;
                    }
                    else if ( (LA10_22 == IDENT) )
                    {
                        // For input such as "3.foo", only the INTEGER is taken as the constant.
                        // The dot and the name stay in the stream for the caller.
                        alt10 = 9;
                    }
                    else 
                    {
                        if (backtracking > 0) {failed = true; return value;}
                        NoViableAltException nvae_d10s10 =
                            new NoViableAltException("123:1: constant returns [Expression value] : ( 'null' | 'false' | 'true' | 'pi' | 'euler' | 'nil' | '`' x= IDENT '`' | a= INTEGER '.' b= INTEGER | a= INTEGER | a= STCON );", 10, 10, input);

                        throw nvae_d10s10;
                    }
                }
                else if ( ((LA10_8 >= 11 && LA10_8 <= 13) || (LA10_8 >= 15 && LA10_8 <= 16) || (LA10_8 >= 24 && LA10_8 <= 25) || LA10_8 == 36 || (LA10_8 >= 38 && LA10_8 <= 43) || LA10_8 == 50 || (LA10_8 >= 52 && LA10_8 <= 73)) )
                {
                    // These tokens may follow a bare integer, so the integer branch is chosen. Any
                    // other following token is rejected below.
                    alt10 = 9;
                }
                else 
                {
                    // While backtracking, an integer followed by a token outside the accepted set
                    // only sets failed and returns null.
                    if (backtracking > 0) {failed = true; return value;}
                    NoViableAltException nvae_d10s8 =
                        new NoViableAltException("123:1: constant returns [Expression value] : ( 'null' | 'false' | 'true' | 'pi' | 'euler' | 'nil' | '`' x= IDENT '`' | a= INTEGER '.' b= INTEGER | a= INTEGER | a= STCON );", 10, 8, input);

                    throw nvae_d10s8;
                }
                }
                break;
            case STCON:
            	{
                alt10 = 10;
                }
                break;
            	default:
            	    // A token that starts no constant form reaches this branch. The exception is
            	    // caught by this method's own catch, which returns null after recovery.
            	    if (backtracking > 0) {failed = true; return value;}
            	    NoViableAltException nvae_d10s0 =
            	        new NoViableAltException("123:1: constant returns [Expression value] : ( 'null' | 'false' | 'true' | 'pi' | 'euler' | 'nil' | '`' x= IDENT '`' | a= INTEGER '.' b= INTEGER | a= INTEGER | a= STCON );", 10, 0, input);

            	    throw nvae_d10s0;
            }

            switch (alt10) 
            {
                case 1 :
                    // NJSParser.g:105:2: 'null'
                    {
                    	Match(input,27,FOLLOW_27_in_constant480); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_Null();
                    	    
                    	}

                    }
                    break;
                case 2 :
                    // NJSParser.g:107:4: 'false'
                    {
                    	Match(input,28,FOLLOW_28_in_constant490); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_Boolean(false);
                    	    
                    	}

                    }
                    break;
                case 3 :
                    // NJSParser.g:109:4: 'true'
                    {
                    	Match(input,29,FOLLOW_29_in_constant500); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_Boolean(true);
                    	    
                    	}

                    }
                    break;
                case 4 :
                    // NJSParser.g:111:4: 'pi'
                    {
                    	Match(input,30,FOLLOW_30_in_constant512); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	// The 'pi' keyword becomes a fixed double close to pi. It is not
                    	    	// computed at parse time.
                    	    	value = new Constant_Real(3.1415926535897931);
                    	    
                    	}

                    }
                    break;
                case 5 :
                    // NJSParser.g:113:4: 'euler'
                    {
                    	Match(input,31,FOLLOW_31_in_constant525); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_Real(2.7182818284590451);
                    	    
                    	}

                    }
                    break;
                case 6 :
                    // NJSParser.g:115:4: 'nil'
                    {
                    	Match(input,32,FOLLOW_32_in_constant537); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_Nil();
                    	    
                    	}

                    }
                    break;
                case 7 :
                    // NJSParser.g:117:4: '`' x= IDENT '`'
                    {
                    	Match(input,33,FOLLOW_33_in_constant547); if (failed) return value;
                    	x=(IToken)input.LT(1);
                    	Match(input,IDENT,FOLLOW_IDENT_in_constant551); if (failed) return value;
                    	Match(input,33,FOLLOW_33_in_constant553); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	value = new Constant_EnumInstance(x.Text);
                    	    
                    	}

                    }
                    break;
                case 8 :
                    // NJSParser.g:119:4: a= INTEGER '.' b= INTEGER
                    {
                    	a=(IToken)input.LT(1);
                    	Match(input,INTEGER,FOLLOW_INTEGER_in_constant564); if (failed) return value;
                    	Match(input,34,FOLLOW_34_in_constant566); if (failed) return value;
                    	b=(IToken)input.LT(1);
                    	Match(input,INTEGER,FOLLOW_INTEGER_in_constant570); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	// Rebuilds the literal text from both parts and parses it with the
                    	    	// invariant culture, so the dot is read as the decimal point under
                    	    	// any locale. For example, "3" and "14" give "3.14", which parses
                    	    	// to 3.14.
                    	    	value = new Constant_Real(Double.Parse(a.Text + "." + b.Text, System.Globalization.CultureInfo.InvariantCulture));
                    	    
                    	}

                    }
                    break;
                case 9 :
                    // NJSParser.g:121:4: a= INTEGER
                    {
                    	a=(IToken)input.LT(1);
                    	Match(input,INTEGER,FOLLOW_INTEGER_in_constant580); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	// The integer keeps its raw token text. Conversion and range
                    	    	// checks, if any, belong to Constant_Integer.
                    	    	value = new Constant_Integer(a.Text);
                    	    
                    	}

                    }
                    break;
                case 10 :
                    // NJSParser.g:123:5: a= STCON
                    {
                    	a=(IToken)input.LT(1);
                    	Match(input,STCON,FOLLOW_STCON_in_constant591); if (failed) return value;
                    	if ( backtracking == 0 ) 
                    	{
                    	    	// Passes the STCON token text unchanged. Any quote or escape
                    	    	// handling belongs to Constant_String.
                    	    	value = new Constant_String(a.Text);
                    	    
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
    // $ANTLR end "constant"

    // $ANTLR start "inline_func"
    // NJSParser.g:127:1: inline_func returns [InlineFunction value] : f= 'fun' typ args block ;
    public NotJavaScript.Tree.InlineFunction inline_func() // throws RecognitionException [1]
    {   
        // An inline function: the fun keyword, then a return type, an argument list and a body
        // block, parsed in that fixed order.
        NotJavaScript.Tree.InlineFunction value = null;

        IToken f = null;
        NotJavaScript.Tree.gType typ6 = default(NotJavaScript.Tree.gType);

        NotJavaScript.Tree.Arguments args7 = default(NotJavaScript.Tree.Arguments);

        NotJavaScript.Tree.Block block8 = default(NotJavaScript.Tree.Block);

    
        try 
    	{
            // NJSParser.g:128:2: (f= 'fun' typ args block )
            // NJSParser.g:128:4: f= 'fun' typ args block
            {
            	// Keeps the keyword token so that its line and column can serve as the debug
            	// position of the whole function.
            	f=(IToken)input.LT(1);
            	Match(input,35,FOLLOW_35_in_inline_func614); if (failed) return value;
            	PushFollow(FOLLOW_typ_in_inline_func618);
            	typ6 = typ();
            	followingStackPointer_--;
            	if (failed) return value;
            	PushFollow(FOLLOW_args_in_inline_func622);
            	args7 = args();
            	followingStackPointer_--;
            	if (failed) return value;
            	PushFollow(FOLLOW_block_in_inline_func626);
            	block8 = block();
            	followingStackPointer_--;
            	if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	// Builds the node only after the type, the arguments and the block have all
            	// succeeded, and places it at the position of the fun keyword.
            	value = new InlineFunction(typ6, args7, block8, new DebugInformation(f.Line, f.CharPositionInLine));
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
    // $ANTLR end "inline_func"

    // $ANTLR start "inline_array"
    // NJSParser.g:132:1: inline_array returns [InlineArray value] : a= '[' (b+= expr ( ',' c+= expr )* )? g= ']' ;
    public NotJavaScript.Tree.InlineArray inline_array() // throws RecognitionException [1]
    {   
        // An array literal in brackets. It is created as soon as the opening bracket matches and
        // filled one expression at a time.
        NotJavaScript.Tree.InlineArray value = null;

        IToken a = null;
        IToken g = null;
        NotJavaScript.Tree.Expression b = default(NotJavaScript.Tree.Expression);

        NotJavaScript.Tree.Expression c = default(NotJavaScript.Tree.Expression);

    
        try 
    	{
            // NJSParser.g:133:2: (a= '[' (b+= expr ( ',' c+= expr )* )? g= ']' )
            // NJSParser.g:133:4: a= '[' (b+= expr ( ',' c+= expr )* )? g= ']'
            {
            	// Keeps the opening bracket token, because its position becomes the start of the
            	// debug range.
            	a=(IToken)input.LT(1);
            	Match(input,24,FOLLOW_24_in_inline_array648); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	 value = new InlineArray();
            	}
            	// NJSParser.g:134:3: (b+= expr ( ',' c+= expr )* )?
            	int alt12 = 2;
            	int LA12_0 = input.LA(1);

            	// When the next token is in this set, at least one element expression is parsed.
            	// Any other token goes directly to the closing bracket, which gives an empty
            	// array.
            	if ( ((LA12_0 >= IDENT && LA12_0 <= STCON) || LA12_0 == 11 || LA12_0 == 14 || LA12_0 == 24 || (LA12_0 >= 27 && LA12_0 <= 33) || LA12_0 == 35 || LA12_0 == 37 || LA12_0 == 46 || (LA12_0 >= 50 && LA12_0 <= 51)) )
            	{
            	    alt12 = 1;
            	}
            	switch (alt12) 
            	{
            	    case 1 :
            	        // NJSParser.g:135:4: b+= expr ( ',' c+= expr )*
            	        {
            	        	PushFollow(FOLLOW_expr_in_inline_array665);
            	        	b = expr();
            	        	followingStackPointer_--;
            	        	if (failed) return value;
            	        	if ( backtracking == 0 ) 
            	        	{
            	        	// Each element is added right after it is parsed, so the order of
            	        	// elements follows the source. "[1, 2]" adds the constant 1 and then
            	        	// 2.
            	        	value.Add(b);
            	        	}
            	        	// NJSParser.g:136:5: ( ',' c+= expr )*
            	        	do 
            	        	{
            	        	    int alt11 = 2;
            	        	    int LA11_0 = input.LA(1);

            	        	    if ( (LA11_0 == 12) )
            	        	    {
            	        	        alt11 = 1;
            	        	    }

            	        	    if (alt11 != 1)
            	        	    {
            	        	        break;
            	        	    }
            	        	    // NJSParser.g:137:6: ',' c+= expr
            	        	    {
            	        	    	Match(input,12,FOLLOW_12_in_inline_array674); if (failed) return value;
            	        	    	PushFollow(FOLLOW_expr_in_inline_array678);
            	        	    	c = expr();
            	        	    	followingStackPointer_--;
            	        	    	if (failed) return value;
            	        	    	if ( backtracking == 0 ) 
            	        	    	{
            	        	    	value.Add(c);
            	        	    	}

            	        	    }
            	        	} while (true);


            	        }
            	        break;

            	}

            	// Keeps the closing bracket token so that the range can end at its position.
            	g=(IToken)input.LT(1);
            	Match(input,25,FOLLOW_25_in_inline_array695); if (failed) return value;
            	if ( backtracking == 0 ) 
            	{
            	    	// The debug range runs from the line and column of the '[' to those of the
            	    	// ']'. It is set only when both brackets matched outside backtracking.
            	    	value.SetDebug(new DebugRange(a.Line, a.CharPositionInLine, g.Line, g.CharPositionInLine));
            	    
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
        // After a recovered error the array may lack its debug range and some elements, and it is
        // null if the opening bracket failed.
        return value;
    }
    // $ANTLR end "inline_array"

 
    
}
}
