/*
 * Declares the interfaces the syntax tree nodes implement: statements and expressions write PHP to
 * a StringWriter under an Environment, expressions also report a gType, and a gType checks whether
 * another type suits it.
 */
using System;
using System.IO;

using System.Security.Cryptography;


using NotJavaScript.Parser;
using Antlr.Runtime;

namespace NotJavaScript.Tree
{
	public interface Statement
	{
		void _PhpOf(Environment E,StringWriter O);
		void _WellType(Environment E);
	}

	public interface For : Statement
	{
		void SetCode(Statement s);
	}

	public interface gType
	{
		string str();
		bool Suitable(Environment E,gType X);
	}

	public interface Expression
	{
		gType _TypeOf(Environment E);
		void _PhpOf(Environment E,StringWriter O);
		void _Map(Walk W);
	}
	
	
	public interface PhpAssignable
	{
		void _PhpAssign(Environment E,StringWriter O,string A);
	}

	public interface ICondExpr
	{
		string php(Environment E);
	}

	public interface Walk
	{
		void Step(Block B);
	}

}				
