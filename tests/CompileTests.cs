/*
 * Checks end-to-end compilation through Run.App, which writes the source to app.seldetra, runs the
 * built compiler on it in a fresh temporary folder and collects standard output, standard error
 * and the written files. Most tests match exact PHP fragments in the generated library with its
 * line breaks removed, so any change to emitted spacing, ordering or naming fails them. The
 * refusal tests instead look on standard error for a numbered message and the closing epic fail
 * line.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>A file named on the command line compiles into four outputs.</summary>
    public class CompileTests
    {
        [Fact]
        public void FileOnTheCommandLineWritesItsFourOutputs()
        {
            // The source has two functions so that inc is checked both as a PHP function with its
            // FUNPTR wrapper class and as a call from main.
            Run r = Run.App("int inc(int v) { return v + 1; }\nvoid main() { print inc(1); }\n");

            // The version banner goes to standard output, not into any generated file.
            Assert.Contains("Seldetra 1.0", r.Out);
            Assert.Contains("function app_NS_inc($v){return $v+1;}class FUNPTR_app_NS_inc", r.Library);
            Assert.Contains("function main(){echo(app_NS_inc(1));}", r.Library);
            // The driver loads the library and then calls main, and every output takes the module
            // name app from app.seldetra.
            Assert.Contains("require_once(\"app.library.php\");", r.File("app.driver.php"));
            Assert.Contains("main();", r.File("app.driver.php"));
            Assert.Contains("var app = new Object();", r.File("app.remote.js"));
            Assert.True(r.Has("app.namespace.seldetra"));
        }

        [Fact]
        public void StatementsCompileToPhp()
        {
            // The source holds one statement of each kind, and the expected fragments below follow
            // it in order.
            Run r = Run.App(@"void main()
{
    int a = 7; string s = ""ab""; bool b = true;
    a -= 1; a *= 2; a /= 3; a %= 4; a++; a--; a += 1;
    s @= ""c""; b &&= false; b ||= true; b ^^= true;
    delay 5;
    do { a++; } while (a < 10);
    int[] xs = [1, 2];
    for (x in xs) print x;
    for (int i = 0; i < 2; i++) print i;
    while (a > 0) a--;
    if (b) print 1; else print 2;
    ;
    { print ""blk""; }
    if (a < 0) throw ""bad"";
}");
            string lib = r.Library;
            Assert.Contains("$a=7;$s=\"ab\";$b=TRUE;$a-=1;$a*=2;$a/=3;$a%=4;$a++;$a--;$a+=1;", lib);
            // @= becomes PHP string append, and the boolean compound operators &&=, ||= and ^^=
            // become the bitwise &=, |= and ^=.
            Assert.Contains("$s.=\"c\";$b&=FALSE;$b|=TRUE;$b^=TRUE;", lib);
            Assert.Contains("SELDETRA_SYSTEM_delay('app',5);", lib);
            Assert.Contains("do {$a++;} while($a<10);", lib);
            // Array literals become explicit index=>value arrays counted from 0, and for-in
            // becomes foreach.
            Assert.Contains("$xs=array(0=>1,1=>2);foreach($xs as $x)echo($x);", lib);
            Assert.Contains("for($i=0;$i<2;$i++)echo($i);", lib);
            Assert.Contains("while($a>0)$a--;", lib);
            Assert.Contains("if($b) { echo(1);} else {echo(2);}", lib);
            Assert.Contains("{echo(\"blk\");}", lib);
            // throw wraps its string in a new PHP Exception.
            Assert.Contains("if($a<0) { throw new Exception(\"bad\");}", lib);
        }

        [Fact]
        public void ExpressionsCompileToPhp()
        {
            Run r = Run.App(@"contract P { int x; };
void main()
{
    int a = 7; real r = 1.5; string s = ""ab""; bool b = true; int[] xs = [1, 2];
    print 2 ^ 3; print 7 % 2; print -a; print !b; print b ^^ b; print b && b || b; b = b ^^ b;
    print ""a"" < ""b""; print s == ""x""; print s @ ""!"";
    print pi; print 3.25 * r; print s.length; print xs.length; print xs[1];
    P p = new P; p.x = 1; print p.x;
    print a > 1 ? 1 : 2;
    P q = null;
    print {a: 1, b: ""x""};
}");
            string lib = r.Library;
            // ^ becomes pow and ^^ becomes xor, while each unary operator and each xor gets its
            // own parentheses.
            Assert.Contains("echo(pow(2,3));echo(7%2);echo((-$a));echo((!$b));echo(($b xor $b));echo($b&&$b||$b);$b=($b xor $b);", lib);
            // String comparison goes through strcmp against 0, and @ concatenates with the PHP
            // dot.
            Assert.Contains("echo(strcmp(\"a\",\"b\")<0);echo(strcmp($s,\"x\")==0);echo($s.\"!\");", lib);
            // Run sets a culture whose decimal separator is a comma, yet pi and 3.25 must still
            // come out with a dot.
            Assert.Contains("echo(3.141592653589793);echo(3.25*$r);echo(strlen($s));echo(count($xs));echo($xs[1]);", lib);
            Assert.Contains("$p=new CONTRACT_P();$p->x=1;echo($p->x);", lib);
            // An object literal becomes the generated class app_NS_0_OBJECT, built with its values
            // in field order, here 1 and "x".
            Assert.Contains("echo($a>1?1:2);$q=NULL;print_r(new app_NS_0_OBJECT(1,\"x\"));}", lib);
        }

        [Fact]
        public void UnaryMinusAfterMinusStaysApart()
        {
            Run r = Run.App("void main() { int x = 5; print x - -1; print - -x; }");

            // Without the parentheses, x - -1 would run together into $x--1, which PHP lexes as
            // the -- operator.
            Assert.Contains("echo($x-(-1));echo((-(-$x)));", r.Library);
        }

        [Fact]
        public void ClosuresCaptureVariablesAndFunctionsAreValues()
        {
            Run r = Run.App(@"contract P { int x; };
int inc(int v) { return v + 1; }
void main()
{
    int k = 2; P p = new P;
    int->int f = inc; print f(1);
    int->int g = function int (int y) { return y + k; };
    print g(3);
    int->int h = function int (int y) { return y + p.x; };
}");
            string lib = r.Library;
            // Each closure becomes a CLOSURE class numbered within the module; a captured variable
            // is stored in an underscore-prefixed field and copied back into a local at the start
            // of Ev.
            Assert.Contains("class CLOSURE_app_0{	private $_k;	public function Ev($y)	{		$k=$this->_k;", lib);
            // Calls through a function value go through _I_ and Ev, whether the value names a
            // function or a closure.
            Assert.Contains("$f=new FUNPTR_app_NS_inc();echo(_I_($f)->Ev(1));", lib);
            // The captured variable k is passed to the closure's constructor.
            Assert.Contains("$g=new CLOSURE_app_0($k);echo(_I_($g)->Ev(3));", lib);
            // A closure that reads p.x captures the whole contract variable p.
            Assert.Contains("$h=new CLOSURE_app_1($p);", lib);
        }
    
        [Fact]
        public void ElementAndMemberAssignments()
        {
            Run r = Run.App(@"contract P { int x; bool b; };
void main()
{
    int[][] m = [[1,2],[3,4]]; m[0][1] = 5;
    P[] ps = new P[]; ps[0] = new P; ps[0].x++; ps[0].x -= 2; ps[0].b ^^= true;
}");
            // A nested element store goes through _S_, while ++, -= and ^^= on a contract member
            // expand into a plain read-modify-write, so ^^= on a member becomes xor rather than
            // the ^= used for plain variables.
            Assert.Contains("_S_($m[0],1,5);$ps=array();$ps[0]=new CONTRACT_P();$ps[0]->x=$ps[0]->x+1;$ps[0]->x=$ps[0]->x-2;$ps[0]->b=($ps[0]->b xor TRUE);", r.Library);
        }

        [Theory]
        [InlineData("int x; x = \"str\";", "<1503> : Right hand of assignment expecting [int] got [string]")]
        [InlineData("string s; s += 1;", "<1501> : Left hand of assignment should be numeric")]
        [InlineData("bool b; b &&= 1;", "<1502> : Right hand of assignment should be boolean")]
        [InlineData("int x; x @= \"a\";", "<1503> : Left hand of assignment should be a string")]
        [InlineData("string s; s++;", "<1500> : Shorthand ++/-- requires numeric type")]
        public void AssignmentOfTheWrongTypeIsRefused(string statements, string message)
        {
            // Each case's statements go inside main, and the expected text carries the error's
            // code.
            Run r = Run.App("void main() { " + statements + " }");

            Assert.Contains(message, r.Err);
            Assert.Contains("epic fail", r.Err);
        }
    }
}
