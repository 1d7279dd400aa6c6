/*
 * Turns one line of text into an Expression tree by recursive descent, with one method per grammar
 * level from equation down to primary. Each Parse call creates a ParserContext cursor over the
 * text, and all methods share it: they read CurrentChar, consume it and skip the whitespace after
 * each token, so every method starts on a significant character. The decimal, group and argument
 * separators come from the CalculationContext at construction, and bare names are resolved through
 * that context while parsing. Syntax errors surface as ParseException.
 */
namespace OBDALIA.Calctor.Expressions
{
	using System;
	using System.Text;
	using System.Collections.Generic;

    /// <summary>
    /// Provides parsing and calculation of CALCTOR expressions.
    /// </summary>
    /// <seealso href="_RuleSet.htm#calculations">CALCTOR Rules of Use</seealso>
	public class Parser
	{
		/// <summary>
		/// Character cursor over the text; the position starts before the first character, so
		/// ReadNext must be called once before CurrentChar is meaningful.
		/// </summary>
		private class ParserContext
		{
            /// <summary>
            /// Placed in CurrentChar once reading passes the last character; end checks compare
            /// against it.
            /// </summary>
            private const char EndChar = '\x0';
            private readonly string fExpression;
			private char fCurrentChar;
			private int fCurrentPosition = -1;

			public ParserContext(string expression)
			{
				fExpression = expression;
			}

			public char CurrentChar
			{
				get { return fCurrentChar; }
			}

			public bool EndOfExpression
			{
				// Not a pure check: it also skips any whitespace at the current position.
				get { return !SkipWhiteSpace(false); }
			}

			/// <summary>
			/// Treats every character from 1 up to space as whitespace. Returns true if a
			/// significant character remains; on reaching the end it returns false, or throws when
			/// asked to. Already at the end, the loop is skipped and it returns false without
			/// throwing.
			/// </summary>
			public bool SkipWhiteSpace(bool throwExceptionOnEnd)
			{
                while (fCurrentChar > EndChar && fCurrentChar <= ' ')
                {
                    if (ReadNext()) continue;

                    if (throwExceptionOnEnd) throw new ParseException("Unexpected end of expression.");

                    return false;
                }

			    return fCurrentChar != EndChar;
			}

			public void EndNotExpected()
			{
                // Throws for the end itself and, through SkipWhiteSpace(true), for trailing
                // whitespace only.
                if (fCurrentChar == EndChar) throw new ParseException("Unexpected end of expression.");

				SkipWhiteSpace(true);
			}

			public void ExpectEndOfExpression()
			{
                if (fCurrentChar == EndChar) return;
                // Any non-whitespace character left before the end is rejected, and the message
                // names it.
                if (SkipWhiteSpace(false)) throw new ParseException(String.Format("Expected end of expression instead of character {0}.", fCurrentChar));
			}

			public bool ReadNext()
			{
			    fCurrentPosition++;
			    // Past the last character the cursor reports EndChar and false, and further calls
			    // stay there.
			    if (fCurrentPosition >= fExpression.Length)
			    {
			        fCurrentChar = EndChar;
			        return false;
			    }

			    fCurrentChar = fExpression[fCurrentPosition];
			    return true;
			}

			public void Expect(char expectedChar)
			{
			    if (fCurrentChar != expectedChar) throw new ParseException("Expected character " + expectedChar);

                ReadNext();
				SkipWhiteSpace(false);
			}

			public char Expect(string expectedChars, string expectedMessage)
			{
			    if (expectedChars == null) throw new ArgumentNullException("expectedChars");
                
                // Tries the candidates in order; the first match is consumed along with the
                // whitespace after it.
                foreach (var expectedChar in expectedChars)
                {
                    if (fCurrentChar != expectedChar) continue;

                    ReadNext();
                    SkipWhiteSpace(false);

                    return expectedChar;
                }

			    // Without a custom message, the error lists every accepted character.
			    throw new ParseException(String.IsNullOrEmpty(expectedMessage) ? "Expected one of the following characters: " + expectedChars : expectedMessage);
			}

