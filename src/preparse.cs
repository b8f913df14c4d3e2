namespace NotJavaScript
{

    /// <summary>
    /// Handler that discards every comment it is given.
    /// </summary>
    public class IgnoreComments : ICommentHandler
    {
        public void HandleComment(string x)
        {
        }
    }

    public class Prepare
    {
        public static string PrepareFile(string gs, ICommentHandler H)
        {
            System.IO.StringReader tr = new System.IO.StringReader(gs);
            System.IO.StringWriter tw = new System.IO.StringWriter();

            string lin = tr.ReadLine();
            while (lin != null)
            {
                lin = RemoveLinearComments(lin, H);
                // Each line is rewritten with WriteLine, so line breaks come out as the platform
                // newline and the text ends with one.
                tw.WriteLine(lin);
                lin = tr.ReadLine();
            }
            tr.Close();
            string x = tw.ToString();

            return RemoveGroupComments(x, H);
        }

        static string RemoveLinearComments(string x, ICommentHandler H)
        {
            //DFA Matching Strings 
            int state = 0;

            //1 == "..."
            //2 == '...'

            for (int n = 0; n < x.Length; ++n)
                if (state == 0)
                {
                    if (x[n] == '\"') state = 1;
                    else if (x[n] == '\'') state = 2;
                    else if (x[n] == '/')
                        if (n + 1 < x.Length)
                        {
                            if (x[n + 1] == '/')
                            {
                                // The handler gets only the text after //, e.g. "x = 1; // note"
                                // passes " note" and returns "x = 1; ".
                                H.HandleComment(x.Substring(n + 2));

                                if (n == 0) return "";
                                return x.Substring(0, n);
                            }
                        }
                }
                else if (state == 1)
                {
                    if (x[n] == '\\') n++;
                    else if (x[n] == '\"') state = 0;
                }
                else if (state == 2)
                {
                    if (x[n] == '\\') n++;
                    else if (x[n] == '\'') state = 0;
                }

            return x;
        }

        static string RemoveGroupComments(string x, ICommentHandler H)
        {
            string rstring = x;

            int state = 0;

            for (int n = 0; n < x.Length; ++n)
                if (state == 0)
                {
                    if (x[n] == '\"') state = 1;
                    else if (x[n] == '\'') state = 2;
                    else if (x[n] == '/')
                        if (n + 1 < x.Length)
                        {
                            if (x[n + 1] == '*')
                            {
                                // The replacement keeps the comment's length. nl starts with two
                                // spaces and gains one character per step of z, so it has z - n +
                                // 1 characters, exactly the span removed. Characters below 30,
                                // such as newlines, are kept and all others become spaces, so
                                // indexes into x stay valid for rstring and line numbers do not
                                // shift.
                                string nl = "  ";
                                int z;
                                for (z = n + 1; !(x[z] == '/' && x[z - 1] == '*'); )
                                {
                                    if (++z >= x.Length) throw new System.Exception("Unclosed /* comment");
                                    if (x[z] < 30) nl += x[z];
                                    else nl += " ";
                                }

                                H.HandleComment(rstring.Substring(n, z - n + 1));

                                rstring = rstring.Substring(0, n) + nl + rstring.Substring(z + 1);


                                // Scanning resumes at the closing slash, and the loop increment
                                // moves past it.
                                n = z;
                            }
                        }
                }
                else if (state > 0)
                {
                    // In either quote state a backslash skips the next character, so an escaped
                    // quote does not end the literal.
                    if (x[n] == '\\') n++;
                    else
                        if (state == 1)
                    {
                        if (x[n] == '\"') state = 0;
                    }
                    else if (state == 2)
                    {
                        if (x[n] == '\'') state = 0;
                    }
                }

            return rstring;
        }

    }
}
