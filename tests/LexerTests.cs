/*
 * Checks the lexer through the PHP it leads to: keywords inside longer names, both quote styles,
 * longest-match operators, skipped unknown characters and backquoted names.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>The lexer's rules: keywords, strings, operators, backquotes, and unknown characters.</summary>
    public class LexerTests
    {
        [Fact]
        public void KeywordsIdentifiersAndStrings()
        {
            // integer begins with the keyword int but stays one identifier, and single- and
            // double-quoted strings are copied with their quotes and escapes.
            Run r = Run.App("void main() { int integer = 1; string s = 'it'; string t = \"a\\\"b\"; print integer; }");

            Assert.Contains("$integer=1;$s='it';$t=\"a\\\"b\";echo($integer);", r.Library);
        }

        [Fact]
        public void OperatorsTakeTheLongestLiteral()
        {
            Run r = Run.App("void main() { int x = 1; bool b = true; x-=1; x--; print x>=1; print x==1; b^^=b; print b^^b; b||=b; int->int f; }");

            // Each compound operator is read as one token, so x-=1 stays $x-=1 rather than a minus
            // followed by an assignment.
            Assert.Contains("$x-=1;$x--;echo($x>=1);echo($x==1);$b^=$b;echo(($b xor $b));$b|=$b;", r.Library);
        }

        [Fact]
        public void UnknownCharacterIsReportedAndSkipped()
        {
            Run r = Run.App("void main() { int x = 3 $; }");

            // The stray $ is reported, but the rest of the declaration still compiles.
            Assert.Contains("line 1:25 no viable alternative at character '$'", r.Err);
            Assert.Contains("$x=3;", r.Library);
        }

        [Fact]
        public void UnterminatedStringIsReported()
        {
            Run r = Run.App("void main() { print \"abc; }");

            Assert.Contains("mismatched character '<EOF>' expecting '\"'", r.Err);
            Assert.Contains("epic fail", r.Err);
        }

        [Fact]
        public void BackquotedNameIsAColumnOnlyInsideASelectCondition()
        {
            Run r = Run.App("enum Color |red,green|;\nlink contract U { Color c; };\n"
                + "U[] f() { U[] r; database { r = select<U, people> where `c` = {`red`}; } Color k = `green`; return r; }");

            // In a where condition `c` stays a column on the left, while `red` on the right
            // becomes a value escaped with SECURE; outside a select, `green` is a plain PHP
            // string.
            Assert.Contains("' WHERE `c`='.SECURE('red').';');", r.Library);
            Assert.Contains("$k='green';", r.Library);
        }
    }
}
