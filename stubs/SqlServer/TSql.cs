// Part of the SQL Server stand-in: turns the T-SQL that reaches it into PostgreSQL, no more than
// that SQL needs: [bracketed] names, TOP (n), DATEPART(part, x), COUNT(*) as int, and the T-SQL
// column types of CREATE TABLE.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    public static class TSql
    {
        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>The statements of a batch, split at the semicolons between them.</summary>
        public static List<string> Split(string batch)
        {
            var statements = new List<string>();
            var current = new StringBuilder();
            foreach (string token in Tokenize(batch))
            {
                if (token == ";")
                {
                    statements.Add(current.ToString());
                    current.Clear();
                }
                else
                    current.Append(token);
            }
            statements.Add(current.ToString());
            return statements.Where(s => Words(s).Count > 0).ToList();
        }

        /// <summary>The tokens of a statement that are neither blank nor comments.</summary>
        public static List<string> Words(string statement)
        {
            return Tokenize(statement).Where(t => !IsBlank(t)).ToList();
        }

        /// <summary>A [bracketed] or plain name as the client wrote it.</summary>
        public static string Name(string token)
        {
            return token.StartsWith("[") ? token.Substring(1, token.Length - 2).Replace("]]", "]") : token;
        }

        public static string Translate(string statement)
        {
            List<string> tokens = Tokenize(statement);
            List<int> words = Enumerable.Range(0, tokens.Count).Where(i => !IsBlank(tokens[i])).ToList();
            string Word(int w) => w < words.Count ? tokens[words[w]].ToUpperInvariant() : "";

            // TOP (n) becomes LIMIT n at the end of the SELECT that holds it.
            for (int w = 0; w < words.Count; w++)
            {
                // Only TOP with parentheses around a single token is rewritten. SQL Server also
                // accepts TOP n without parentheses and TOP (expression), which are passed on
                // unchanged here.
                if (Word(w) == "TOP" && Word(w + 1) == "(" && Word(w + 3) == ")")
                {
                    string count = tokens[words[w + 2]];
                    for (int k = w; k <= w + 3; k++)
                        tokens[words[k]] = "";
                    tokens.Insert(ScopeEnd(tokens, words, w + 4), " LIMIT " + count + " ");
                    return Translate(string.Concat(tokens));
                }
            }

            bool createTable = Word(0) == "CREATE" && Word(1) == "TABLE";
            for (int w = 0; w < words.Count; w++)
            {
                int i = words[w];
                string token = tokens[i];
                string upper = token.ToUpperInvariant();

                // Bracketed names become double-quoted, and PostgreSQL matches quoted names
                // case-sensitively, whereas SQL Server under a case-insensitive collation matches
                // names in any case.
                if (token.StartsWith("["))
                    tokens[i] = Quote(Name(token));
                else if (upper.StartsWith("N'"))
                    tokens[i] = token.Substring(1);
                else if (upper == "DATEPART" && Word(w + 1) == "(" && Word(w + 3) == ",")
                {
                    tokens[i] = "CAST(EXTRACT";
                    tokens[words[w + 3]] = " FROM ";
                    tokens[words[MatchingParen(tokens, words, w + 1)]] = ") AS int)";
                }
                else if (upper == "COUNT" && Word(w + 1) == "(" && Word(w + 2) == "*" && Word(w + 3) == ")")
                {
                    // COUNT(*) is cast to int as SQL Server returns it, but COUNT(expression) is
                    // left as is and comes back as PostgreSQL's bigint, unlike SQL Server's int.
                    tokens[i] = "CAST(COUNT(*) AS int)";
                    for (int k = w + 1; k <= w + 3; k++)
                        tokens[words[k]] = "";
                }
                else if (createTable && upper == "NVARCHAR")
                    tokens[i] = "varchar";
                else if (createTable && upper == "MONEY")
                    tokens[i] = "numeric(19,4)";
                else if (createTable && upper == "DATETIME")
                    tokens[i] = "timestamp(3)";
            }
            return string.Concat(tokens);
        }

        /// <summary>Where the query that goes on at word w ends: at the parenthesis that closes
        /// around it, or at the end of the statement.</summary>
        private static int ScopeEnd(List<string> tokens, List<int> words, int w)
        {
            int depth = 0;
            for (; w < words.Count; w++)
            {
                string token = tokens[words[w]];
                if (token == "(")
                    depth++;
                else if (token == ")" && depth-- == 0)
                    return words[w];
            }
            return tokens.Count;
        }

        private static int MatchingParen(List<string> tokens, List<int> words, int open)
        {
            int depth = 0;
            for (int w = open; w < words.Count; w++)
            {
                string token = tokens[words[w]];
                if (token == "(")
                    depth++;
                else if (token == ")" && --depth == 0)
                    return w;
            }
            throw new FormatException("Unbalanced parentheses.");
        }

        private static bool IsBlank(string token)
        {
            return token.Length == 0 || char.IsWhiteSpace(token[0]) || token.StartsWith("--") || token.StartsWith("/*");
        }

        /// <summary>Strings, [names], "names", words, numbers, comments and blanks, and single
        /// characters; two-character operators stay together.</summary>
        private static List<string> Tokenize(string sql)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                int start = i;
                char c = sql[i];
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\''))
                {
                    i = sql.IndexOf('\'', i) + 1;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'')
                            i += 2;
                        else if (sql[i++] == '\'')
                            break;
                    }
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == close && i + 1 < sql.Length && sql[i + 1] == close)
                            i += 2;
                        else if (sql[i++] == close)
                            break;
                    }
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    i = sql.IndexOf('\n', i);
                    if (i < 0) i = sql.Length;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = i < 0 ? sql.Length : i + 2;
                }
                else if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$' || sql[i] == '.' && char.IsDigit(c)))
                        i++;
                }
                else if (i + 1 < sql.Length && "<>!".IndexOf(c) >= 0 && "=>".IndexOf(sql[i + 1]) >= 0)
                    i += 2;
                else
                    i++;
                tokens.Add(sql.Substring(start, i - start));
            }
            return tokens;
        }
    }
}
