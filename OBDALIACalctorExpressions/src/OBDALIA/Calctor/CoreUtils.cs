namespace OBDALIA.Calctor
{
	using System;
	using System.IO;
	using System.Globalization;

	using OBDALIA.Calctor.Expressions;

    /// <summary>
    /// Provides core utilities for evaluating expressions.
    /// </summary>
	public static class CoreUtils
	{
		public static readonly CultureInfo InvariantCulture = CultureInfo.InvariantCulture;
		/// <summary>
		/// Captured once when the type initializes, so later changes to the thread culture do not
		/// affect formatting.
		/// </summary>
		public static readonly CultureInfo CurrentCulture = CultureInfo.CurrentCulture;

        /// <summary>
        /// Evaluates a text.
        /// </summary>
        /// <param name="input">The text to evaluate.</param>
        /// <param name="useCommaAsDecimalSeparator">Whether to use a comma (",") as the decimal separator instead of a dot (".").</param>
        /// <returns>The result of the evaluation as plain text.</returns>
		public static string EvaluateToText(string input, bool useCommaAsDecimalSeparator)
		{
		    if (input == null) throw new ArgumentNullException("input");

            // Trimming first makes input that is only white space return an empty string instead
            // of a parse error.
            input = input.Trim();

            if (input.Length == 0) return String.Empty;

            using (var reader = new StringReader(input))
            {
                using (var writer = new StringWriter())
                {
		            var context = new CalculationContext(useCommaAsDecimalSeparator);
		            // The text writer does not own the StringWriter, so the using block alone
		            // disposes it.
		            context.Run(new CalctorTextWriter(writer), reader);

		            return writer.ToString();
                }
            }
		}

        /// <summary>
        /// Evaluates a text and formats it as HTML.
        /// </summary>
        /// <param name="input">The text to evaluate.</param>
        /// <param name="compact"><see langword="true"/> to use Compact Line formatting, otherwise <see langword="false"/> for Line By Line formatting style.</param>
        /// <param name="useCommaAsDecimalSeparator">Whether to use a comma (",") as the decimal separator instead of a dot (".").</param>
        /// <returns>The result of the evaluation as HTML.</returns>
        /// <seealso href="_RuleSet.htm#formattingStyles">CALCTOR Rules of Use</seealso>
		public static string EvaluateToHtml(string input, bool compact, bool useCommaAsDecimalSeparator)
		{
			if (input == null) throw new ArgumentNullException("input");

			input = input.Trim();

			if (input.Length == 0) return String.Empty;

            using (var reader = new StringReader(input))
            {
                // The HTML writer keeps its own buffer, so the output is read from its Html
                // property rather than from a stream.
                var writer = new CalctorHtmlWriter(compact);

                var context = new CalculationContext(useCommaAsDecimalSeparator);
                context.Run(writer, reader);

                return writer.Html;
            }
		}

        /// <summary>
        /// Compute the Greatest Common Divisor (GCD) between to long values.
        /// </summary> 
        /// <param name="x">First value</param> 
        /// <param name="y">Second value</param> 
        /// <returns>The GCD between the two passed numbers</returns>
		public static long Gcd(long x, long y)
		{
			long tmp = y;

			// A non-positive x ends the loop at once and y is returned unchanged, so Gcd(0, 5) =
			// 5.
			while (x > 0)
			{
				tmp = x;
				x = y % x;
				y = tmp;
			}

			return tmp;
		}
	}
}
