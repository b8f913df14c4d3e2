/*
 * Represents a typed declaration of one or more names, each with an optional initializer, where
 * Constant_Empty marks a name without one. Decl adds names and Assign attaches initializers later.
 * Both the type check and the PHP output declare each name in the environment before handling its
 * initializer.
 */
using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{
    public class SingleDecl {

        public String X;
        public Expression V;
        public DebugInformation Debug;
    }

    public class Declaration : Statement
    {
        List<SingleDecl> Variables;
        gType Typing;

        public Declaration(gType Typ)
        {
            Typing = Typ;
            Variables = new List<SingleDecl>();
        }

        public void Decl(String x)
        {
            SingleDecl S = new SingleDecl();
            S.X = x;
            S.V = new Constant_Empty();
            Variables.Add(S);
        }

        public void Assign(String x, Expression e, DebugInformation di){
            foreach(SingleDecl S in Variables){
                if (S.X.Equals(x)){
                    // Every entry with a matching name receives the expression, so duplicates all
                    // get it; an unknown name changes nothing.
                    S.V = e;
                    S.Debug = di;
                }
            }
        }

        public void _WellType(Environment E)
        {
            Boolean fail = false;
            int at = 0;
            foreach (SingleDecl Z in Variables)
            {
                // Declaring before typing the initializer means the initializer already sees this
                // variable and every earlier one in the list.
                E.Declare(Z.X, Typing);

                if (!(Z.V is Constant_Empty))
                {
                    gType T;
                    try
                    {
                        T = Z.V._TypeOf(E);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(Z.Debug.ErrorPrefix(1000) + "Expression could not type");
                        throw e;
                    }

                    // A mismatch is logged with the variable's position and checking goes on,
                    // while an initializer that cannot be typed at all stops the check at once.
                    if (!(Typing.Suitable(E, T)))
                    {
                        fail = true;

                        Console.Error.WriteLine(Z.Debug.ErrorPrefix(2001)+"Declared assignment(" + at + ") failed due to typing, expecting ["+Typing.str()+"] got ["+T.str()+"]");
                    }
                }

                at++;
            }
            if (fail)
            {
                throw new Exception("Declared Assignement");
            }
        }

        public void _PhpOf(Environment E, System.IO.StringWriter O)
        {

            foreach (SingleDecl Z in Variables)
            {
                // Names without initializers emit no PHP: declaring a and b with only b
                // initialized writes just "$b=", b's expression and ";".
                E.Declare(Z.X, Typing);

                if (!(Z.V is Constant_Empty))
                {
                    if (Typing.Suitable(E, Z.V._TypeOf(E)))
                    {
                        O.Write("$" + Z.X + "=");
                        Z.V._PhpOf(E, O);
                        O.WriteLine(";");
                    }
                    else
                    {
                        throw new Exception("Typing Failure 001: Expecting:" + Typing.str() + ", got:" + (Z.V._TypeOf(E).str()));
                    }
                }

            }

        }
    }
}
