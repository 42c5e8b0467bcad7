/*
 * Syntax error raised by the tokenizer and the rule parser, carrying the character position and
 * length of the offending input; the message-only constructor leaves both at zero.
 */
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class RuleSyntaxErrorException : TorsatraException
    {
        public RuleSyntaxErrorException(string msg)
            : base(msg)
        {
        }

        public RuleSyntaxErrorException(string msg, Token token)
            : this(msg, token.Position, token.Lenght)
        {
        }

        public RuleSyntaxErrorException(string msg, int position, int length)
            : base(msg)
        {
            Position = position;
            Length = length;
        }

        public int Position { get; }

        public int Length { get; }
    }
}
