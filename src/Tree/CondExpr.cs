/*
 * Condition leaves that render as PHP fragments: a field name is emitted bare, while an expression
 * breaks out of the surrounding single-quoted PHP string and is spliced back in.
 */
using System;

namespace NotJavaScript.Tree
{
	public class Cond_Field : ICondExpr
	{
		string Field;

		public Cond_Field(string F)
		{
			Field = F;
		}

		public string php(Environment E)
		{
			return Field;
		}
	}

	public class Cond_Expr : ICondExpr
	{
		Expression Ex;

		public Cond_Expr(Expression e)
		{
			Ex = e;
		}

		public string php(Environment E)
		{
			gType T = Ex._TypeOf(E);
			// Integers pick SECUREN, reals SECURER and other types SECURE; booleans bypass all
			// three and become a quoted 1 or 0.
			string SQP = "SECURE";
			if (T is Type_Integer)
				SQP = "SECUREN";
			if (T is Type_Real)
				SQP = "SECURER";

			System.IO.StringWriter SWB = new System.IO.StringWriter();
			Ex._PhpOf(E, SWB);
			if (T is Type_Boolean)
				return "'.((" + SWB.ToString() + ")?'1':'0').'";
			return "'." + SQP + "(" + SWB.ToString() + ").'";
		}
	}
}