			/// <summary>
			/// Returns the consumed character on a match, otherwise the current character
			/// unconsumed; callers switch on the result, so a non-member reaches their default
			/// branch.
			/// </summary>
			public char SkipIfOneOf(string chars)
			{
			    if (chars == null) throw new ArgumentNullException("chars");

                foreach (var ch in chars)
                {
                    if (fCurrentChar != ch) continue;

                    ReadNext();
                    SkipWhiteSpace(false);

                    return ch;
                }

			    return fCurrentChar;
			}

			public bool SkipIfCurrent(char c)
			{
			    if (fCurrentChar != c) return false;

                ReadNext();
                SkipWhiteSpace(false);

                return true;
			}

			/// <summary>
			/// Inclusive range test on the raw current character; whitespace is not skipped first.
			/// </summary>
			public bool IsCurrentBetween(char minimum, char maximum)
			{
				return fCurrentChar >= minimum && fCurrentChar <= maximum;
			}
		}


		private ParserContext fParserContext;
		private CalculationContext fCalculationContext;

		private readonly char fDecimalSeparator;
		private readonly char fGroupSeparator;
		private readonly char fArgumentSeparator;


		public Parser(CalculationContext context)
		{
			if (context == null) throw new ArgumentNullException("context");
			fCalculationContext = context;

		    // Comma mode uses ',' for decimals, '.' for groups and ';' between arguments. Dot mode
		    // uses ',' for both groups and arguments, but group separators are only read inside
		    // quoted literals, so the two do not clash.
		    if (context.UseCommaAsDecimalSeparator)
		    {
		        fDecimalSeparator = ',';
		        fGroupSeparator = '.';
		        fArgumentSeparator = ';';
		    }
		    else
		    {
		        fDecimalSeparator = '.';
		        fGroupSeparator = ',';
		        fArgumentSeparator = ',';
		    }
		}

		public Expression Parse(string expression)
		{
		    if (expression == null) throw new ArgumentNullException("expression");

		    fParserContext = new ParserContext(expression);

			// Read first character
            fParserContext.ReadNext();
			// ReadNext above loads the first character; this rejects empty or whitespace-only text
			// before any grammar rule runs.
			fParserContext.EndNotExpected();

		    return ParseEquation();
		}

		// equation:
		//   additiveExpression ( '=' additiveExpression )?
		private Expression ParseEquation()
		{
			// Left side
            var leftExpression = ParseAdditiveExpression();

			// No right side?
			if (fParserContext.EndOfExpression) return leftExpression;

			// It's an equation
            fParserContext.Expect('=');

            // Anything left after the left side must start with '=', or Expect throws; "2+3 = 5"
            // becomes Equation(Addition(2, 3), 5).
            var rightExpression = ParseAdditiveExpression();
            // A second '=' or any other leftover character fails here.
            fParserContext.ExpectEndOfExpression();

            return new Equation(leftExpression, rightExpression);
		}

		// additiveExpression:
		//   multiplicativeExpression ( '+' multiplicativeExpression | '-' multiplicativeExpression )*
		private Expression ParseAdditiveExpression()
		{
		    // Loops instead of recursing, so operators group to the left: "8-3-2" builds
		    // Subtraction(Subtraction(8, 3), 2).
		    var innerExpression = ParseMultiplicativeExpression();

			for(;;)
		    {
				switch(fParserContext.SkipIfOneOf("+-"))
				{
					case '+':
						innerExpression = new Addition(innerExpression, ParseMultiplicativeExpression());
						break;
					case '-':
						innerExpression = new Subtraction(innerExpression, ParseMultiplicativeExpression());
						break;
					default:
						return innerExpression;
				}
			}
		}

		// multiplicativeExpression:
		//   powerExpression ( '*' powerExpression | '/' powerExpression )*
		private Expression ParseMultiplicativeExpression()
		{
		    // The same left-grouping loop: "8/4/2" builds Division(Division(8, 4), 2).
		    var innerExpression = ParsePowerExpression();
			for(;;)
		    {
				switch(fParserContext.SkipIfOneOf("*/"))
				{
					case '*':
						innerExpression = new Multiplication(innerExpression, ParsePowerExpression());
						break;
					case '/':
						innerExpression = new Division(innerExpression, ParsePowerExpression());
						break;
					default:
						return innerExpression;
				}
			}
		}

