/*
 * Checks that comments are removed before parsing, that quoted text keeps comment markers, and
 * that errors are reported with source line numbers.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>Comments are removed before parsing, strings keep theirs.</summary>
    public class CommentTests
    {
        [Fact]
        public void CommentsGoAndStringsKeepSlashes()
        {
            Run r = Run.App("// top\nvoid main() { /* one\n two */ print \"a//b\"; // end\n print '/*c*/'; print /*d*/\"/*e*/\"; }\n");

            Assert.Contains("function main(){echo(\"a//b\");echo('/*c*/');echo(\"/*e*/\");}", r.Library);
        }

        [Fact]
        public void UnclosedBlockCommentIsReported()
        {
            Run r = Run.App("void main() { }\n/* open\n");

            Assert.Contains("Unclosed /* comment\nepic fail", r.Err.Replace("\r", ""));
        }

        [Fact]
        public void BlockCommentKeepsTheLinesOfWhatFollows()
        {
            Run r = Run.App("void main()\n{\n  /* a\n  b */ int x = ;\n}\n");

            Assert.Contains("line 4:16 ", r.Err);
        }
    }
}
