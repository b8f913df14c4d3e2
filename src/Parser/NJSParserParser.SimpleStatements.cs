/*
 * Parses the simpler statement forms of this grammar into tree nodes: typed variable declarations,
 * assignments using increment, decrement or compound operators, bare expression statements, and
 * statements that start with tokens 74, 75 and 76, plus the empty ';' statement. Each method is
 * one recursive-descent rule. It predicts an alternative from lookahead through input.LA and
 * consumes tokens with Match. It calls sub-rules such as typ, expr and ref_expr between PushFollow
 * and followingStackPointer_--, and builds nodes only when backtracking is zero. The methods share
 * the input stream, the failed flag and the backtracking depth, and decle chooses between decl,
 * assignz and the empty statement.
 */
namespace NotJavaScript.Parser {
    using Antlr.Runtime;
    using Antlr.Runtime.Tree;
    
    using NotJavaScript.Tree;
    using NotJavaScript.Parser;
    using NotJavaScript;

    
    public partial class NJSParserParser : Parser {
        /// <summary>
        /// Parses a type followed by zero or more names, each with an optional initializer, and a
        /// closing ';'. It returns one Declaration that collects every name. A type with no names,
        /// such as "T ;", is accepted and yields a Declaration holding only the type.
        /// </summary>
        public NotJavaScript.Tree.Declaration decl() {
            // Stays null until the type has parsed outside backtracking. Every early return hands
            // back whatever has been built so far, which may be null or a partial Declaration.
            NotJavaScript.Tree.Declaration value = null;

            // b and d are the first and later declared name tokens. c and e are the '=' tokens,
            // whose positions become the DebugInformation of each initializer.
            Antlr.Runtime.IToken b = null;
            Antlr.Runtime.IToken c = null;
            Antlr.Runtime.IToken d = null;
            Antlr.Runtime.IToken e = null;
            NotJavaScript.Tree.gType f = null;

            NotJavaScript.Tree.Expression g = null;

            NotJavaScript.Tree.Expression h = null;


            try {
                {
                    // The follow set pushed here is used by error recovery inside typ(). The
                    // matching decrement after the call pops it, so the two must stay paired on
                    // every path that returns normally.
                    PushFollow(FOLLOW_typ_in_decl2053);
                    f = typ();
                    followingStackPointer_--;
                    // Set when a sub-rule or Match fails while backtracking is above zero.
                    // Returning at once abandons this speculative parse without building anything
                    // or reporting an error.
                    if (failed)
                        return value;
                    // Tree actions run only when no syntactic predicate is being evaluated. This
                    // keeps speculative parses from creating nodes or calling Decl and Assign.
                    if ( backtracking == 0 ) {
                        value = new Declaration(f);
                    }
                    // 2 means no names follow. 1 is chosen only when the next token is IDENT, so
                    // anything else skips straight to the ';' match.
                    int alt13 = 2;
                    int LA13_0 = input.LA(1);

                    if ((LA13_0 == IDENT)) {
                        alt13 = 1;
                    }
                    switch (alt13) {
                        case 1:
                            {
                                // The token is captured before Match consumes it, so its Text
                                // remains available for Decl and Assign afterwards.
                                b = (Antlr.Runtime.IToken)input.LT(1);
                                Match(input,IDENT,FOLLOW_IDENT_in_decl2065); 
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // Registers the first declared name on the Declaration before
                                    // any initializer is attached to it.
                                    value.Decl(b.Text);
                                }
                                int alt11 = 2;
                                int LA11_0 = input.LA(1);

                                // Token 38 is the '=' listed first among the assignment operators
                                // in assign's alternative text. Its presence means the first name
                                // has an initializer.
                                if ((LA11_0 == 38)) {
                                    alt11 = 1;
                                }
                                switch (alt11) {
                                    case 1:
                                        {
                                            c = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,38,FOLLOW_38_in_decl2072); 
                                            if (failed)
                                                return value;
                                            PushFollow(FOLLOW_expr_in_decl2076);
                                            g = expr();
                                            followingStackPointer_--;
                                            if (failed)
                                                return value;
                                            if ( backtracking == 0 ) {
                                                // The initializer is tied to the name by its text.
                                                // The debug position is that of the '=' token, not
                                                // of the name.
                                                value.Assign(b.Text, g, new DebugInformation(c.Line,
                                                                  c.CharPositionInLine));
                                            }

                                        }
                                        break;

                                }

                                // Repeats while the next token is 12. Each pass consumes 12, a
                                // name and an optional '=' initializer. For "T a = x 12 b ;" the
                                // calls are Decl("a"), Assign("a", x), Decl("b").
                                bool more12 = true;
                                do {
                                    int alt12 = 2;
                                    int LA12_0 = input.LA(1);

                                    if ((LA12_0 == 12)) {
                                        alt12 = 1;
                                    }


                                    switch (alt12) {
                                        case 1:
                                            {
                                                // Token 12 separates consecutive declared names. A
                                                // name must follow it, so a trailing 12 just before
                                                // ';' fails to match IDENT.
                                                Match(input,12,FOLLOW_12_in_decl2085); 
                                                if (failed)
                                                    return value;
                                                d = (Antlr.Runtime.IToken)input.LT(1);
                                                Match(input,IDENT,FOLLOW_IDENT_in_decl2089); 
                                                if (failed)
                                                    return value;
                                                if ( backtracking == 0 ) {
                                                    // Later names go through the same Decl call as the
                                                    // first, so the Declaration keeps them in source
                                                    // order.
                                                    value.Decl(d.Text);
                                                }
                                                int alt10 = 2;
                                                int LA10_0 = input.LA(1);

                                                if ((LA10_0 == 38)) {
                                                    alt10 = 1;
                                                }
                                                switch (alt10) {
                                                    case 1:
                                                        {
                                                            e = (Antlr.Runtime.IToken)input.LT(1);
                                                            Match(input,38,FOLLOW_38_in_decl2096); 
                                                            if (failed)
                                                                return value;
                                                            PushFollow(FOLLOW_expr_in_decl2100);
                                                            h = expr();
                                                            followingStackPointer_--;
                                                            if (failed)
                                                                return value;
                                                            if ( backtracking == 0 ) {
                                                                // Uses the later name's own '=' token for the debug
                                                                // position, so each initializer reports where it
                                                                // appears.
                                                                value.Assign(d.Text, h, 
                                                                             new DebugInformation(e.Line, e.CharPositionInLine));
                                                            }

                                                        }
                                                        break;

                                                }


                                            }
                                            break;

                                        default:
                                            // Any token other than 12 ends the list. The ';' check
                                            // below then decides whether the declaration is well
                                            // formed.
                                            more12 = false;
                                            break;
                                    }
                                } while (more12);


                            }
                            break;

                    }

                    // Token 15 is the ';' that the empty alternative of decle also matches. Here
                    // it ends the whole declaration, including the type-only form.
                    Match(input,15,FOLLOW_15_in_decl2116); 
                    if (failed)
                        return value;

                }

            }
            catch (RecognitionException re) {
                // Outside backtracking a mismatch throws here. The error is reported and Recover
                // skips input so parsing can continue, and the partly built value is still
                // returned.
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Parses a reference expression followed by '--', '++', or one of ten assignment operators
        /// and a right-hand expression. It returns an Assignment carrying the operator's position
        /// and no terminating ';'.
        /// </summary>
        public NotJavaScript.Tree.Assignment assign() {
            NotJavaScript.Tree.Assignment value = null;

            Antlr.Runtime.IToken b = null;
            NotJavaScript.Tree.Expression c = null;

            NotJavaScript.Tree.Expression d = null;


            try {
                {
                    PushFollow(FOLLOW_ref_expr_in_assign2135);
                    c = ref_expr();
                    followingStackPointer_--;
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // The Assignment is created from the target before the operator is known.
                        // Dec, Inc or SetRight then complete it.
                        value = new Assignment(c);
                    }
                    // Chooses 1 for token 63 ('--'), 2 for token 64 ('++'), and 3 for any of the
                    // tokens 38 and 65 to 73 that start an operator-and-expression tail.
                    int alt15 = 3;
                    switch ( input.LA(1) ) 
                    {
                    case 63:
                        {
                            alt15 = 1;
                        }
                        break;
                    case 64:
                        {
                            alt15 = 2;
                        }
                        break;
                    case 38:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                        {
                            alt15 = 3;
                        }
                        break;
                    default:
                        // During backtracking an unexpected token only marks failure. Otherwise a
                        // NoViableAltException carrying the rule text is thrown to the catch
                        // below.
                        if (backtracking > 0) {failed = true; return value;}
                        NoViableAltException nvae_d15s0 =
                            new NoViableAltException("401:2: (o= '--' | o= '++' | (o= '=' | o= '||=' | o= '&&=' | o= '^^=' | o= '+=' | o= '-=' | o= '@=' | o= '*=' | o= '/=' | o= '%=' ) b= expr )", 46, 0, input);

                        throw nvae_d15s0;
                    }

                    switch (alt15) 
                    {
                        case 1 :
                            {
                                b = (Antlr.Runtime.IToken)input.LT(1);
                                Match(input,63,FOLLOW_63_in_assign2147); 
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // A postfix '--' has no right-hand side. The node is only
                                    // marked as a decrement.
                                    value.Dec();

                                    // The debug position is the operator token's, so errors on
                                    // "x--" point at the '--' rather than at x.
                                    value.SetDebug(new DebugInformation(b.Line, b.CharPositionInLine));
                                }

                            }
                            break;
                        case 2 :
                            {
                                b = (Antlr.Runtime.IToken)input.LT(1);
                                Match(input,64,FOLLOW_64_in_assign2158); 
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // A postfix '++' is marked the same way as '--', as an
                                    // increment with no right-hand expression.
                                    value.Inc();

                                    value.SetDebug(new DebugInformation(b.Line, b.CharPositionInLine));
                                }

                            }
                            break;
                        case 3 :
                            {
                                // Splits the operator group into its ten tokens only so each one
                                // can be matched and captured in b. All ten end up in the same
                                // SetRight call below.
                                int alt14 = 10;
                                switch ( input.LA(1) ) 
                                {
                                case 38:
                                    {
                                        alt14 = 1;
                                    }
                                    break;
                                case 65:
                                    {
                                        alt14 = 2;
                                    }
                                    break;
                                case 66:
                                    {
                                        alt14 = 3;
                                    }
                                    break;
                                case 67:
                                    {
                                        alt14 = 4;
                                    }
                                    break;
                                case 68:
                                    {
                                        alt14 = 5;
                                    }
                                    break;
                                case 69:
                                    {
                                        alt14 = 6;
                                    }
                                    break;
                                case 70:
                                    {
                                        alt14 = 7;
                                    }
                                    break;
                                case 71:
                                    {
                                        alt14 = 8;
                                    }
                                    break;
                                case 72:
                                    {
                                        alt14 = 9;
                                    }
                                    break;
                                case 73:
                                    {
                                        alt14 = 10;
                                    }
                                    break;
                                default:
                                    if (backtracking > 0) {failed = true; return value;}
                                    NoViableAltException nvae_d14s0 =
                                        new NoViableAltException("404:4: (o= '=' | o= '||=' | o= '&&=' | o= '^^=' | o= '+=' | o= '-=' | o= '@=' | o= '*=' | o= '/=' | o= '%=' )", 45, 0, input);

                                    throw nvae_d14s0;
                                }

                                switch (alt14) 
                                {
                                    case 1 :
                                        {
                                            // Each case keeps the matched operator token in b, and
                                            // its Text later tells SetRight which operator
                                            // applies. For "x += 1", b.Text is "+=".
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,38,FOLLOW_38_in_assign2170); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 2 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,65,FOLLOW_65_in_assign2177); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 3 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,66,FOLLOW_66_in_assign2184); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 4 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,67,FOLLOW_67_in_assign2191); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 5 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,68,FOLLOW_68_in_assign2198); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 6 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,69,FOLLOW_69_in_assign2205); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 7 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,70,FOLLOW_70_in_assign2212); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 8 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,71,FOLLOW_71_in_assign2219); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 9 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,72,FOLLOW_72_in_assign2226); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 10 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,73,FOLLOW_73_in_assign2233); 
                                            if (failed)
                                                return value;

                                        }
                                        break;

                                }

                                // The right-hand expression is parsed only after the operator, and
                                // only in alternative 3. '++' and '--' take no operand.
                                PushFollow(FOLLOW_expr_in_assign2241);
                                d = expr();
                                followingStackPointer_--;
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // The operator is passed as text together with the parsed
                                    // expression, so the meaning of compound forms is decided by
                                    // Assignment and not by this parser.
                                    value.SetRight(b.Text, d);

                                    value.SetDebug(new DebugInformation(b.Line, b.CharPositionInLine));
                                }

                            }
                            break;

                    }


                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Parses one assignment and the ';' after it, and wraps the result in an
        /// AssignmentStatement. decle calls this rule for assignment statements.
        /// </summary>
        public NotJavaScript.Tree.AssignmentStatement assignz() {
            NotJavaScript.Tree.AssignmentStatement value = null;

            Antlr.Runtime.IToken b = null;
            NotJavaScript.Tree.Assignment c = null;


            try {
                {
                    PushFollow(FOLLOW_assign_in_assignz2273);
                    // If assign hits an error outside backtracking, it recovers and returns
                    // normally. Parsing then continues with the ';' match on whatever input is
                    // left.
                    c = assign();
                    followingStackPointer_--;
                    if (failed)
                        return value;
                    b = (Antlr.Runtime.IToken)input.LT(1);
                    Match(input,15,FOLLOW_15_in_assignz2277); 
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // The statement node is built only after the ';' has matched. A missing
                        // ';' outside backtracking throws to the catch, and the method then
                        // returns null.
                        value = new AssignmentStatement(c);
                    }

                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Like assignz, but a reference expression with no assignment operator after it is also
        /// accepted as a statement on its own. The result is wrapped together with the position of
        /// the closing ';'.
        /// </summary>
        public NotJavaScript.Tree.Statement assignorcomp() {
            NotJavaScript.Tree.Statement value = null;

            Antlr.Runtime.IToken b = null;
            Antlr.Runtime.IToken c = null;
            NotJavaScript.Tree.Expression d = null;

            NotJavaScript.Tree.Expression e = null;


            try {
                {
                    PushFollow(FOLLOW_ref_expr_in_assignorcomp2306);
                    d = ref_expr();
                    followingStackPointer_--;
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // The bare expression is first held as a Compute node. If an operator
                        // follows, it is replaced by an AssignmentStatement built from the same
                        // expression d.
                        value = new Compute(d);
                    }
                    // 4 is the fallback for "no operator follows". It has no case below and no
                    // error branch, so input such as "f() ;" keeps the Compute node and goes on to
                    // the ';'.
                    int alt17 = 4;
                    switch ( input.LA(1) ) 
                    {
                    case 63:
                        {
                            alt17 = 1;
                        }
                        break;
                    case 64:
                        {
                            alt17 = 2;
                        }
                        break;
                    case 38:
                    case 65:
                    case 66:
                    case 67:
                    case 68:
                    case 69:
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                        {
                            alt17 = 3;
                        }
                        break;
                    }

                    // Unlike assign, these cases build a fresh Assignment from d, using the
                    // operator's position as its debug information, and do not reuse the Compute
                    // node.
                    switch (alt17) 
                    {
                        case 1 :
                            {
                                b = (Antlr.Runtime.IToken)input.LT(1);
                                Match(input,63,FOLLOW_63_in_assignorcomp2317); 
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // A local Assignment is built around the already parsed
                                    // target, marked as a decrement, and wrapped as a statement in
                                    // one step.
                                    Assignment ComputeAssign = new Assignment(d, new DebugInformation(b.Line, 
                                                         b.CharPositionInLine));
                                    ComputeAssign.Dec();
                                    value = new AssignmentStatement(ComputeAssign);
                                }

                            }
                            break;
                        case 2 :
                            {
                                b = (Antlr.Runtime.IToken)input.LT(1);
                                Match(input,64,FOLLOW_64_in_assignorcomp2328); 
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // Increment mirrors the decrement case. Only Inc differs.
                                    Assignment ComputeAssign = new Assignment(d, new DebugInformation(b.Line, 
                                                         b.CharPositionInLine));
                                    ComputeAssign.Inc();
                                    value = new AssignmentStatement(ComputeAssign);
                                }

                            }
                            break;
                        case 3 :
                            {
                                // Same ten-way operator split as in assign. It only captures the
                                // operator token in b before the shared right-hand parse.
                                int alt16 = 10;
                                switch ( input.LA(1) ) 
                                {
                                case 38:
                                    {
                                        alt16 = 1;
                                    }
                                    break;
                                case 65:
                                    {
                                        alt16 = 2;
                                    }
                                    break;
                                case 66:
                                    {
                                        alt16 = 3;
                                    }
                                    break;
                                case 67:
                                    {
                                        alt16 = 4;
                                    }
                                    break;
                                case 68:
                                    {
                                        alt16 = 5;
                                    }
                                    break;
                                case 69:
                                    {
                                        alt16 = 6;
                                    }
                                    break;
                                case 70:
                                    {
                                        alt16 = 7;
                                    }
                                    break;
                                case 71:
                                    {
                                        alt16 = 8;
                                    }
                                    break;
                                case 72:
                                    {
                                        alt16 = 9;
                                    }
                                    break;
                                case 73:
                                    {
                                        alt16 = 10;
                                    }
                                    break;
                                default:
                                    if (backtracking > 0) {failed = true; return value;}
                                    NoViableAltException nvae_d16s0 =
                                        new NoViableAltException("437:4: (o= '=' | o= '||=' | o= '&&=' | o= '^^=' | o= '+=' | o= '-=' | o= '@=' | o= '*=' | o= '/=' | o= '%=' )", 47, 0, input);

                                    throw nvae_d16s0;
                                }

                                switch (alt16) 
                                {
                                    case 1 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,38,FOLLOW_38_in_assignorcomp2340); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 2 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,65,FOLLOW_65_in_assignorcomp2347); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 3 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,66,FOLLOW_66_in_assignorcomp2354); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 4 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,67,FOLLOW_67_in_assignorcomp2361); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 5 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,68,FOLLOW_68_in_assignorcomp2368); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 6 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,69,FOLLOW_69_in_assignorcomp2375); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 7 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,70,FOLLOW_70_in_assignorcomp2382); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 8 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,71,FOLLOW_71_in_assignorcomp2389); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 9 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,72,FOLLOW_72_in_assignorcomp2396); 
                                            if (failed)
                                                return value;

                                        }
                                        break;
                                    case 10 :
                                        {
                                            b = (Antlr.Runtime.IToken)input.LT(1);
                                            Match(input,73,FOLLOW_73_in_assignorcomp2403); 
                                            if (failed)
                                                return value;

                                        }
                                        break;

                                }

                                // The right-hand side is parsed after the operator. The Assignment
                                // is then built with the operator's position and its text passed
                                // to SetRight.
                                PushFollow(FOLLOW_expr_in_assignorcomp2411);
                                e = expr();
                                followingStackPointer_--;
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    Assignment ComputeAssign = new Assignment(d, new DebugInformation(b.Line, 
                                                         b.CharPositionInLine));
                                    ComputeAssign.SetRight(b.Text, e);

                                    // Replaces the Compute node, so a statement such as "x = 1 ;"
                                    // yields an AssignmentStatement and not a Compute.
                                    value = new AssignmentStatement(ComputeAssign);
                                }

                            }
                            break;

                    }

                    // The ';' token is captured so that its position can label the finished
                    // statement.
                    c = (Antlr.Runtime.IToken)input.LT(1);
                    Match(input,15,FOLLOW_15_in_assignorcomp2425); 
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // Both the Compute and the AssignmentStatement outcomes are wrapped the
                        // same way, tagged with the line and column of the ';'.
                        value = new StatementWrap(value, 
                                                  new DebugInformation(c.Line, c.CharPositionInLine));
                    }

                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Parses token 74, an expression and ';' into a Print node. No debug position is recorded
        /// for this statement.
        /// </summary>
        public NotJavaScript.Tree.Print printz() {
            NotJavaScript.Tree.Print value = null;

            NotJavaScript.Tree.Expression b = null;


            try {
                {
                    // Token 74 has to lead. Its token is not kept, since only the expression goes
                    // into the node.
                    Match(input,74,FOLLOW_74_in_printz2450); 
                    if (failed)
                        return value;
                    PushFollow(FOLLOW_expr_in_printz2454);
                    b = expr();
                    followingStackPointer_--;
                    if (failed)
                        return value;
                    Match(input,15,FOLLOW_15_in_printz2456); 
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // The node is built only after the ';' has matched, so an input that stops
                        // early yields null.
                        value = new Print(b);
                    }

                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Parses token 75, an expression and ';' into a Delay node that is tagged with the leading
        /// token's position.
        /// </summary>
        public NotJavaScript.Tree.Delay delayz() {
            NotJavaScript.Tree.Delay value = null;

            Antlr.Runtime.IToken b = null;
            NotJavaScript.Tree.Expression c = null;


            try {
                {
                    // The leading token is captured before matching so that its line and column
                    // can be used after the whole statement is consumed.
                    b = (Antlr.Runtime.IToken)input.LT(1);
                    Match(input,75,FOLLOW_75_in_delayz2479); 
                    if (failed)
                        return value;
                    PushFollow(FOLLOW_expr_in_delayz2483);
                    c = expr();
                    followingStackPointer_--;
                    if (failed)
                        return value;
                    Match(input,15,FOLLOW_15_in_delayz2485); 
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // The Delay gets the expression and the position of the leading token, not
                        // of the expression.
                        value = new Delay(c, new DebugInformation(b.Line, b.CharPositionInLine));
                    }

                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Parses token 76 with an optional expression before ';'. It returns a Return whose value
        /// is set only when an expression was present.
        /// </summary>
        public NotJavaScript.Tree.Return returnz() {
            NotJavaScript.Tree.Return value = null;

            Antlr.Runtime.IToken b = null;
            NotJavaScript.Tree.Expression c = null;


            try {
                {
                    b = (Antlr.Runtime.IToken)input.LT(1);
                    Match(input,76,FOLLOW_76_in_returnz2510); 
                    if (failed)
                        return value;
                    if ( backtracking == 0 ) {
                        // Unlike the other rules here, the node is created right after the leading
                        // token. The optional value can then be attached to it in place.
                        value = new Return(new DebugInformation(b.Line, b.CharPositionInLine));
                    }
                    int alt18 = 2;
                    int LA18_0 = input.LA(1);

                    // The value branch is taken only if the next token is one that can begin an
                    // expression. Those are the same tokens decle tests after "IDENT 24" to choose
                    // an assignment. Any other token leaves alt18 at 2, and the Return keeps no
                    // value.
                    if (((LA18_0 >= IDENT && LA18_0 <= STCON) || LA18_0 == 11 || LA18_0 == 14 || LA18_0 == 24 || (LA18_0 >= 27 && LA18_0 <= 33) || LA18_0 == 35 || LA18_0 == 37 || LA18_0 == 46 || (LA18_0 >= 50 && LA18_0 <= 51))) {
                        alt18 = 1;
                    }
                    switch (alt18) {
                        case 1:
                            {
                                PushFollow(FOLLOW_expr_in_returnz2521);
                                c = expr();
                                followingStackPointer_--;
                                if (failed)
                                    return value;
                                if ( backtracking == 0 ) {
                                    // Attaches the parsed expression to the Return built above.
                                    // Without this step the node stays value-less.
                                    value.SetValue(c);
                                }

                            }
                            break;

                    }

                    // The ';' is required with or without a value. If it is missing outside
                    // backtracking, the catch reports it and still returns the partly built
                    // Return.
                    Match(input,15,FOLLOW_15_in_returnz2529); 
                    if (failed)
                        return value;

                }

            }
            catch (RecognitionException re) {
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }

        /// <summary>
        /// Chooses between a declaration, an assignment statement and an empty ';' statement, using
        /// fixed lookahead. Where a type and an expression can begin the same way, it uses the
        /// synpred1 check, which the rule text gives as "( typ )=&gt;".
        /// </summary>
        public NotJavaScript.Tree.Statement decle() {
            NotJavaScript.Tree.Statement value = null;

            NotJavaScript.Tree.Declaration a = null;

            NotJavaScript.Tree.AssignmentStatement b = null;


            try {
                // The prediction is computed fully before any token is consumed, and the second
                // switch then runs exactly one alternative.
                int alt19 = 3;
                switch ( input.LA(1) ) 
                {
                // Tokens 18 to 23 can only begin a declaration here. If the speculative type check
                // fails, the input is an error rather than an assignment.
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    {
                        if ((synpred1())) {
                            alt19 = 1;
                        }
                        else {
                            if (backtracking > 0) {failed = true; return value;}
                            NoViableAltException nvae_d19s1 =
                                new NoViableAltException("480:1: decle returns [Statement value] : ( ( typ )=>a= decl | b= assignz | ';' );", 50, 0, input);

                            throw nvae_d19s1;
                        }
                    }
                    break;
                // An identifier may begin either a type or an assignment target, so the next one
                // or two tokens decide which.
                case IDENT:
                    {
                        // LA(2) is the token after the identifier. It is inspected without
                        // consuming anything.
                        int LA19_2 = input.LA(2);

                        // A second token of 11, 34, 38 ('='), 49, or 63 to 73 (the '--', '++' and
                        // compound operators) can only continue a reference or an assignment. For
                        // example, "x = 1 ;" goes to assignz.
                        if ((LA19_2 == 11 || LA19_2 == 34 || (LA19_2 == 38) || LA19_2 == 49 || (LA19_2 >= 63 && LA19_2 <= 73))) {
                            alt19 = 2;
                        }
                        else if ((LA19_2 == 24)) {
                            // After "IDENT 24" the third token decides. 25 together with a
                            // successful type check means a declaration, and any token that can
                            // start an expression means an assignment.
                            int LA19_12 = input.LA(3);

                            if ((LA19_12 == 25 && synpred1())) {
                                alt19 = 1;
                            }
                            else if (((LA19_12 >= IDENT && LA19_12 <= STCON) || LA19_12 == 11 || LA19_12 == 14 || LA19_12 == 24 || (LA19_12 >= 27 && LA19_12 <= 33) || LA19_12 == 35 || LA19_12 == 37 || LA19_12 == 46 || (LA19_12 >= 50 && LA19_12 <= 51))) {
                                alt19 = 2;
                            }
                            else {
                                if (backtracking > 0) {failed = true; return value;}
                                NoViableAltException nvae_d19s12 =
                                    new NoViableAltException("480:1: decle returns [Statement value] : ( ( typ )=>a= decl | b= assignz | ';' );", 50, 13, input);

                                throw nvae_d19s12;
                            }
                        }
                        else if (((LA19_2 == 26 || LA19_2 == IDENT || LA19_2 == 15) && synpred1())) {
                            // "IDENT IDENT", "IDENT 26" and "IDENT ;" are treated as declarations,
                            // but only if the type check succeeds. So "T x ;" picks decl, and a
                            // failing check raises NoViableAltException.
                            alt19 = 1;
                        }
                        else {
                            if (backtracking > 0) {failed = true; return value;}
                            NoViableAltException nvae_d19s6 =
                                new NoViableAltException("480:1: decle returns [Statement value] : ( ( typ )=>a= decl | b= assignz | ';' );", 50, 7, input);

                            throw nvae_d19s6;
                        }
                    }
                    break;
                // For token 11 both readings are possible. The type check wins when it succeeds,
                // and the rule otherwise falls back to an assignment with no error.
                case 11:
                    {
                        if ((synpred1())) {
                            alt19 = 1;
                        }
                        else {
                            alt19 = 2;
                        }
                    }
                    break;
                // Tokens 14 and 17 are accepted only as the start of a type. As with 18 to 23, a
                // failed check is an error.
                case 14:
                case 17:
                    {
                        if ((synpred1())) {
                            alt19 = 1;
                        }
                        else {
                            if (backtracking > 0) {failed = true; return value;}
                            NoViableAltException nvae_d19s4 =
                                new NoViableAltException("480:1: decle returns [Statement value] : ( ( typ )=>a= decl | b= assignz | ';' );", 50, 0, input);

                            throw nvae_d19s4;
                        }
                    }
                    break;
                // These leading tokens cannot begin a type, so they always choose assignz with no
                // speculative check.
                case 5:
                case 6:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 37:
                case 46:
                    {
                        alt19 = 2;
                    }
                    break;
                // A lone ';' is the empty statement.
                case 15:
                    {
                        alt19 = 3;
                    }
                    break;
                default:
                    if (backtracking > 0) {failed = true; return value;}
                    NoViableAltException nvae_d19s0 =
                        new NoViableAltException("480:1: decle returns [Statement value] : ( ( typ )=>a= decl | b= assignz | ';' );", 50, 0, input);

                    throw nvae_d19s0;
                }

                // At most one of the three rules runs. Its result, a Declaration or an
                // AssignmentStatement, is returned as a Statement.
                switch (alt19) 
                {
                    case 1 :
                        {
                            PushFollow(FOLLOW_decl_in_decle2552);
                            a = decl();
                            followingStackPointer_--;
                            if (failed)
                                return value;
                            if ( backtracking == 0 ) {
                                // A Declaration is returned directly as the statement. No wrapper
                                // and no extra debug information are added here.
                                value = a;
                            }

                        }
                        break;
                    case 2 :
                        {
                            PushFollow(FOLLOW_assignz_in_decle2563);
                            b = assignz();
                            followingStackPointer_--;
                            if (failed)
                                return value;
                            if ( backtracking == 0 ) {
                                value = b;
                            }

                        }
                        break;
                    case 3 :
                        {
                            Match(input,15,FOLLOW_15_in_decle2571); 
                            if (failed)
                                return value;
                            if ( backtracking == 0 ) {
                                // The empty statement carries no position and no content. It only
                                // records that a ';' stood here.
                                value = new EmptyStatement();
                            }

                        }
                        break;

                }
            }
            catch (RecognitionException re) {
                // Prediction errors thrown above are reported and recovered here as well. In that
                // case value is still null when it is returned.
                ReportError(re);
                Recover(input,re);
            }
            finally {
            }
            return value;
        }
}
}
