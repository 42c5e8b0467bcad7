/*
 * Turns rule text into a tree of IRuleNode objects, and formula text into IFormulaNode trees, by
 * recursive descent over a Tokenizer that is only ever asked to peek one token ahead. Each grammar
 * method calls the next tighter one: Expression (OR), then Term (AND), then NotCondition, then
 * Condition (parentheses or a call), then Call. For arithmetic the chain is Formula (+, -), then
 * Product (*, /), then Factor (unary sign), then Powterm (^), then Base. Call arguments are either
 * string literals or formulas, which joins the two grammars. The tokenizer field is the only parse
 * state, and each public entry point builds a fresh parser for one input. Both entry points throw
 * RuleSyntaxErrorException if any token is left after the top-level rule.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    class RuleParser
    {
        /// <summary>
        /// Set by parse0 or parseFormula0 before any grammar method runs; every nextToken and
        /// lookahead call reads through it.
        /// </summary>
        private Tokenizer tokenizer;

        /// <summary>
        /// Private, so a parser is only made by the static entry points, each for a single input.
        /// </summary>
        private RuleParser()
        {
        }

        public static IRuleNode parse(string code)
        {
            var parser = new RuleParser();
            return parser.parse0(code);
        }

        /// <summary>
        /// Example: for "a.b() c.d()", a.b() is parsed as the whole expression, and the leftover
        /// identifier c triggers the error below. An empty string fails earlier, in Call, with
        /// "Expected IDENTIFIER but was EOF".
        /// </summary>
        private IRuleNode parse0(string condition)
        {
            tokenizer = new Tokenizer(condition);
            IRuleNode node = Expression();
            Token token = tokenizer.nextToken();

            if (token.Kind != TokenKind.EOF)
            {
                throw new RuleSyntaxErrorException("unexpected input after end of expression", token);
            }

            return node;
        }

        public static IFormulaNode parseFormula(string code)
        {
            var parser = new RuleParser();
            return parser.parseFormula0(code);
        }

        /// <summary>
        /// Same end-of-input check as parse0, but starting at Formula, so a bare arithmetic text
        /// such as "2 * x + 1" is accepted without a rule call around it.
        /// </summary>
        private IFormulaNode parseFormula0(string formula)
        {
            tokenizer = new Tokenizer(formula);
            IFormulaNode node = Formula();
            Token token = tokenizer.nextToken();

            if (token.Kind != TokenKind.EOF)
            {
                throw new RuleSyntaxErrorException("unexpected input after end of formula", token);
            }

            return node;
        }

        /// <summary>
        /// Lowest precedence. OR terms are collected flat, so "a.x() || b.y() || c.z()" gives one
        /// OrNode with three children, not nested pairs. A single term is returned as is, so an
        /// OrNode always has at least two children.
        /// </summary>
        private IRuleNode Expression()
        {
            ICollection<IRuleNode> terms = new List<IRuleNode>();
            terms.Add(Term());

            while (lookahead(1) == TokenKind.OR)
            {
                nextToken(TokenKind.OR);
                terms.Add(Term());
            }

            if (terms.Count == 1)
            {
                return terms.GetFirstElement();
            }
            else
            {
                IRuleNode node = new OrNode(terms);
                return node;
            }
        }

        /// <summary>
        /// AND binds tighter than OR, so "a.x() || b.y() &amp;&amp; c.z()" becomes Or(a, And(b,
        /// c)). As in Expression, an AndNode is only built for two or more conditions.
        /// </summary>
        private IRuleNode Term()
        {
            ICollection<IRuleNode> conditions = new List<IRuleNode>();
            conditions.Add(NotCondition());

            while (lookahead(1) == TokenKind.AND)
            {
                nextToken(TokenKind.AND);
                conditions.Add(NotCondition());
            }

            if (conditions.Count == 1)
            {
                return conditions.GetFirstElement();
            }

            IRuleNode node = new AndNode(conditions);
            return node;
        }

        /// <summary>
        /// One NOT applies to a single Condition. "not not a.b()" fails because Condition does not
        /// accept NOT, so double negation needs parentheses: "not (not a.b())".
        /// </summary>
        private IRuleNode NotCondition()
        {
            if (lookahead(1) == TokenKind.NOT)
            {
                nextToken(TokenKind.NOT);
                return new NotNode(Condition());
            }
            else
            {
                return Condition();
            }
        }

        /// <summary>
        /// Parentheses restart at Expression, which lets OR appear inside an AND or a NOT; the
        /// parentheses themselves leave no node in the tree.
        /// </summary>
        private IRuleNode Condition()
        {
            if (lookahead(1) == TokenKind.LPAREN)
            {
                nextToken(TokenKind.LPAREN);
                IRuleNode e = Expression();
                nextToken(TokenKind.RPAREN);
                return e;
            }
            else
            {
                return Call();
            }
        }

        /// <summary>
        /// Expects ruleSet.method(args), optionally followed by "default true" or "default false";
        /// without that suffix defaultState stays false.
        /// </summary>
        private IRuleNode Call()
        {
            Token ruleSetToken = nextToken(TokenKind.IDENTIFIER);
            nextToken(TokenKind.DOT);

            Token methodToken = nextToken(TokenKind.IDENTIFIER);
            nextToken(TokenKind.LPAREN);
            List<ICallArgument> args = Arguments();
            nextToken(TokenKind.RPAREN);

            bool defaultState = false;
            if (lookahead(1) == TokenKind.DEFAULT)
            {
                nextToken(TokenKind.DEFAULT);
                // Takes any token here, so a token other than true or false after default is
                // rejected, and end of input is reported by nextToken() as an unexpected end of
                // rule.
                Token token = nextToken();
                if (token.Kind != TokenKind.TRUE && token.Kind != TokenKind.FALSE)
                {
                    throw new RuleSyntaxErrorException("true or false expected", token);
                }

                defaultState = token.Kind == TokenKind.TRUE;
            }

            return new CallNode(ruleSetToken.Value, methodToken.Value, args, defaultState);
        }

        /// <summary>
        /// Empty parentheses give null, not an empty list, so CallNode receives null for a call
        /// with no arguments.
        /// </summary>
        private List<ICallArgument> Arguments()
        {
            List<ICallArgument> args;

            if (lookahead(1) != TokenKind.RPAREN)
            {
                args = new List<ICallArgument> { Argument() };

                while (lookahead(1) == TokenKind.COMMA)
                {
                    nextToken(TokenKind.COMMA);
                    args.Add(Argument());
                }
            }
            else
            {
                args = null;
            }

            return args;
        }

        /// <summary>
        /// A string literal is taken only as a whole argument; anything else is parsed as a
        /// formula. For example, "x.y('a' + 1)" fails with "Expected RPAREN but was PLUS".
        /// </summary>
        private ICallArgument Argument()
        {
            if (lookahead(1) == TokenKind.STRING)
            {
                return new StringCallArgument(nextToken(TokenKind.STRING).Value);
            }
            else
            {
                return new FormulaCallArgument(Formula());
            }
        }

        /// <summary>
        /// Left-associative: each new Product wraps the tree built so far, so "8 - 3 - 2" yields
        /// Sub(Sub(8, 3), 2).
        /// </summary>
        private IFormulaNode Formula()
        {
            IFormulaNode formula = Product();

            for (;;)
            {
                switch (lookahead(1))
                {
                    case TokenKind.PLUS:
                    {
                        Token token = nextToken(TokenKind.PLUS);
                        IFormulaNode op = Product();
                        formula = new AdditionNode(formula, op, token);
                        break;
                    }

                    case TokenKind.MINUS:
                    {
                        Token token = nextToken(TokenKind.MINUS);
                        IFormulaNode op = Product();
                        formula = new SubtractionNode(formula, op, token);
                        break;
                    }

                    default:
                        return formula;
                }
            }
        }

        /// <summary>
        /// Same left-associative loop, one level tighter, so "8 / 4 * 2" is Mul(Div(8, 4), 2) and
        /// "1 + 2 * 3" is Add(1, Mul(2, 3)).
        /// </summary>
        private IFormulaNode Product()
        {
            IFormulaNode formula = Factor();

            for (; ; )
            {
                switch (lookahead(1))
                {
                    case TokenKind.ASTERISK:
                    {
                        Token token = nextToken(TokenKind.ASTERISK);
                        IFormulaNode op = Factor();
                        formula = new MultiplicationNode(formula, op, token);
                        break;
                    }

                    case TokenKind.SLASH:
                    {
                        Token token = nextToken(TokenKind.SLASH);
                        IFormulaNode op = Factor();
                        formula = new DivisionNode(formula, op, token);
                        break;
                    }

                    default:
                        return formula;
                }
            }
        }

        /// <summary>
        /// A unary sign applies to a whole Powterm, so "-2^2" is Minus(Exp(2, 2)), not
        /// Exp(Minus(2), 2). Only one sign is taken: "--2" fails because Base expects a number
        /// after the first minus.
        /// </summary>
        private IFormulaNode Factor()
        {
            IFormulaNode node;

            switch (lookahead(1))
            {
                case TokenKind.PLUS:
                {
                    Token token = nextToken(TokenKind.PLUS);
                    node = new PlusNode(Powterm(), token);
                    break;
                }

                case TokenKind.MINUS:
                {
                    Token token = nextToken(TokenKind.MINUS);
                    node = new MinusNode(Powterm(), token);
                    break;
                }

                default:
                {
                    node = Powterm();
                    break;
                }
            }

            return node;
        }

        /// <summary>
        /// Exponentiation is right-associative. The right operand is parsed with Factor, whose own
        /// Powterm consumes any further '^', so "2^3^2" builds Exp(2, Exp(3, 2)) and the loop here
        /// runs at most once. Using Factor also allows a signed exponent such as "2^-1".
        /// </summary>
        private IFormulaNode Powterm()
        {
            List<IFormulaNode> bases = new List<IFormulaNode> { Base() };
            List<Token> ops = new List<Token>();

            while (lookahead(1) == TokenKind.CIRCUMFLEX)
            {
                Token token = nextToken(TokenKind.CIRCUMFLEX);
                ops.Add(token);
                bases.Add(Factor());
            }

            if (bases.Count == 1)
            {
                return bases[0];
            }

            // Folds from the right, pairing bases[i] with the operator token ops[i] that followed
            // it.
            IFormulaNode result = bases[bases.Count - 1];

            for (int i = bases.Count - 2; i >= 0; i--)
            {
                result = new ExponentiationNode(bases[i], result, ops[i]);
            }

            return result;
        }

        private IFormulaNode Base()
        {
            TokenKind kind = lookahead(1);

            switch (kind)
            {
                case TokenKind.LPAREN:
                {
                    return Brackets();
                }

                // An identifier followed by '(' is tried as a function call. For names other than
                // sqrt, ln and log, FunctionCall returns null, the identifier becomes a variable,
                // and the '(' is left unread, so the caller's next expected token fails on it.
                case TokenKind.IDENTIFIER:
                {
                    Token token = nextToken(TokenKind.IDENTIFIER);
                    if (lookahead(1) == TokenKind.LPAREN)
                    {
                        IFormulaNode node = FunctionCall(token);
                        if (node != null)
                        {
                            return node;
                        }
                    }

                    return new VariableNode(token.Value, token);
                }

                // Anything that is not '(' or an identifier must be a NUMBER token, so an
                // unexpected token is reported as "Expected NUMBER but was …". The tokenizer
                // yields only digit runs with an optional fraction, so TryParse fails mainly on
                // overflow: a 30-digit integer exceeds decimal's range of about 7.9e28 and throws
                // "Wrong number format".
                default:
                {
                    Token token = nextToken(TokenKind.NUMBER);
                    decimal value;

                    if (!decimal.TryParse(token.Value, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out value))
                    {
                        throw new RuleSyntaxErrorException("Wrong number format", token);
                    }

                    return new NumberNode(value, token);
                }
            }
        }

        private IFormulaNode FunctionCall(Token identifier)
        {
            string id = identifier.Value;

            // Matching is case-sensitive, so "SQRT(x)" is not a call; each of these functions
            // takes exactly one bracketed formula.
            if (!new[] { "sqrt", "ln", "log" }.Contains(id))
            {
                return null;
            }

            IFormulaNode node = Brackets();
            return new FunctionCallNode(id, node, identifier);
        }

        /// <summary>
        /// Unlike the parentheses in Condition, formula brackets are kept in the tree as a
        /// BracketsNode with both paren tokens.
        /// </summary>
        private IFormulaNode Brackets()
        {
            Token leftParen = nextToken(TokenKind.LPAREN);
            IFormulaNode exp = Formula();
            Token rightParen = nextToken(TokenKind.RPAREN);

            return new BracketsNode(exp, leftParen, rightParen);
        }

        /// <summary>
        /// Used where any token kind is acceptable; reaching the end here is always an error.
        /// </summary>
        private Token nextToken()
        {
            Token token = tokenizer.nextToken();

            if (token.Kind == TokenKind.EOF)
            {
                throw new RuleSyntaxErrorException("Unexpected end of rule", token);
            }

            return token;
        }

        /// <summary>
        /// At end of input the message reads "Expected X but was EOF", because the tokenizer
        /// returns an EOF token rather than throwing.
        /// </summary>
        private Token nextToken(TokenKind expected)
        {
            Token token = tokenizer.nextToken();

            if (token.Kind != expected)
            {
                throw new RuleSyntaxErrorException("Expected " + expected + " but was " + token.Kind, token);
            }

            return token;
        }

        /// <summary>
        /// Every grammar decision in this parser peeks exactly one token deep.
        /// </summary>
        private TokenKind lookahead(int depth)
        {
            Token result = tokenizer.lookahead(depth);
            return result.Kind;
        }
    }
}
