/*
 * Two minimal statements: an empty statement that writes only a semicolon and passes every type
 * check, and a wrapper that pairs a statement with debug information and forwards type checking
 * and PHP output to it unchanged.
 */
using System;

namespace NotJavaScript.Tree
{
    //A statment which has missing ';...
    
    public class EmptyStatement : Statement
    {
        public void _PhpOf(Environment E, System.IO.StringWriter O)
        {

            O.Write(";");
        }

        public void _WellType(Environment E)
        {

        }
    }

    //A statment which is just wraped in a DebugInformation
    public class StatementWrap : Statement
    {
        DebugInformation Debug;
        Statement S;

        public StatementWrap(Statement s, DebugInformation d)
        {
            S = s;
            Debug = d;
        }

        public void _WellType(Environment E)
        {
            S._WellType(E);
        }

        public void _PhpOf(Environment E, System.IO.StringWriter O)
        {

            S._PhpOf(E, O);
        }

    }
}
