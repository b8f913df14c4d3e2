/*
 * Wraps a block in PHP that connects to the database, emits the block after a try, and closes the
 * connection on both normal exit and a caught exception, which is rethrown.
 */
using System;

namespace NotJavaScript.Tree
{
	//database{...}
	public class DatabaseConn : Statement
	{
		Block Code;

		public DatabaseConn(Block b)
		{
			Code = b;
		}

		public void _PhpOf(Environment E, System.IO.StringWriter O)
		{
			// Nesting is refused because a single boolean on the environment marks the session,
			// set only while the inner block is emitted.
			if (E.InsideDatabaseConnection)
			{
				Console.Error.WriteLine(Code.Debug.ErrorPrefix(3002) + "Cannot open more than one database session at a time");
				throw new Exception("can't while inside a database connection");
			}

			O.WriteLine("SYSTEM_SELDETRA_databaseConnect();");
			O.WriteLine("try");
			E.InsideDatabaseConnection = true;
			Code._PhpOf(E, O);
			E.InsideDatabaseConnection = false;
			O.WriteLine("catch(Exception $e)");
			O.WriteLine("{");
			O.WriteLine("\tSYSTEM_SELDETRA_databaseClose();");
			O.WriteLine("\tthrow $e;");
			O.WriteLine("}");
			O.WriteLine("SYSTEM_SELDETRA_databaseClose();");
		}

		public void _WellType(Environment E)
		{
			Code._WellType(E);
		}
	}
}
