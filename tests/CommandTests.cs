/*
 * Compiles a small app through Run.App and checks how export, get and post properties shape its
 * output files. File returns an output file's text, and the asserts check prototypes, driver
 * branches per command and client-side call functions.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>Export, get and post function properties.</summary>
    public class CommandTests
    {
        [Fact]
        public void ExportGetAndPostWritePrototypesDriverAndRemote()
        {
            Run r = Run.App(@"export int add(int a, int b) { return a + b; }
int hidden(int a) { return a; }
get void show(string name, int n) { print name; }
post void save(real v) { print v; }
export get void both(int n) { print n; }");

            // Only exported functions get prototypes, named with the app_NS_ prefix; hidden gets
            // none.
            string ns = r.File("app.namespace.seldetra");
            Assert.Contains("int app_NS_add(int a,int b);", ns);
            Assert.Contains("void app_NS_both(int n);", ns);
            Assert.DoesNotContain("hidden", ns);

            string driver = r.File("app.driver.php");
            // The \r characters are removed so the expected newlines match. Each parameter is
            // checked before use: a string is taken as sent, and an int goes through intval.
            Assert.Contains("if(isset($_GET[\"cmd\"])) {\nif($_GET[\"cmd\"]==\"show\") {\n"
                + "if(!isset($_GET[\"name\"])) { echo(\"alt:Missing Parameter: name [string] in app::show();\"); exit; }\n"
                + "$name=$_GET[\"name\"];\n"
                + "if(!isset($_GET[\"n\"])) { echo(\"alt:Missing Parameter: n [int] in app::show();\"); exit; }\n"
                + "$n=intval($_GET[\"n\"]);\napp_NS_show($name,$n);\nexit;\n}", driver.Replace("\r", ""));
            Assert.Contains("if($_POST[\"cmd\"]==\"save\") {", driver);
            Assert.Contains("$v=floatval($_POST[\"v\"]);", driver);
            Assert.Contains("if($_GET[\"cmd\"]==\"both\") {", driver);
            // export alone adds no driver command, so add has no branch.
            Assert.DoesNotContain("\"add\"", driver);

            string js = r.File("app.remote.js").Replace("\r", "");
            Assert.Contains("app.show_GET = function(o)\n{\n\tvar q = 'cmd=show';\n\tq += '&name='+encodeURIComponent(o.name);\n\tq += '&n='+encodeURIComponent(o.n);\n\tajax.simpleGET('app.driver.php',q);\n};", js);
            Assert.Contains("app.save_POST = function(o)", js);
            Assert.Contains("ajax.simplePOST('app.driver.php',q);", js);
        }
    }
}
