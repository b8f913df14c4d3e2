/*
 * Checks that syntax and type errors reach standard error with their position and code, and that
 * the run then ends in failure.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>Syntax and type errors, and a failed file's end.</summary>
    public class DiagnosticTests
    {
        [Fact]
        public void SyntaxErrorIsReportedWithItsPlaceAndTheFileFails()
        {
            Run r = Run.App("void main()\n{\n    int x = ;\n}\n");

            Assert.Contains("line 3:13 no viable alternative at input ';'", r.Err);
            Assert.Contains("epic fail", r.Err);
        }

        [Fact]
        public void TypeErrorIsReportedWithItsCode()
        {
            Run r = Run.App("void main()\n{\n    int x = \"str\";\n}\n");

            // The code 2001 names the failing declared assignment and both of its types.
            Assert.Contains("Error[3.10]<2001> : Declared assignment(0) failed due to typing, expecting [int] got [string]", r.Err);
            Assert.Contains("epic fail", r.Err);
            // A type error stops the build before the library is written.
            Assert.False(r.Has("app.library.php"));
        }

        [Fact]
        public void GetCommandWithAParameterOfAnotherTypeFails()
        {
            Run r = Run.App("get void f(bool b) { print b; }\n");

            // get parameters may only be int, string or real, and the process then exits with code
            // 1.
            Assert.Contains("command only takes int,string,real:\nepic fail", r.Err.Replace("\r", ""));
            Assert.Equal(1, r.ExitCode);
        }
    }
}
