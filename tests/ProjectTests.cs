/*
 * Checks builds driven by seldetra.make, whose lines hold key=value settings or module names, and
 * how modules reach each other through use and the namespace files. Run gets an empty argument
 * string here, so the make file decides what is built.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>seldetra.make projects, and use between namespaces.</summary>
    public class ProjectTests
    {
        [Fact]
        public void MakeFileBuildsIntoItsFolderAndUseImportsANamespace()
        {
            // path=out puts all outputs of both modules into out, and the module listed as Math,
            // from Math.seldetra, gets outputs named math.
            Run r = new Run("",
                "seldetra.make", "path=out\nMath\napp.seldetra\n",
                "Math.seldetra", "contract Pair { int a; int b; };\nexport int sum(Pair p) { return p.a + p.b; }\n",
                "app.seldetra", "use math;\nvoid main() { Pair p = new Pair; p.a = 1; p.b = 2; print math::sum(p); }\n");

            foreach (string name in new[] { "math", "app" })
                foreach (string kind in new[] { ".library.php", ".driver.php", ".remote.js", ".namespace.seldetra" })
                    Assert.True(r.Has("out/" + name + kind), name + kind);
            // The namespace file turns the contract into a link contract and the exported function
            // into a prototype under its namespaced name.
            Assert.Equal("link contract Pair {int a;int b;};\nint math_NS_sum(Pair p);\n", r.File("out/math.namespace.seldetra").Replace("\r", ""));
            string app = r.File("out/app.library.php");
            Assert.Contains("require_once(\"math.library.php\");", app);
            // math::sum resolves to the PHP function math_NS_sum.
            Assert.Contains("echo(math_NS_sum($p));", app);
            Assert.DoesNotContain("epic fail", r.Err);
        }

        [Fact]
        public void ModuleIsNamedByItsFileWithoutPathOrExtension()
        {
            // Two files are named on the command line; each module is named by its file name
            // without folder or final .seldetra, so app.v2.seldetra becomes app.v2.
            Run r = new Run("./app.seldetra app.v2.seldetra",
                "app.seldetra", "get void f(int x) { print x; }\n",
                "app.v2.seldetra", "void main() { }\n");

            string driver = r.File("app.driver.php");
            Assert.Contains("require_once(\"app.library.php\");", driver);
            // The driver of a module with a get function calls that function with $x.
            Assert.Contains("app_NS_f($x);", driver);
            Assert.True(r.Has("app.v2.library.php"));
        }

        [Fact]
        public void AnonymousContractInAPrototypeReadsBack()
        {
            Run r = new Run("",
                "seldetra.make", "lib\napp\n",
                "lib.seldetra", "export {int a;} make(int x) { {int a;} p = {a: x}; return p; }\n",
                "app.seldetra", "use lib;\nvoid main() { {int a;} p = lib::make(1); print p.a; }\n");

            // The anonymous contract type is written back into the prototype in the same brace
            // form, so app can read it.
            Assert.Contains("{int a;} lib_NS_make(int x);", r.File("lib.namespace.seldetra"));
            Assert.Contains("$p=lib_NS_make(1);echo($p->a);", r.Library);
        }

        [Fact]
        public void NoEpicFailGoesOnAfterAFailedFile()
        {
            Run r = new Run("",
                "seldetra.make", "noepicfail=true\nbad\ngood\n",
                "bad.seldetra", "void main() { int x = \"s\"; }\n",
                "good.seldetra", "void main() { print 1; }\n");

            Assert.Contains("<--bad", r.Err);
            Assert.DoesNotContain("epic fail", r.Err);
            Assert.Contains("echo(1);", r.File("good.library.php"));
        }
    }
}
