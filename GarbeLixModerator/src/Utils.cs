/*
 * Splits a search string into terms on spaces, keeping single- or double-quoted phrases whole.
 */
using System.Collections.Generic;

namespace GarbeLix.Moderator
{
    public static class Utils
    {
        /// <summary>
        /// For example, foo "bar baz" qux gives foo, bar baz and qux. Text just before a quote
        /// joins the quoted part, so ab"cd" gives abcd. An unclosed quote takes the rest of the
        /// string, and empty quotes add nothing. A null argument throws when Length is read.
        /// </summary>
        public static string[] ParseSearchString(string s)
        {
            string str = string.Empty;
            List<string> TokenList = new List<string>();

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '"' || s[i] == '\'')
                {
                    char c = s[i];

                    for (i++; i < s.Length && s[i] != c; i++)
                    {
                        str += s[i];
                    }

                    if (!string.IsNullOrEmpty(str))
                    {
                        TokenList.Add(str);
                        str = string.Empty;
                    }
                }
                else if (s[i] == ' ')
                {
                    if (!string.IsNullOrEmpty(str))
                    {
                        TokenList.Add(str);
                        str = string.Empty;
                    }
                }
                else
                {
                    str += s[i];
                }
            }

            if (!string.IsNullOrEmpty(str))
            {
                TokenList.Add(str);
                str = string.Empty;
            }

            return TokenList.ToArray();
        }
    }
}
