/*
 * Holds an ordered list of statements and type checks all of them, reporting each failure by its
 * index. It emits them as a braced PHP block in its own scope, and it searches nested blocks for
 * database connections.
 */
using System;
using System.Collections.Generic;

namespace NotJavaScript.Tree
{
    public class Block : Statement
    {
        List<Statement> Statements;
        public DebugRange Debug;

        public Block()
        {
            Statements = new List<Statement>();
        }

        public void SetDebug(DebugRange dr)
        {
            Debug = dr;
        }

        public void Add(Statement s)
        {
            Statements.Add(s);
        }

        public void _WellType(Environment E)
        {

            Boolean a = false;
            int at = 0;

            // Every statement is checked even after a failure, so all errors are reported, and a
            // single exception is thrown at the end; reporting uses Debug, set through SetDebug.
            foreach (Statement s in Statements)
            {
                try
                {
                    s._WellType(E);
                }
                catch (Exception)
                {
                    a = true;
                    Console.Error.WriteLine(Debug.ErrorPrefix(2000) + "Statement " + at + " can not be well typed");
                }
                at++;
            }

            if (a)
                throw new Exception("Block Failure");
        }

        public void _PhpOf(Environment E, System.IO.StringWriter O)
        {

            // The scope pushed here is popped after the closing brace, so declarations inside the
            // block are visible only to its own statements.
            E.Push();

            O.WriteLine("{");
            foreach (Statement s in Statements)
            {
                System.IO.StringWriter SS = new System.IO.StringWriter();

                s._PhpOf(E, SS);
                O.Write(SS.ToString());
            }
            O.WriteLine("}");
            E.Pop();
        }


        public bool hasDatabase() {

			foreach(Statement s in Statements){
				if (s is Block)
				if ((s as Block).hasDatabase())
					return true;
				if (s is DatabaseConn)
					return true;
			}

			return false;
		}

    }
}
