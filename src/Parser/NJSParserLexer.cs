using System.Collections.Generic;
using Antlr.Runtime;

namespace NotJavaScript.Parser
{
/// <summary>
/// Lexer for NotJavaScript. Token types are those of NJSParserParser: its
/// constants for the named tokens, and the index of each quoted literal
/// of its tokenNames for the keywords and operators.
/// </summary>
public class NJSParserLexer : Lexer
{
	private static readonly Dictionary<string, int> Literals = new Dictionary<string, int>();

	static NJSParserLexer()
	{
		for (int i = 0; i < NJSParserParser.tokenNames.Length; i++)
		{
			string n = NJSParserParser.tokenNames[i];
			if (n[0] == '\'')
				Literals[n.Substring(1, n.Length - 2)] = i;
		}
	}

	// after 'where' or 'having', and outside '{..}', a backquoted name is a column (IDENTF)
	private bool condition = false;
	private int depth = 0;

	public NJSParserLexer(ICharStream input)
		: base(input)
	{
	}

	public override string GrammarFileName
	{
		get { return "NJSParser.g"; }
	}

	public override void EmitErrorMessage(string msg)
	{
		System.Console.Error.WriteLine(msg);
	}

	private static bool IsLetter(int c)
	{
		return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_';
	}

	private static bool IsDigit(int c)
	{
		return c >= '0' && c <= '9';
	}

	public override void mTokens()
	{
		int c = input.LA(1);
		if (c == ' ' || c == '\t' || c == '\r' || c == '\n')
		{
			mWS();
			return;
		}
		if (IsLetter(c))
			mIDENT();
		else if (IsDigit(c))
			mINTEGER();
		else if (c == '"' || c == '\'')
			mSTCON();
		else if (c == '`' && condition && depth == 0)
			mIDENTF();
		else
			mLITERAL();

		int type = state.type;
		if (type == 47 || type == 48)
		{
			condition = true;
			depth = 0;
		}
		else if (condition && type == 14)
			depth++;
		else if (condition && type == 16 && depth > 0)
			depth--;
		else if (condition && depth == 0 && type != NJSParserParser.IDENTF && (type < 38 || type > 45))
			condition = false;
	}

	// WS : (' '|'\t'|'\r'|'\n')+ {channel=HIDDEN;} ;
	public void mWS()
	{
		int c = input.LA(1);
		while (c == ' ' || c == '\t' || c == '\r' || c == '\n')
		{
			input.Consume();
			c = input.LA(1);
		}
		state.type = NJSParserParser.WS;
		state.channel = TokenChannels.Hidden;
	}

	// IDENT : ('a'..'z'|'A'..'Z'|'_') ('a'..'z'|'A'..'Z'|'_'|'0'..'9')* ; a keyword takes its literal's type
	public void mIDENT()
	{
		input.Consume();
		while (IsLetter(input.LA(1)) || IsDigit(input.LA(1)))
			input.Consume();
		int t;
		state.type = Literals.TryGetValue(Text, out t) ? t : NJSParserParser.IDENT;
	}

	// INTEGER : ('0'..'9')+ ;
	public void mINTEGER()
	{
		while (IsDigit(input.LA(1)))
			input.Consume();
		state.type = NJSParserParser.INTEGER;
	}

	// STCON : '"' (ESC|~('"'|'\\'))* '"' | '\'' (ESC|~('\''|'\\'))* '\'' ;
	public void mSTCON()
	{
		int q = input.LA(1);
		Match(q);
		while (input.LA(1) != q && input.LA(1) != CharStreamConstants.EndOfFile)
		{
			if (input.LA(1) == '\\')
				mESC();
			else
				input.Consume();
		}
		Match(q);
		state.type = NJSParserParser.STCON;
	}

	// fragment ESC : '\\' . ;
	public void mESC()
	{
		Match('\\');
		MatchAny();
	}

	// IDENTF : '`' ('a'..'z'|'A'..'Z'|'_'|'0'..'9')* '`' ;
	public void mIDENTF()
	{
		Match('`');
		while (IsLetter(input.LA(1)) || IsDigit(input.LA(1)))
			input.Consume();
		Match('`');
		state.type = NJSParserParser.IDENTF;
	}

	// the operators and punctuation of tokenNames, the longest first
	public void mLITERAL()
	{
		for (int n = 3; n > 0; n--)
		{
			string s = "";
			for (int i = 1; i <= n && input.LA(i) != CharStreamConstants.EndOfFile; i++)
				s += (char)input.LA(i);
			int t;
			if (s.Length == n && !IsLetter(s[0]) && Literals.TryGetValue(s, out t))
			{
				Match(s);
				state.type = t;
				return;
			}
		}
		throw new NoViableAltException("", 0, 0, input);
	}
}
}
