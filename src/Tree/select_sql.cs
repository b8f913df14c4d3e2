/*
 * Emits a PHP call that runs a SELECT over the members of a named contract, or of a narrower
 * member set, from a given space with optional WHERE and HAVING conditions. Type checking yields
 * an array of the row type and requires any narrower set to be suitable for the named contract.
 */
using System;

namespace NotJavaScript.Tree
{
	public class SelectSQL : Expression
	{
		string RowType, Space;

		Type_ContractByMembers SubRowType = null;

		public ICondExpr Where = null;

		public ICondExpr Having = null;

		public SelectSQL(string rT, string gP)
		{
			RowType = rT;
			Space = gP;
		}

		public SelectSQL(Type_ContractByMembers T, string rT, string gP)
		{
			SubRowType = T;
			RowType = rT;
			Space = gP;
		}

		public gType _TypeOf(Environment E)
		{
			if (!E.Contracts.ContainsKey(RowType))
				throw new Exception("wtf");

			if (SubRowType == null)
				return new Type_ArrayOf(new Type_NamedType(RowType));

			if (SubRowType.Suitable(E, new Type_NamedType(RowType)))
				return new Type_ArrayOf(SubRowType);

			throw new Exception("wtf");
		}

		public void _PhpOf(Environment E, System.IO.StringWriter O)
		{
			Type_ContractByMembers T = SubRowType;
			if (T == null)
				T = E.Contracts[RowType];

			string select = "'SELECT ";
			int cnt = 0;
			foreach (string CName in T.Members.Keys)
			{
				if (cnt > 0)
					select += ",";
				select += "`" + CName + "`";
				cnt++;
			}
			select += " FROM '.SYSTEM_SELDETRA_space('" + Space + "')";

			if (Where != null)
				select += ".' WHERE " + Where.php(E) + "'";

			if (Having != null)
				select += ".' HAVING " + Having.php(E) + "'";

			select += ".';'";
			// Drops the empty quoted pieces left where a spliced expression meets a closing quote,
			// so SECUREN($x).''.';' becomes SECUREN($x).';'.
			select = select.Replace(".''.", ".");
			O.Write("SYSTEM_SELDETRA_sql('" + Space + "'," + select + ")");
		}

		public void _Map(Walk W)
		{
		}
	}
}
