/*
 * Defines a contract with one void method, HandleComment, taking a string.
 */
namespace NotJavaScript
{
	public interface ICommentHandler
	{
		void HandleComment(string x);
	}
}
