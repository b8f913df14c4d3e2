/*
 * Parses the top-level declarations of a source file into GlobalDecl nodes. file loops over
 * global, which looks at one token, or two after 'link', to pick func, contract, service, useg,
 * link or enumz. Each of those matches its tokens in order and builds one node. All the rules
 * share the recognizer's failed and backtracking state: while backtracking is above zero no node
 * is built and a mismatch sets failed instead of throwing, so every rule checks failed after each
 * step and returns at once. The synpred methods try a fragment at a marked position, rewind, and
 * report only whether it matched.
 */
namespace NotJavaScript.Parser {
using System;
using Antlr.Runtime;
using System.Collections.Generic;
using NotJavaScript.Tree;

public partial class NJSParserParser : Parser
{
    // $ANTLR start func
    // NJS.g: func returns [GlobalDecl value] : p= funcprop t= typ n= IDENT a= args ( ';' | b= block ) ;
    public GlobalDecl func() // throws RecognitionException [1]
    {   
        // Stays null unless the final action runs, so a caller gets null after a caught error or
        // while backtracking.
        GlobalDecl value = null;

        IToken n = null;
        FunctionProperties p = null;
        gType t = null;
        Arguments a = null;
        Block b = null;

        try 
        {
        	// NJS.g: p= funcprop t= typ n= IDENT a= args ( ';' | b= block )
        	{
        		// The follow set pushed before each sub-rule call is used by error recovery to
        		// resync. The pop comes right after the call and before the failed check, so the
        		// stack stays balanced whether or not the sub-rule matched.
        		PushFollow(FOLLOW_funcprop_in_func3088);
        		p = funcprop();
        		followingStackPointer_--;
        		if (failed) return value;
        		PushFollow(FOLLOW_typ_in_func3092);
        		t = typ();
        		followingStackPointer_--;
        		if (failed) return value;
        		// The IDENT token is taken with LT(1) before Match consumes it, so n.Text is still
        		// there for the action at the end of the rule.
        		n = (IToken)input.LT(1);
        		Match(input,IDENT,FOLLOW_IDENT_in_func3096); if (failed) return value;
        		PushFollow(FOLLOW_args_in_func3100);
        		a = args();
        		followingStackPointer_--;
        		if (failed) return value;
        		// NJS.g: ( ';' | b= block )
        		int alt60 = 2;
        		// One token of lookahead picks the ending: the ';' of the first alternative makes
        		// a prototype, and the token tested in the else-if starts a block.
        		int LA60_0 = input.LA(1);

        		if ( (LA60_0 == 15) )
        		{
        			alt60 = 1;
        		}
        		else if ( (LA60_0 == 14) )
        		{
        			alt60 = 2;
        		}
        		else 
        		{
        			// While backtracking, a token that starts neither ending sets failed and
        			// returns null instead of throwing, so a predicate can try this rule without
        			// any error being reported.
        			if ( backtracking > 0 ) {failed = true; return value;}
        			NoViableAltException nvae_d60s0 =
        				new NoViableAltException("func: ( ';' | b= block )", 60, 0, input);

        			throw nvae_d60s0;
        		}
        		switch (alt60) 
        		{
        		    case 1 :
        		        // NJS.g: ';'
        		        {
        		        	Match(input,15,FOLLOW_15_in_func3106); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  // A prototype is built from the type, name and arguments only; p is
        		        	  // parsed above but not passed here.
        		        	  value = new NamedPrototype(t, n.Text, a);
        		        	}

        		        }
        		        break;
        		    case 2 :
        		        // NJS.g: b= block
        		        {
        		        	PushFollow(FOLLOW_block_in_func3116);
        		        	b = block();
        		        	followingStackPointer_--;
        		        	if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  // A body gives a NamedFunction, which also receives the properties p
        		        	  // and the block b.
        		        	  value = new NamedFunction(p, t, n.Text, a, b);
        		        	}

        		        }
        		        break;

        		}


        	}

        }
        catch (RecognitionException re) 
        {
        	// Outside backtracking, a syntax error is reported and the input resynced. The rule
        	// then returns value, which is still null here because value is only set in the last
        	// step.
        	ReportError(re);
        	Recover(input,re);
        }
        finally 
        {
        }
        return value;
    }

    // $ANTLR start enumz
    // NJS.g: enumz returns [NamedEnumeration value] : 'enum' n= IDENT e= typeE ( ';' )* ;
    public NamedEnumeration enumz() // throws RecognitionException [1]
    {   
        NamedEnumeration value = null;

        IToken n = null;
        Type_EnumerationBySet e = null;

        try 
        {
        	// NJS.g: 'enum' n= IDENT e= typeE ( ';' )*
        	{
        		// The grammar comment pairs token 88 with 'enum', so only that token can start
        		// this rule.
        		Match(input,88,FOLLOW_88_in_enumz3139); if (failed) return value;
        		n = (IToken)input.LT(1);
        		Match(input,IDENT,FOLLOW_IDENT_in_enumz3143); if (failed) return value;
        		PushFollow(FOLLOW_typeE_in_enumz3147);
        		e = typeE();
        		followingStackPointer_--;
        		if (failed) return value;
        		// The node is built as soon as the enumeration type is parsed, before the trailing
        		// semicolons, which add nothing to it.
        		if ( backtracking == 0 ) 
        		{
        		  value = new NamedEnumeration(n.Text, e);
        		}
        		// NJS.g: ( ';' )*
        		do 
        		{
        		    // Zero or more ';' may follow. Each pass looks at one token and leaves the
        		    // loop on anything else: with two semicolons after the type, both are consumed
        		    // and the loop ends at the third token.
        		    int alt61 = 2;
        		    int LA61_0 = input.LA(1);

        		    if ( (LA61_0 == 15) )
        		    {
        		        alt61 = 1;
        		    }


        		    switch (alt61) 
        		    {
        			case 1 :
        			    // NJS.g: ';'
        			    {
        			    	Match(input,15,FOLLOW_15_in_enumz3154); if (failed) return value;

        			    }
        			    break;

        			default:
        			    goto loop61;
        	        }
        	    } while (true);

        	    loop61:
        		;	// Stops C# compiler whining that label 'loop61' has no statements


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

    // $ANTLR start contract
    // NJS.g: contract returns [NamedContractType value] : ( 'contract' n= IDENT | 'link' 'contract' n= IDENT ) '{' (t= typ m= IDENT ';' )* '}' ( ';' )* ;
    public NamedContractType contract() // throws RecognitionException [1]
    {   
        NamedContractType value = null;

        IToken n = null;
        IToken m = null;
        gType t = null;

        try 
        {
        	// NJS.g: ( 'contract' n= IDENT | 'link' 'contract' n= IDENT ) '{' (t= typ m= IDENT ';' )* '}' ( ';' )*
        	{
        		// NJS.g: ( 'contract' n= IDENT | 'link' 'contract' n= IDENT )
        		int alt62 = 2;
        		int LA62_0 = input.LA(1);

        		// 'contract' starts the plain form and 'link' the linked form. The bool passed to
        		// NamedContractType records which form matched: false for the plain one, true for
        		// the linked one.
        		if ( (LA62_0 == 89) )
        		{
        			alt62 = 1;
        		}
        		else if ( (LA62_0 == 90) )
        		{
        			alt62 = 2;
        		}
        		else 
        		{
        			if ( backtracking > 0 ) {failed = true; return value;}
        			NoViableAltException nvae_d62s0 =
        				new NoViableAltException("contract: ( 'contract' n= IDENT | 'link' 'contract' n= IDENT )", 62, 0, input);

        			throw nvae_d62s0;
        		}
        		switch (alt62) 
        		{
        		    case 1 :
        		        // NJS.g: 'contract' n= IDENT
        		        {
        		        	Match(input,89,FOLLOW_89_in_contract3176); if (failed) return value;
        		        	n = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_contract3180); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  value = new NamedContractType(false, n.Text);
        		        	}

        		        }
        		        break;
        		    case 2 :
        		        // NJS.g: 'link' 'contract' n= IDENT
        		        {
        		        	Match(input,90,FOLLOW_90_in_contract3189); if (failed) return value;
        		        	// In the linked form, 'contract' must follow 'link' directly, or a
        		        	// mismatch is raised.
        		        	Match(input,89,FOLLOW_89_in_contract3191); if (failed) return value;
        		        	n = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_contract3195); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  value = new NamedContractType(true, n.Text);
        		        	}

        		        }
        		        break;

        		}

        		// The member loop needs value from the header action above, because each member is
        		// added to value.Contract.
        		Match(input,14,FOLLOW_14_in_contract3205); if (failed) return value;
        		// NJS.g: (t= typ m= IDENT ';' )*
        		do 
        		{
        		    int alt63 = 2;
        		    int LA63_0 = input.LA(1);

        		    // A member starts with any token that can begin typ. This is the set global
        		    // uses to choose func, without 85 to 87, so a member has no properties before
        		    // its type.
        		    if ( (LA63_0 == IDENT || LA63_0 == 11 || LA63_0 == 14 || (LA63_0 >= 17 && LA63_0 <= 23)) )
        		    {
        		        alt63 = 1;
        		    }


        		    switch (alt63) 
        		    {
        			case 1 :
        			    // NJS.g: t= typ m= IDENT ';'
        			    {
        			    	PushFollow(FOLLOW_typ_in_contract3211);
        			    	t = typ();
        			    	followingStackPointer_--;
        			    	if (failed) return value;
        			    	m = (IToken)input.LT(1);
        			    	Match(input,IDENT,FOLLOW_IDENT_in_contract3215); if (failed) return value;
        			    	Match(input,15,FOLLOW_15_in_contract3217); if (failed) return value;
        			    	if ( backtracking == 0 ) 
        			    	{
        			    	  // Each member maps its name to its parsed type in the contract. For
        			    	  // example, a member declared with type t and name m calls Map with
        			    	  // m.Text and t.
        			    	  value.Contract.Map(m.Text, t);
        			    	}

        			    }
        			    break;

        			default:
        			    goto loop63;
        	        }
        	    } while (true);

        	    loop63:
        		;	// Stops C# compiler whining that label 'loop63' has no statements

        		// The closing brace is only reached once the next token can no longer start a
        		// member. Any other token here raises a mismatch, which is handled below.
        		Match(input,16,FOLLOW_16_in_contract3227); if (failed) return value;
        		// NJS.g: ( ';' )*
        		do 
        		{
        		    int alt64 = 2;
        		    int LA64_0 = input.LA(1);

        		    if ( (LA64_0 == 15) )
        		    {
        		        alt64 = 1;
        		    }


        		    switch (alt64) 
        		    {
        			case 1 :
        			    // NJS.g: ';'
        			    {
        			    	Match(input,15,FOLLOW_15_in_contract3230); if (failed) return value;

        			    }
        			    break;

        			default:
        			    goto loop64;
        	        }
        	    } while (true);

        	    loop64:
        		;	// Stops C# compiler whining that label 'loop64' has no statements


        	}

        }
        catch (RecognitionException re) 
        {
        	// A contract can come back partly filled: members mapped before the error stay in
        	// value.
        	ReportError(re);
        	Recover(input,re);
        }
        finally 
        {
        }
        return value;
    }

    // $ANTLR start service
    // NJS.g: service returns [GlobalDecl value] : 'service' (a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'export' a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'include' i= IDENT ';' ) ;
    public GlobalDecl service() // throws RecognitionException [1]
    {   
        GlobalDecl value = null;

        IToken a = null;
        IToken b = null;
        IToken i = null;
        gType t = null;

        try 
        {
        	// NJS.g: 'service' (a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'export' a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'include' i= IDENT ';' )
        	{
        		// Token 91 is the 'service' of the grammar comment; the form comes from the token
        		// after it.
        		Match(input,91,FOLLOW_91_in_service3249); if (failed) return value;
        		// NJS.g: (a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'export' a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'include' i= IDENT ';' )
        		int alt65 = 3;
        		// An IDENT picks the import form, 85 ('export') the export form and 94 ('include')
        		// the include form. Any other token is a syntax error, or a failure while
        		// backtracking.
        		switch ( input.LA(1) ) 
        		{
        		case IDENT:
        		    {
        		    alt65 = 1;
        		    }
        		    break;
        		case 85:
        		    {
        		    alt65 = 2;
        		    }
        		    break;
        		case 94:
        		    {
        		    alt65 = 3;
        		    }
        		    break;
        			default:
        			    if ( backtracking > 0 ) {failed = true; return value;}
        			    NoViableAltException nvae_d65s0 =
        			        new NoViableAltException("service: (a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'export' a= IDENT 'as' b= IDENT 'under' t= typ ';' | 'include' i= IDENT ';' )", 65, 0, input);

        			    throw nvae_d65s0;
        		}

        		switch (alt65) 
        		{
        		    case 1 :
        		        // NJS.g: a= IDENT 'as' b= IDENT 'under' t= typ ';'
        		        {
        		        	a = (IToken)input.LT(1);
        		        	// Both names are plain IDENT tokens, separated by 'as' (92) and
        		        	// followed by 'under' (93), and then the type.
        		        	Match(input,IDENT,FOLLOW_IDENT_in_service3256); if (failed) return value;
        		        	Match(input,92,FOLLOW_92_in_service3258); if (failed) return value;
        		        	b = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_service3262); if (failed) return value;
        		        	Match(input,93,FOLLOW_93_in_service3264); if (failed) return value;
        		        	PushFollow(FOLLOW_typ_in_service3268);
        		        	t = typ();
        		        	followingStackPointer_--;
        		        	if (failed) return value;
        		        	Match(input,15,FOLLOW_15_in_service3270); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  // The import and export forms share the shape 'a as b under type'
        		        	  // and differ only in this flag: false here, true in the export
        		        	  // branch.
        		        	  value = new ServiceImport(false, a.Text, b.Text, t);
        		        	}

        		        }
        		        break;
        		    case 2 :
        		        // NJS.g: 'export' a= IDENT 'as' b= IDENT 'under' t= typ ';'
        		        {
        		        	// The export form consumes 'export' first, then matches exactly what
        		        	// the import branch does.
        		        	Match(input,85,FOLLOW_85_in_service3279); if (failed) return value;
        		        	a = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_service3283); if (failed) return value;
        		        	Match(input,92,FOLLOW_92_in_service3285); if (failed) return value;
        		        	b = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_service3289); if (failed) return value;
        		        	Match(input,93,FOLLOW_93_in_service3291); if (failed) return value;
        		        	PushFollow(FOLLOW_typ_in_service3295);
        		        	t = typ();
        		        	followingStackPointer_--;
        		        	if (failed) return value;
        		        	Match(input,15,FOLLOW_15_in_service3297); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  value = new ServiceImport(true, a.Text, b.Text, t);
        		        	}

        		        }
        		        break;
        		    case 3 :
        		        // NJS.g: 'include' i= IDENT ';'
        		        {
        		        	Match(input,94,FOLLOW_94_in_service3306); if (failed) return value;
        		        	i = (IToken)input.LT(1);
        		        	Match(input,IDENT,FOLLOW_IDENT_in_service3310); if (failed) return value;
        		        	Match(input,15,FOLLOW_15_in_service3312); if (failed) return value;
        		        	if ( backtracking == 0 ) 
        		        	{
        		        	  // Include needs only a name and ends with ';'; it builds a
        		        	  // ServiceInclude.
        		        	  value = new ServiceInclude(i.Text);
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

    // $ANTLR start link
    // NJS.g: link returns [LinkInto value] : 'link' i= IDENT '->' t= typ ';' ;
    public LinkInto link() // throws RecognitionException [1]
    {   
        LinkInto value = null;

        IToken i = null;
        gType t = null;

        try 
        {
        	// NJS.g: 'link' i= IDENT '->' t= typ ';'
        	{
        		// 'link', a name, '->' as token 26 by the grammar comment, a type and ';' give a
        		// LinkInto pairing the name with the type.
        		Match(input,90,FOLLOW_90_in_link3336); if (failed) return value;
        		i = (IToken)input.LT(1);
        		Match(input,IDENT,FOLLOW_IDENT_in_link3343); if (failed) return value;
        		Match(input,26,FOLLOW_26_in_link3345); if (failed) return value;
        		PushFollow(FOLLOW_typ_in_link3349);
        		t = typ();
        		followingStackPointer_--;
        		if (failed) return value;
        		Match(input,15,FOLLOW_15_in_link3351); if (failed) return value;
        		if ( backtracking == 0 ) 
        		{
        		  value = new LinkInto(i.Text, t);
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

    // $ANTLR start useg
    // NJS.g: useg returns [UsingNamespace value] : 'use' i= IDENT ';' ;
    public UsingNamespace useg() // throws RecognitionException [1]
    {   
        UsingNamespace value = null;

        IToken i = null;

        try 
        {
        	// NJS.g: 'use' i= IDENT ';'
        	{
        		// 'use', one IDENT and ';' make a UsingNamespace holding that name.
        		Match(input,95,FOLLOW_95_in_useg3376); if (failed) return value;
        		i = (IToken)input.LT(1);
        		Match(input,IDENT,FOLLOW_IDENT_in_useg3380); if (failed) return value;
        		Match(input,15,FOLLOW_15_in_useg3382); if (failed) return value;
        		if ( backtracking == 0 ) 
        		{
        		  value = new UsingNamespace(i.Text);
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

    // $ANTLR start global
    // NJS.g: global returns [GlobalDecl value] : (a= func | b= contract | c= service | d= useg | e= link | f= enumz );
    public GlobalDecl global() // throws RecognitionException [1]
    {   
        GlobalDecl value = null;

        GlobalDecl a = null;
        NamedContractType b = null;
        GlobalDecl c = null;
        UsingNamespace d = null;
        LinkInto e = null;
        NamedEnumeration f = null;

        try 
        {
        	// NJS.g: (a= func | b= contract | c= service | d= useg | e= link | f= enumz )
        	int alt66 = 6;
        	// Most choices rest on one token. The func case lists every token that can start typ,
        	// plus 85 to 87, which can only come before the type as function properties.
        	switch ( input.LA(1) ) 
        	{
        	case IDENT:
        	case 11:
        	case 14:
        	case 17:
        	case 18:
        	case 19:
        	case 20:
        	case 21:
        	case 22:
        	case 23:
        	case 85:
        	case 86:
        	case 87:
        	    {
        	    alt66 = 1;
        	    }
        	    break;
        	case 89:
        	    {
        	    alt66 = 2;
        	    }
        	    break;
        	case 90:
        	    {
        	    // 'link' begins both a linked contract and a link, so a second token decides.
        	    // 'contract' picks contract and an IDENT picks link: 'link contract C' goes to
        	    // contract, 'link x -> ...' goes to link.
        	    int LA66_3 = input.LA(2);

        	    if ( (LA66_3 == 89) )
        	    {
        	        alt66 = 2;
        	    }
        	    else if ( (LA66_3 == IDENT) )
        	    {
        	        alt66 = 5;
        	    }
        	    else 
        	    {
        	        // Any second token other than these two after 'link' is an error, or a failure
        	        // while backtracking.
        	        if ( backtracking > 0 ) {failed = true; return value;}
        	        NoViableAltException nvae_d66s3 =
        	            new NoViableAltException("global: (a= func | b= contract | c= service | d= useg | e= link | f= enumz );", 66, 3, input);

        	        throw nvae_d66s3;
        	    }
        	    }
        	    break;
        	case 91:
        	    {
        	    alt66 = 3;
        	    }
        	    break;
        	case 95:
        	    {
        	    alt66 = 4;
        	    }
        	    break;
        	case 88:
        	    {
        	    alt66 = 6;
        	    }
        	    break;
        		default:
        		    // file calls global only for tokens listed in this switch, so from file this
        		    // branch is not reached. Only the 'link' check above can still fail there.
        		    if ( backtracking > 0 ) {failed = true; return value;}
        		    NoViableAltException nvae_d66s0 =
        		        new NoViableAltException("global: (a= func | b= contract | c= service | d= useg | e= link | f= enumz );", 66, 0, input);

        		    throw nvae_d66s0;
        	}

        	switch (alt66) 
        	{
        	    case 1 :
        	        // NJS.g: a= func
        	        {
        	        	PushFollow(FOLLOW_func_in_global3402);
        	        	a = func();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  // Each branch passes its sub-rule result through unchanged; the typed
        	        	  // locals differ only in their static type.
        	        	  value = a;
        	        	}

        	        }
        	        break;
        	    case 2 :
        	        // NJS.g: b= contract
        	        {
        	        	PushFollow(FOLLOW_contract_in_global3412);
        	        	b = contract();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  value = b;
        	        	}

        	        }
        	        break;
        	    case 3 :
        	        // NJS.g: c= service
        	        {
        	        	PushFollow(FOLLOW_service_in_global3421);
        	        	c = service();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  value = c;
        	        	}

        	        }
        	        break;
        	    case 4 :
        	        // NJS.g: d= useg
        	        {
        	        	PushFollow(FOLLOW_useg_in_global3430);
        	        	d = useg();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  value = d;
        	        	}

        	        }
        	        break;
        	    case 5 :
        	        // NJS.g: e= link
        	        {
        	        	PushFollow(FOLLOW_link_in_global3439);
        	        	e = link();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  value = e;
        	        	}

        	        }
        	        break;
        	    case 6 :
        	        // NJS.g: f= enumz
        	        {
        	        	PushFollow(FOLLOW_enumz_in_global3448);
        	        	f = enumz();
        	        	followingStackPointer_--;
        	        	if (failed) return value;
        	        	if ( backtracking == 0 ) 
        	        	{
        	        	  value = f;
        	        	}

        	        }
        	        break;

        	}
        }
        catch (RecognitionException re) 
        {
        	// After recovery, global returns null or whatever the chosen sub-rule returned before
        	// its error.
        	ReportError(re);
        	Recover(input,re);
        }
        finally 
        {
        }
        return value;
    }

    // $ANTLR start file
    // NJS.g: file returns [List<GlobalDecl> value] : (g= global )* ;
    public List<GlobalDecl> file() // throws RecognitionException [1]
    {   
        List<GlobalDecl> value = null;

        GlobalDecl g = null;

        try 
        {
        	// NJS.g: (g= global )*
        	{
        		// The list only exists outside backtracking, so the Add below is guarded the same
        		// way.
        		if ( backtracking == 0 ) 
        		{
        		  value = new List<GlobalDecl>();
        		}
        		// NJS.g: (g= global )*
        		do 
        		{
        		    int alt67 = 2;
        		    int LA67_0 = input.LA(1);

        		    // The loop goes on while the next token can start a declaration; 'include'
        		    // (94) is not in the set because it only follows 'service'. Any other token,
        		    // including end of input, ends the loop without an error, and file returns the
        		    // declarations read so far.
        		    if ( (LA67_0 == IDENT || LA67_0 == 11 || LA67_0 == 14 || (LA67_0 >= 17 && LA67_0 <= 23) || (LA67_0 >= 85 && LA67_0 <= 91) || LA67_0 == 95) )
        		    {
        		        alt67 = 1;
        		    }


        		    switch (alt67) 
        		    {
        			case 1 :
        			    // NJS.g: g= global
        			    {
        			    	PushFollow(FOLLOW_global_in_file3474);
        			    	g = global();
        			    	followingStackPointer_--;
        			    	// A failure while backtracking returns the list as it stands; errors
        			    	// outside backtracking are caught inside global and do not stop this
        			    	// loop.
        			    	if (failed) return value;
        			    	if ( backtracking == 0 ) 
        			    	{
        			    	  // Declarations keep source order. g is added as returned, so a
        			    	  // declaration that hit a reported error adds its null or partial
        			    	  // value.
        			    	  value.Add(g);
        			    	}

        			    }
        			    break;

        			default:
        			    goto loop67;
        	        }
        	    } while (true);

        	    loop67:
        		;	// Stops C# compiler whining that label 'loop67' has no statements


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

    // $ANTLR start synpred1
    public void synpred1_fragment() // throws RecognitionException [1]
    {   
        // NJS.g: ( typ )
        // NJS.g: typ
        {
        	// Tries typ alone. On a mismatch, the backtracking checks inside typ set failed
        	// instead of throwing, and this returns.
        	PushFollow(FOLLOW_typ_in_synpred12546);
        	typ();
        	followingStackPointer_--;
        	if (failed) return ;
        }
    }
    // $ANTLR end synpred1

    // $ANTLR start synpred2
    public void synpred2_fragment() // throws RecognitionException [1]
    {   
        // NJS.g: ( 'else' statement )
        // NJS.g: 'else'
        {
        	// Only the token 82 from the grammar comment is tested, so this predicate succeeds
        	// whenever 'else' comes next, without parsing the statement after it.
        	Match(input,82,FOLLOW_82_in_synpred22782); if (failed) return ;
        }
    }
    // $ANTLR end synpred2

    // $ANTLR start synpred3
    public void synpred3_fragment() // throws RecognitionException [1]
    {   
        // NJS.g: ( typ )
        // NJS.g: typ
        {
        	// Same trial as synpred1_fragment, with its own follow set.
        	PushFollow(FOLLOW_typ_in_synpred32870);
        	typ();
        	followingStackPointer_--;
        	if (failed) return ;
        }
    }
    // $ANTLR end synpred3

   	public bool synpred1() 
   	{
   	    // Raising backtracking makes every rule skip its actions and set failed instead of
   	    // throwing, so the trial builds no nodes and reports no errors. Because it is a counter,
   	    // nested trials work.
   	    backtracking++;
   	    // The mark lets Rewind put the input back at this token, whether or not the fragment
   	    // matched.
   	    int start = input.Mark();
   	    try 
   	    {
   	        synpred1_fragment(); // can never throw exception
   	    }
   	    catch (RecognitionException re) 
   	    {
   	        Console.Error.WriteLine("impossible: "+re);
   	    }
   	    // success must be read before failed is cleared. Clearing it afterwards lets the caller go
   	    // on normally after the trial, whatever its outcome.
   	    bool success = !failed;
   	    // The rewind happens before backtracking is lowered, so the input is back in place before
   	    // actions are enabled again.
   	    input.Rewind(start);
   	    backtracking--;
   	    failed = false;
   	    return success;
   	}
   	public bool synpred2() 
   	{
   	    // Same trial as synpred1, for the 'else' fragment.
   	    backtracking++;
   	    int start = input.Mark();
   	    try 
   	    {
   	        synpred2_fragment(); // can never throw exception
   	    }
   	    catch (RecognitionException re) 
   	    {
   	        Console.Error.WriteLine("impossible: "+re);
   	    }
   	    bool success = !failed;
   	    input.Rewind(start);
   	    backtracking--;
   	    failed = false;
   	    return success;
   	}
   	public bool synpred3() 
   	{
   	    // Same trial as synpred1, for the second typ fragment.
   	    backtracking++;
   	    int start = input.Mark();
   	    try 
   	    {
   	        synpred3_fragment(); // can never throw exception
   	    }
   	    catch (RecognitionException re) 
   	    {
   	        Console.Error.WriteLine("impossible: "+re);
   	    }
   	    bool success = !failed;
   	    input.Rewind(start);
   	    backtracking--;
   	    failed = false;
   	    return success;
   	}

}
}