		// powerExpression:
		//   signedExpression ( '^' signedExpression | '²' | '³' )*
		private Expression ParsePowerExpression()
		{
		    // Operands are signed expressions, so a sign binds tighter than '^': "-2^2" builds
		    // Power(Negation(2), 2), and "2^-1" is accepted. '^' also groups left: "2^3^2" builds
		    // Power(Power(2, 3), 2).
		    var innerExpression = ParseSignedExpression();

			for(;;)
		    {
				switch(fParserContext.SkipIfOneOf("^²³"))
				{
					case '^':
						innerExpression = new Power(innerExpression, ParseSignedExpression());
						break;
					// Postfix squares and cubes take no operand and are stored as Power with
					// constant exponents 2 and 3.
					case '²':
						innerExpression = new Power(innerExpression, new ConstantExpression(2));
						break;
					case '³':
						innerExpression = new Power(innerExpression, new ConstantExpression(3));
						break;
					default:
						return innerExpression;
				}
			}
		}

		// signedExpression:
		//   ('+'|'-')? possiblePercentage
        // 
        // Note that the + sign will be ignored because it's not different from a positive value
        // So only insert a Negation node if the - sign occurs
		private Expression ParseSignedExpression()
		{
			// Only one sign is taken: in "--2" the second '-' reaches ParsePrimaryExpression and
			// fails as an unexpected character.
			if (fParserContext.SkipIfOneOf("+-") == '-') return new Negation(ParsePossiblePercentage());

		    return ParsePossiblePercentage();
		}

		// possiblePercentage:
		//   primaryExpression '%'?
		private Expression ParsePossiblePercentage()
		{
		    var innerExpression = ParsePrimaryExpression();

            // At most one '%' is taken per primary expression.
            if (fParserContext.SkipIfCurrent('%')) return new Percentage(innerExpression);
            return innerExpression;
		}


		// primaryExpression:
		//   '(' additiveExpression ')'
		//   | '?'
		//   | '0'..'9'
		//   | '\'' ['0'..'9' | '.']* '\''
		//   | letter ( letterOrDigit )* ( '(' argumentList ')' )?
		private Expression ParsePrimaryExpression()
		{
			// Brackets restart at the additive level, so an '=' inside them is rejected.
			if (fParserContext.SkipIfCurrent('('))
			{
                var innerExpression = ParseAdditiveExpression();
				fParserContext.Expect(')');

				return innerExpression;
			}
			
		    if (fParserContext.SkipIfCurrent('?'))
			{
				// '?' yields the shared ConstantExpression.Null, whose value is missing.
				return ConstantExpression.Null;
			}

            if (fParserContext.SkipIfCurrent('\''))
			{
				return new ConstantExpression(ParseQuotedLiteral());
			}

            // A leading decimal separator also starts a number, so ".5" in dot mode parses as 0.5.
            if (fParserContext.IsCurrentBetween('0', '9') || fParserContext.CurrentChar == fDecimalSeparator) return new ConstantExpression(ParseLiteral());

		    if (Char.IsLetter(fParserContext.CurrentChar))
		    {
		        var name = ParseIdentifier();

		        // A name without a following '(' is resolved by the CalculationContext here, at
		        // parse time.
		        if (!fParserContext.SkipIfCurrent('(')) return fCalculationContext.ConstantOrVariable(name);

                var arguments = ParseArgumentList();
                fParserContext.Expect(')');

                return new Function(name, arguments);
		    }

		    // Reports the end of the text if nothing is left, otherwise the character that no rule
		    // accepts.
		    fParserContext.EndNotExpected();
		    throw new ParseException("Unexpected character " + fParserContext.CurrentChar);
		}

