/*
 * Checks parser rules through generated PHP and parse errors: prototypes, dangling else, linked
 * contracts, an empty top-level item and a missing semicolon.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>The parser's rules and error paths.</summary>
    public class ParserTests
    {
        [Fact]
        public void PrototypeIsDeclaredAndCalled()
        {
            Run r = Run.App("int twice(int x);\nvoid main() { print twice(2); }");

            Assert.Contains("function main(){echo(app_NS_twice(2));}", r.Library);
            // A prototype can be called under its namespaced name but produces no function body.
            Assert.DoesNotContain("function app_NS_twice", r.Library);
        }

        [Fact]
        public void ElseBindsToTheNearestIf()
        {
            Run r = Run.App("void main() { bool a = true; bool b = false; if (a) if (b) print 1; else print 2; }");

            // The inner if takes the else, so the outer if has none.
            Assert.Contains("if($a) { if($b) { echo(1);} else {echo(2);}}", r.Library);
        }

        [Fact]
        public void LinkedContractWritesNoClass()
        {
            // The doubled ;; after contract C is accepted as an empty top-level item.
            Run r = Run.App("link contract L { int a; };\ncontract C { L l; int n; };;\nvoid main() { C c = new C; }");

            Assert.Contains("class CONTRACT_C{	public $l;	public $n;}", r.Library);
            // A contract marked link writes no class, even when another contract holds it as a
            // field.
            Assert.DoesNotContain("CONTRACT_L", r.Library);
        }

        [Fact]
        public void UnknownTopLevelIsReported()
        {
            Run r = Run.App("link 5;\nvoid main() { }");

            Assert.Contains("line 1:1 no viable alternative at input 'link'", r.Err);
        }

        [Fact]
        public void MissingSemicolonIsReported()
        {
            Run r = Run.App("void main() { print 1 }");

            Assert.Contains("line 1:23 missing ';' at '}'", r.Err);
        }
    }
}
