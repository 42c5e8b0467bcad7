/*
 * Splits rule and formula text into Tokens on demand, with a small buffer so the parser can peek
 * without consuming. pos_ starts at -1 and, after each token is read, rests on that token's last
 * character. readNextToken therefore begins by stepping one forward, and readString and readNumber
 * each finish with pos_-- to keep that rule. nextToken drains the lookahead buffer before reading
 * fresh input, and once EOF has been handed out it keeps returning that same EOF token.
 * encodeString is the inverse of readString: it produces a quoted literal that reads back as the
 * same text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class Tokenizer
    {
        private readonly char[] chars_;

        private readonly int len_;

        /// <summary>
        /// Index of the last character consumed: -1 before the first token, and len_ once the input
        /// is used up.
        /// </summary>
        private int pos_;

        /// <summary>
        /// Last token returned by nextToken, null until the first call; getString and position read
        /// it.
        /// </summary>
        private Token token_;

        /// <summary>
        /// Tokens already read by lookahead but not yet consumed, oldest first.
        /// </summary>
        private readonly List<Token> lookahead_;

        /// <summary>
        /// Keyword lookup is case-sensitive, so "AND" or "True" become identifiers.
        /// </summary>
        private static readonly IDictionary<string, TokenKind> keywords_ = new Dictionary<string, TokenKind>();

        static Tokenizer()
        {
            keywords_.Add("not", TokenKind.NOT);
            keywords_.Add("and", TokenKind.AND);
            keywords_.Add("or", TokenKind.OR);
            keywords_.Add("default", TokenKind.DEFAULT);
            keywords_.Add("true", TokenKind.TRUE);
            keywords_.Add("false", TokenKind.FALSE);
        }

        public Tokenizer(string conditions)
        {
            len_ = conditions.Length;
            chars_ = new char[len_];
            chars_ = conditions.ToCharArray();
            pos_ = -1;
            token_ = null;
            lookahead_ = new List<Token>();
        }

        /// <summary>
        /// Fills the buffer until it holds depth tokens and returns the one at depth, where 1 is
        /// the next token. If EOF is read first, that EOF is returned for any deeper depth, so the
        /// buffer never holds more than one EOF.
        /// </summary>
        public Token lookahead(int depth)
        {
            int index = depth - 1;

            while (lookahead_.Count < depth)
            {
                if (lookahead_.Count != 0 && lookahead_[lookahead_.Count - 1].Kind == TokenKind.EOF)
                {
                    return lookahead_[lookahead_.Count - 1];
                }

                lookahead_.Add(readNextToken());
            }

            return lookahead_[index];
        }

        /// <summary>
        /// Example: after lookahead(1) has peeked "(", this call returns that same "(" from the
        /// buffer, so peeking never changes what is consumed.
        /// </summary>
        public Token nextToken()
        {
            if (token_ != null && token_.Kind == TokenKind.EOF)
            {
                return token_;
            }

            if (lookahead_.Count != 0)
            {
                token_ = lookahead_[0];
                lookahead_.RemoveAt(0);
                return token_;
            }

            token_ = readNextToken();
            return token_;
        }

        private Token readNextToken()
        {
            // Steps off the previous token's last character; at end of input pos_ stays at len_,
            // so repeated reads keep yielding EOF.
            if (pos_ < len_)
            {
                pos_++;
            }

            while (pos_ < len_ && Char.IsWhiteSpace(chars_[pos_]))
            {
                pos_++;
            }

            if (pos_ >= len_)
            {
                return new Token(TokenKind.EOF, pos_);
            }

            char c = chars_[pos_];
            switch (c)
            {
                case '(':
                    return new Token(TokenKind.LPAREN, pos_);

                case ')':
                    return new Token(TokenKind.RPAREN, pos_);

                case '!':
                    return new Token(TokenKind.NOT, pos_);

                case '.':
                    return new Token(TokenKind.DOT, pos_);

                case ',':
                    return new Token(TokenKind.COMMA, pos_);

                // A single '&' or '|' breaks out of the switch, matches none of the checks below,
                // and ends in the unexpected-character error. For "&&", pos_ moves onto the second
                // character while the token keeps the first one's position.
                case '&':
                    if (pos_ + 1 < len_ && chars_[pos_ + 1] == '&')
                    {
                        pos_++;
                        return new Token(TokenKind.AND, pos_ - 1);
                    }

                    break;

                case '|':
                    if (pos_ + 1 < len_ && chars_[pos_ + 1] == '|')
                    {
                        pos_++;
                        return new Token(TokenKind.OR, pos_ - 1);
                    }

                    break;

                case '+':
                    return new Token(TokenKind.PLUS, pos_);

                case '-':
                    return new Token(TokenKind.MINUS, pos_);

                case '*':
                    return new Token(TokenKind.ASTERISK, pos_);

                case '/':
                    return new Token(TokenKind.SLASH, pos_);

                case '^':
                    return new Token(TokenKind.CIRCUMFLEX, pos_);                               
            }

            // Either quote character may open a string, and only the same character closes it, so
            // "it's" needs no escape.
            if (c == '\'' || c == '"')
            {
                int start = pos_;
                string s = readString(c, start);
                return new Token(TokenKind.STRING, s, start);
            }

            if (Char.IsDigit(c))
            {
                int start = pos_;
                string num = readNumber(start);
                return new Token(TokenKind.NUMBER, num, start);
            }

            // Identifiers start with a letter and continue with letters, digits or '_'. pos_
            // advances while the next character still fits, which leaves it on the last one.
            if (Char.IsLetter(c))
            {
                int start = pos_;

                while (pos_ + 1 < len_ && isIdentifierSymbol(chars_[pos_ + 1]))
                {
                    pos_++;
                }

                // Example: in "rs.m()" start is 0 and pos_ stops at 1, giving length 2 and "rs";
                // the '.' becomes a separate DOT token on the next read.
                string id = new string(chars_, start, pos_ - start + 1);
                
                if (keywords_.ContainsKey(id))
                {
                    return new Token(keywords_[id], start);
                }

                return new Token(TokenKind.IDENTIFIER, id, start);
            }

            // The position is the bad character, but the length passed is the whole input length,
            // not 1.
            throw new RuleSyntaxErrorException("Unexpected char '" + c + "'", pos_, len_);
        }

        /// <summary>
        /// Entered with pos_ on the opening quote. A backslash makes the next character literal,
        /// whatever it is, so \n yields 'n'. Example: 'a\'b' gives a'b and leaves pos_ on the
        /// closing quote. Running off the end throws with position len_.
        /// </summary>
        private string readString(char delim, int start)
        {
            pos_++;

            var sb = new StringBuilder();
            bool escaped = false;
            bool end = false;

            while (!end)
            {
                if (pos_ >= len_)
                {
                    throw new RuleSyntaxErrorException("Unterminated string literal", pos_, len_);
                }

                char c = chars_[pos_++];

                if (escaped)
                {
                    sb.Append(c);
                    escaped = false;
                }
                else if (c == '\\')
                {
                    escaped = true;
                }
                else if (c == delim)
                {
                    end = true;
                    pos_--;
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes s as a literal that readString decodes back to s. Backslashes and the delimiter
        /// are escaped, and a single quote is escaped even inside double quotes, which readString
        /// accepts because any escaped character is taken literally. Example: it's with '"' gives
        /// "it\'s".
        /// </summary>
        public static void encodeString(StringBuilder sb, string s, char delim)
        {
            sb.Append(delim);

            for (int i = 0, len = s.Length; i < len; i++)
            {
                var c = s[i];

                if (c == '\\')
                {
                    sb.Append("\\\\");
                }
                else if (c == delim)
                {
                    sb.Append('\\').Append(delim);
                }
                else if (c == '\'')
                {
                    sb.Append('\\').Append(c);
                }
                else
                {
                    sb.Append(c);
                }
            }

            sb.Append(delim);
        }

        /// <summary>
        /// Entered with pos_ on the first digit. Takes digits, then a '.' and more digits if
        /// present. A '.' with no digit after it is still included and consumed, so "12.x" yields
        /// "12." followed by the identifier x. Each path ends with pos_ on the last character
        /// taken.
        /// </summary>
        private string readNumber(int start)
        {
            while (pos_ < len_ && Char.IsDigit(chars_[pos_]))
            {
                pos_++;
            }

            if (pos_ == len_ || chars_[pos_] != '.')
            {
                pos_--;
                return new string(chars_, start, pos_ - start + 1);
            }
            else
            {
                pos_++;

                if (pos_ == len_ || !Char.IsDigit(chars_[pos_]))
                {
                    pos_--;
                    return new string(chars_, start, pos_ - start + 1);
                }

                while (pos_ < len_ && Char.IsDigit(chars_[pos_]))
                {
                    pos_++;
                }

                pos_--;

                return new string(chars_, start, pos_ - start + 1);
            }
        }

        private static bool isIdentifierSymbol(char ch) => ch == '_' || Char.IsLetterOrDigit(ch);

        /// <summary>
        /// Both read the last consumed token, so they throw NullReferenceException before the first
        /// nextToken.
        /// </summary>
        public string getString() => token_.Value;

        public int position() => token_.Position;
    }
}
