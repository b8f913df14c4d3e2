/*
 * Binary condition nodes that join their children's PHP fragments around an operator; comparisons
 * add no spaces, while logic operations upper-case the operator and pad it with single spaces.
 */
using System;

namespace NotJavaScript.Tree
{
	public class BinaryComparison : ICondExpr
	{
		public ICondExpr Left;
		public ICondExpr Right;
		public string Oper;

		public BinaryComparison(string op, ICondExpr l, ICondExpr r)
		{
			Oper = op;
			Left = l;
			Right = r;
		}

		public string php(Environment E)
		{
			return Left.php(E) + Oper + Right.php(E);
		}
	}

	public class LogicOperation : ICondExpr
	{
		public ICondExpr Left;
		public ICondExpr Right;
		public string Oper;

		public LogicOperation(string op, ICondExpr l, ICondExpr r)
		{
			Oper = op.ToUpper();
			Left = l;
			Right = r;
		}

		public string php(Environment E)
		{
			return Left.php(E) + " " + Oper + " " + Right.php(E);
		}
	}
}
