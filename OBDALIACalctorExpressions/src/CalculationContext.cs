namespace OBDALIA.Calctor.Expressions
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;

	/// <summary>
	/// Holds the variables and the decimal separator of a calculation, and runs it line by line.
	/// </summary>
	/// <seealso href="_RuleSet.htm#calculations">CALCTOR Rules of Use</seealso>
	public class CalculationContext
	{
		private readonly bool fUseCommaAsDecimalSeparator;
		private readonly IDictionary<string, double?> fVariables = new Dictionary<string, double?>();
		private readonly NumberFormatInfo fNumberFormat;

		public CalculationContext(bool useCommaAsDecimalSeparator)
		{
			fUseCommaAsDecimalSeparator = useCommaAsDecimalSeparator;

			fNumberFormat = (NumberFormatInfo)CoreUtils.InvariantCulture.NumberFormat.Clone();
			if (useCommaAsDecimalSeparator) fNumberFormat.NumberDecimalSeparator = ",";
		}

		public bool UseCommaAsDecimalSeparator
		{
			get { return fUseCommaAsDecimalSeparator; }
		}

		public IDictionary<string, double?> Variables
		{
			get { return fVariables; }
		}

		/// <summary>
		/// Resolves a name without brackets: <c>pi</c> and <c>e</c> are named constants, any other
		/// name is a variable.
		/// </summary>
		public Expression ConstantOrVariable(string name)
		{
			switch (name)
			{
				case "pi": return new ConstantExpression(name, Math.PI);
				case "e": return new ConstantExpression(name, Math.E);
				default: return new Variable(name);
			}
		}

		private string FormatValue(double value)
		{
			return value.ToString("G", fNumberFormat);
		}

		/// <summary>
		/// Writes every line of the reader back from its parse tree, followed by its result.
		/// </summary>
		public void Run(ICalctorWriter writer, TextReader reader)
		{
			if (writer == null) throw new ArgumentNullException("writer");
			if (reader == null) throw new ArgumentNullException("reader");

			writer.StartDocument();

			string line;
			while ((line = reader.ReadLine()) != null)
			{
				writer.StartLine();

				// A blank line writes nothing more.
				var text = line.Trim();
				if (text.Length > 0)
				{
					if (text[0] == '#') writer.WriteComment(line);
					else RunLine(writer, line);
				}

				writer.EndLine();
			}

			writer.EndDocument();
		}

		private void RunLine(ICalctorWriter writer, string line)
		{
			Expression expression;
			try
			{
				expression = new Parser(this).Parse(line);
			}
			catch (ParseException exception)
			{
				writer.WriteInvalidExpression(line, exception);
				return;
			}

			expression.WriteTo(writer);

			// An equation with a variable on the left assigns, so its value is the result. Any
			// other equation compares both sides as they are printed.
			var equation = expression as Equation;
			if (equation == null || equation.LeftNode is Variable)
			{
				writer.WriteResult(expression.Evaluate(this), FormatValue);
				return;
			}

			var leftValue = equation.LeftNode.Evaluate(this);
			var rightValue = equation.RightNode.Evaluate(this);

			if (leftValue.HasValue && rightValue.HasValue) writer.WriteResult(FormatValue(leftValue.Value) == FormatValue(rightValue.Value));
			else writer.WriteUnknownResult();
		}
	}
}
