/*
 * Checks how enums, contracts, nested arrays, tuples and function types are matched against each
 * other and written to PHP.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>Contracts, enums, arrays, tuples and function types.</summary>
    public class TypeTests
    {
        [Fact]
        public void EnumIsRegisteredExportedAndUsedByAnotherFile()
        {
            Run r = new Run("",
                "seldetra.make", "colors\napp\n",
                "colors.seldetra", "enum Color |red,green,blue|;\nvoid main() { Color c = `red`; print c; }\n",
                "app.seldetra", "use colors;\nvoid main() { Color c = `blue`; print c; }\n");

            // Enum constants become PHP strings, and printing an enum uses print_r.
            Assert.Contains("$c='red';print_r($c);", r.File("colors.library.php").Replace("\n", ""));
            // The enum is exported to the namespace file, which lets app use `blue` from colors.
            Assert.Contains("enum Color|red,green,blue|;", r.File("colors.namespace.seldetra"));
            Assert.Contains("$c='blue';print_r($c);", r.Library);
        }

        [Fact]
        public void EnumConstantOutsideTheSetIsRefused()
        {
            Run r = Run.App("enum Color |red,green,blue|;\nvoid main() { Color c = `pink`; }\n");

            // A constant outside the enum is typed as the one-member set |pink|, which does not
            // fit Color.
            Assert.Contains("<2001> : Declared assignment(0) failed due to typing, expecting [Color] got [|pink|]", r.Err);
            Assert.Contains("epic fail", r.Err);
        }

        [Fact]
        public void ContractsArraysTuplesAndFunctionTypes()
        {
            Run r = Run.App(@"contract P { int a; };
int f((int,string) t) { return 1; }
void main()
{
    {int a;} o = new P; P p = o;
    int[][] m = [[1],[2]]; print m[1][0];
    (int,int)->int g = function int (int a, int b) { return a + b; };
    print g(1, 2) + f(1, ""a"");
}");
            string lib = r.Library;
            // A contract value fits an anonymous contract type with the same fields, and converts
            // back again.
            Assert.Contains("$o=new CONTRACT_P();$p=$o;", lib);
            // A single index reads the element directly, but the last index of a nested read goes
            // through _L_.
            Assert.Contains("$m=array(0=>array(0=>1),1=>array(0=>2));echo(_L_($m[1],0));", lib);
            // The tuple parameter of f accepts its two parts written as separate arguments, and
            // they pass on unchanged.
            Assert.Contains("echo(_I_($g)->Ev(1,2)+app_NS_f(1,\"a\"));", lib);
        }

        [Theory]
        [InlineData("int[] a = [\"x\"];", "expecting [int[]] got [string[]]")]
        [InlineData("int->int f = function string (int y) { return \"a\"; };", "expecting [int->int] got [int->string]")]
        [InlineData("{int a;} o = {b: 1};", "expecting [{int a;}] got [{int b;}]")]
        public void MismatchedTypesAreRefused(string declaration, string message)
        {
            // The messages print array, function and anonymous contract types in source form.
            Run r = Run.App("void main() { " + declaration + " }");

            Assert.Contains(message, r.Err);
            Assert.Contains("epic fail", r.Err);
        }
    }
}
