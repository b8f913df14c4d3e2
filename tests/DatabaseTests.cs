/*
 * Checks how select statements inside database blocks become SQL built as PHP strings, and which
 * statements a database block refuses.
 */
using Xunit;

namespace Seldetra.Tests
{
    /// <summary>Database blocks and select with where and having.</summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Shared prefix for the sources; the expected SQL lists its columns alphabetically, age,
        /// id, name, not in declaration order.
        /// </summary>
        private const string User = "link contract User { int id; string name; int age; };\n";

        [Fact]
        public void SelectWithWhereAndHavingInsideDatabase()
        {
            Run r = Run.App(User + @"User[] adults(int min)
{
    User[] r;
    database { r = select<User, people> where `age` >= {min} and `name` != {""bob""} having `id` > {0}; }
    return r;
}");
            // The block opens a connection and runs its body in try; on an exception it closes the
            // connection and rethrows, otherwise it closes after the body. Each braced value is
            // escaped by its type, SECUREN for ints and SECURE for strings.
            Assert.Contains("function app_NS_adults($min){SYSTEM_SELDETRA_databaseConnect();try{"
                + "$r=SYSTEM_SELDETRA_sql('people','SELECT `age`,`id`,`name` FROM '.SYSTEM_SELDETRA_space('people')"
                + ".' WHERE `age`>='.SECUREN($min).' AND `name`!='.SECURE(\"bob\").' HAVING `id`>'.SECUREN(0).';');}"
                + "catch(Exception $e){	SYSTEM_SELDETRA_databaseClose();	throw $e;}SYSTEM_SELDETRA_databaseClose();return $r;}", r.Library);
        }

        [Fact]
        public void SelectOfARowSubsetWithEachKindOfValue()
        {
            Run r = Run.App(User + @"{int id;}[] f(bool b, real x)
{
    {int id;}[] r;
    database { r = select<{int id;} : User, people> where `age` < {3} or `id` = {b} and `name` <= {""x""} or `age` > {x}; }
    return r;
}
void g() { User[] all; database { all = select<User, people>; } }");
            string lib = r.Library;
            // Selecting into {int id;} : User narrows the column list to id; bool values become
            // '1' or '0', and reals go through SECURER.
            Assert.Contains("'SELECT `id` FROM '.SYSTEM_SELDETRA_space('people').' WHERE `age`<'.SECUREN(3).' OR `id`='.(($b)?'1':'0').' AND `name`<='.SECURE(\"x\").' OR `age`>'.SECURER($x).';')", lib);
            // With no where clause the statement ends right after the table name.
            Assert.Contains("$all=SYSTEM_SELDETRA_sql('people','SELECT `age`,`id`,`name` FROM '.SYSTEM_SELDETRA_space('people').';');", lib);
        }

        [Theory]
        [InlineData("int f() { database { return 1; } return 0; }", "<3000> : Can not return while inside a database connection")]
        [InlineData("void f() { database { database { } } }", "<3002> : Cannot open more than one database session at a time")]
        [InlineData("void f() { database { int->int g = function int (int a) { return a; }; } }", "<3001> : Can not construct a closure whilst inside a database connection")]
        public void DatabaseBlockRefuses(string function, string message)
        {
            // Each case is a whole function, so the refused statement sits inside its database
            // block.
            Run r = Run.App(function);

            Assert.Contains(message, r.Err);
            Assert.Contains("epic fail", r.Err);
        }
    }
}
