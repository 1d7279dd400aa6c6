namespace OBDALIA.Calctor.Expressions
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Represents a node of a parse tree which is a function call: sin, cos, tan and sqrt take one
	/// argument, min and max one or more, gcd two whole numbers.
	/// </summary>
	public class Function : Expression
	{
		private readonly string fName;
		private readonly IList<Expression> fArguments;

		/// <exception cref="ParseException">If the name is unknown or the number of arguments does
		/// not fit it.</exception>
		public Function(string name, IList<Expression> arguments)
		{
			int minimum, maximum;
			switch (name)
			{
				case "sin":
				case "cos":
				case "tan":
				case "sqrt":
					minimum = maximum = 1;
					break;
				case "min":
				case "max":
					minimum = 1;
					maximum = int.MaxValue;
					break;
				case "gcd":
					minimum = maximum = 2;
					break;
				default:
					throw new ParseException("Unknown function " + name + ".");
			}

			if (arguments.Count < minimum || arguments.Count > maximum) throw new ParseException(String.Format("Wrong number of arguments for function {0}.", name));

			fName = name;
			fArguments = arguments;
		}

		public override double? Evaluate(CalculationContext context)
		{
			var values = new double[fArguments.Count];
			for (var i = 0; i < values.Length; i++)
			{
				var value = fArguments[i].Evaluate(context);
				// Any unknown argument makes the result unknown.
				if (!value.HasValue) return null;

				values[i] = value.Value;
			}

			switch (fName)
			{
				case "sin": return Math.Sin(values[0]);
				case "cos": return Math.Cos(values[0]);
				case "tan": return Math.Tan(values[0]);
				case "sqrt": return Math.Sqrt(values[0]);
				case "min": return values.Min();
				case "max": return values.Max();
				default:
					// gcd is defined for whole numbers only.
					if (values[0] != Math.Floor(values[0]) || values[1] != Math.Floor(values[1])) return null;

					return CoreUtils.Gcd((long)values[0], (long)values[1]);
			}
		}

		public override Precedence Precedence
		{
			get { return Precedence.Function; }
		}

		public override void WriteTo(ICalctorWriter output)
		{
			output.WriteName(fName);
			output.OpenBracket();
			for (var i = 0; i < fArguments.Count; i++)
			{
				if (i > 0) output.WriteArgumentSeparator();
				fArguments[i].WriteTo(output);
			}
			output.CloseBracket();
		}
	}
}
