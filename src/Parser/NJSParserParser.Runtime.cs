using Antlr.Runtime;
using IDictionary = System.Collections.IDictionary;

namespace NotJavaScript.Parser
{
/// <summary>
/// The names the ANTLR 3.0 generated parser code uses, kept by the
/// Antlr3.Runtime 3.5.1 recognizer in its shared state.
/// </summary>
public partial class NJSParserParser
{
	protected bool failed { get { return state.failed; } set { state.failed = value; } }
	protected int backtracking { get { return state.backtracking; } set { state.backtracking = value; } }
	/// <summary>
	/// Rules decrement this after each sub-rule call to pop the follow set that PushFollow pushed.
	/// It aliases state._fsp, so both stay in step.
	/// </summary>
	protected int followingStackPointer_ { get { return state._fsp; } set { state._fsp = value; } }
	protected IDictionary[] ruleMemo;

	protected void InitializeCyclicDFAs()
	{
	}

	public override void EmitErrorMessage(string msg)
	{
		System.Console.Error.WriteLine(msg);
	}
}
}