		// literal:
		//   ('0'..'9')* ( fDecimalSeparator ('0'..'9')+ )?
		private double ParseLiteral()
		{
		    var value = 0.0;

			// Digits are read with ReadNext, which skips no whitespace, so in "1 2" the number
			// ends at 1.
			while(fParserContext.IsCurrentBetween('0', '9'))
			{
				value = (value * 10) + (fParserContext.CurrentChar - '0');
				fParserContext.ReadNext();
			}

			// The separator must be followed by a digit, so "3." throws. For "12.5" the loop above
			// gives 1, then 12, and this part adds 5/10.
			if (fParserContext.SkipIfCurrent(fDecimalSeparator))
			{
				if (!fParserContext.IsCurrentBetween('0', '9')) throw new ParseException("Expected a digit.");

				// minorFactor gives each fractional digit its place: "0.25" adds 2/10, then 5/100.
				var minorFactor = 10.0;
				while(fParserContext.IsCurrentBetween('0', '9'))
				{
					value += (fParserContext.CurrentChar - '0') / minorFactor;
					minorFactor *= 10;
					fParserContext.ReadNext();
				}
			}

			fParserContext.SkipWhiteSpace(false);

			return value;
		}

		// quotedLiteral:
		//   '\''
		//     ('0'..'9' | fGroupSeparator )*
		//     ( fDecimalSeparator ('0'..'9' | fGroupSeparator )*  )?
		//   '\''
		private double ParseQuotedLiteral()
		{
		    var value = 0.0;

			// Group separators may appear anywhere among the digits and are dropped: "'1,234.5'"
			// in dot mode and "'1.234,5'" in comma mode both give 1234.5.
			for(;;) 
			{
				if (fParserContext.SkipIfCurrent(fGroupSeparator)) continue; /* Ignore it */
				if (!fParserContext.IsCurrentBetween('0', '9')) break;
				
                value = (value * 10) + (fParserContext.CurrentChar - '0');
				fParserContext.ReadNext();
			}

			if (fParserContext.SkipIfCurrent(fDecimalSeparator))
			{
			    if (!fParserContext.IsCurrentBetween('0', '9')) throw new ParseException("Expected a digit.");

                var minorFactor = 10.0;
				for(;;)
				{
					if (fParserContext.SkipIfCurrent(fGroupSeparator)) continue; /* Ignore it */
					if (!fParserContext.IsCurrentBetween('0', '9')) break;
					
                    value += (fParserContext.CurrentChar - '0') / minorFactor;
					minorFactor *= 10;
					fParserContext.ReadNext();
				}
			}


			// The closing quote is required; "''" with no digits is accepted as 0.
			if (!fParserContext.SkipIfCurrent('\'')) throw new ParseException("Expected a single-quote '.");

			fParserContext.SkipWhiteSpace(false);

			return value;
		}

		// identifier:
		//   ('a'..'z' | 'A'..'Z' )+ ( '0'..'9' | 'a'..'z' | 'A'..'Z' )*
		private string ParseIdentifier()
		{
		    // The caller has already checked the first letter. Char.IsLetterOrDigit accepts any
		    // Unicode letter or decimal digit after it; '²' is neither, so in "x²" the name stops
		    // at x.
		    var sb = new StringBuilder();

		    var currentChar = fParserContext.CurrentChar;
		    while (Char.IsLetterOrDigit(currentChar))
		    {
		        sb.Append(currentChar);

		        fParserContext.ReadNext();
		        currentChar = fParserContext.CurrentChar;
		    }
		    fParserContext.SkipWhiteSpace(false);
			return sb.ToString();
		}

		// argumentList:
		//   additiveExpression ( ',' additiveExpression ) 0..*
		private IList<Expression> ParseArgumentList()
		{
		    var arguments = new List<Expression>();

		    // An immediate ')' gives an empty list, so "f()" is a call with no arguments.
		    if (fParserContext.CurrentChar == ')') return arguments;

		    // Arguments are additive expressions split by the argument separator: in comma mode
		    // "f(1,5;2)" gives 1.5 and 2.
		    arguments.Add(ParseAdditiveExpression());
		    while (fParserContext.SkipIfCurrent(fArgumentSeparator)) arguments.Add(ParseAdditiveExpression());

			return arguments;
		}
	}
}
