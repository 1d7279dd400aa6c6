namespace OBDALIA.Calctor.Expressions
{
	using System.Net;
	using System.Text;

	/// <summary>
	/// Writes the evaluation as a whole HTML page, styled as the program's output region: names
	/// bold, comments italic, results blue, true green, and false, unknown and invalid red.
	/// </summary>
	/// <seealso href="_RuleSet.htm#formattingStyles">CALCTOR Rules of Use</seealso>
	public class CalctorHtmlWriter : ICalctorWriter
	{
		private const string Style = "body{font-family:Tahoma,sans-serif}div{min-height:1em}.name{font-weight:bold}.comment{font-style:italic}"
			+ ".result{color:blue}.true{color:green}.false,.unknown,.invalid{color:red}";

		private readonly StringBuilder fHtml = new StringBuilder();
		private readonly string fResultPrefix;

		/// <param name="compact"><see langword="true"/> for Compact Line, where the result follows the
		/// expression on its line; <see langword="false"/> for Line By Line, where it goes on its own
		/// indented line.</param>
		public CalctorHtmlWriter(bool compact)
		{
			fResultPrefix = compact ? " =&gt; " : "<br/>\r\n&nbsp;&nbsp;&nbsp;&nbsp;=&gt; ";
		}

		public string Html
		{
			get { return fHtml.ToString(); }
		}

		private void Write(string text)
		{
			fHtml.Append(WebUtility.HtmlEncode(text));
		}

		private void Write(string text, string cssClass)
		{
			fHtml.Append("<span class=\"" + cssClass + "\">");
			Write(text);
			fHtml.Append("</span>");
		}

		private void WriteResult(string text, string cssClass)
		{
			fHtml.Append(fResultPrefix);
			Write(text, cssClass);
		}

		public void StartDocument()
		{
			fHtml.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\"/>\r\n<title>Calctor</title>\r\n<style>" + Style + "</style>\r\n</head>\r\n<body>\r\n");
		}

		public void EndDocument()
		{
			fHtml.Append("</body>\r\n</html>\r\n");
		}

		public void StartLine()
		{
			fHtml.Append("<div>");
		}

		public void EndLine()
		{
			fHtml.Append("</div>\r\n");
		}

		public void OpenBracket()
		{
			Write("(");
		}

		public void CloseBracket()
		{
			Write(")");
		}

		public void WriteOperator(string op)
		{
			Write(" " + op + " ");
		}

		public void WritePrefixOperator(string op)
		{
			Write(op);
		}

		public void WriteSuffixOperator(string op)
		{
			Write(op);
		}

		public void WriteValue(double? value)
		{
			if (value.HasValue) Write(value.Value.ToString(CoreUtils.CurrentCulture));
			else Write("?");
		}

		public void WriteName(string name)
		{
			Write(name, "name");
		}

		public void WriteArgumentSeparator()
		{
			Write("; ");
		}

		public void WriteInvalidExpression(string expression, ParseException exception)
		{
			Write(expression, "invalid");
		}

		public void WriteUnknownResult()
		{
			WriteResult("?", "unknown");
		}

		public void WriteResult(bool result)
		{
			if (result) WriteResult("true", "true");
			else WriteResult("false", "false");
		}

		public void WriteResult(double? result, ValueFormatter formatter)
		{
			if (result.HasValue) WriteResult(formatter(result.Value), "result");
			else WriteResult("?", "unknown");
		}

		public void WriteComment(string comment)
		{
			Write(comment, "comment");
		}
	}
}
