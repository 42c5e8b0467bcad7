/*
 * Lexical token with a kind, optional text and a start offset; Lenght is the text length, or 1
 * without text, so "&&" and keywords report 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class Token
    {
        public Token(TokenKind kind, int position)
            : this(kind, null, position)
        {
        }

        public Token(TokenKind kind, string value, int position)
        {
            Kind = kind;
            Value = value;
            Position = position;
            Lenght = value?.Length ?? 1;
        }

        public TokenKind Kind { get; }

        public string Value { get; }

        public int Position { get; }

        public int Lenght { get; }
    }
}
