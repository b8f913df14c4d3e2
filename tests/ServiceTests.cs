/*
 * Checks service declarations, which bind a PHP function to a new name under a function type, as
 * well as service include and link declarations.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>PHP functions imported as services, service includes and links.</summary>
    public class ServiceTests
    {
        [Fact]
        public void ServiceImportIncludeAndLink()
        {
            Run r = Run.App(@"service strtoupper as upper under string->string;
service export str_repeat as rep under (string,int)->string;
service include helpers;
link now -> void->int;
void main() { print upper(""abc""); string->string f = upper; print f(""x""); print rep(""a"", 2); print now(); }");

            string lib = r.Library;
            // Each service becomes a wrapper function that passes parameters p0, p1 through, plus
            // a FUNPTR class so it can be used as a value.
            Assert.Contains("function app_NS_upper($p0){	return strtoupper($p0);}class FUNPTR_app_NS_upper{	public function Ev($p0)	{		return strtoupper($p0);	}}", lib);
            Assert.Contains("function app_NS_rep($p0,$p1){	return str_repeat($p0,$p1);}", lib);
            // service include helpers loads service.helpers.php.
            Assert.Contains("include(\"service.helpers.php\");", lib);
            // The linked name now is called under the namespaced name app_NS_now.
            Assert.Contains("echo(app_NS_upper(\"abc\"));$f=new FUNPTR_app_NS_upper();echo(_I_($f)->Ev(\"x\"));echo(app_NS_rep(\"a\",2));echo(app_NS_now());", lib);
        }

        [Fact]
        public void ExportedServiceIsLinkedIntoTheNamespaceFile()
        {
            Run r = new Run("",
                "seldetra.make", "lib\napp\n",
                "lib.seldetra", "service export str_repeat as rep under (string,int)->string;\nservice export strtoupper as upper under string->string;\nservice strrev as rev under string->string;\n",
                "app.seldetra", "use lib;\nvoid main() { print lib::rep(\"-\", 3); string->string f = lib::upper; }\n");

            // Only services marked export are written to the namespace file, as link lines; rev
            // stays out, as the exact comparison shows.
            Assert.Equal("link lib_NS_rep -> (string,int)->string;\nlink lib_NS_upper -> string->string;\n", r.File("lib.namespace.seldetra").Replace("\r", ""));
            // A used module's service is called directly and taken as a value through its FUNPTR
            // class.
            Assert.Contains("require_once(\"lib.library.php\");function main(){echo(lib_NS_rep(\"-\",3));$f=new FUNPTR_lib_NS_upper();}", r.Library);
        }

        [Fact]
        public void ServiceUnderANonFunctionTypeFails()
        {
            // The type after under must be a function type, so int fails.
            Run r = Run.App("service strlen as len under int;\nvoid main() { }");

            Assert.Contains("epic fail", r.Err);
        }
    }
}
