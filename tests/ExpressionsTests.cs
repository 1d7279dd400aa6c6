/*
 * Checks the calculator's evaluation, HTML output, parser and bundled resources through their
 * public entry points, comparing exact output strings or exception messages. Text normalises line
 * ends so every expectation can be written with "\n". Result takes what follows the first "=> " of
 * an evaluation, and ParseError captures the message a fresh parser throws. The expected strings
 * also pin the formatter's layout: each evaluated line is rewritten with spaces around operators
 * and followed by a tab-indented result line.
 */
using System.IO;
using System.Xml.XPath;
using OBDALIA.Calctor;
using OBDALIA.Calctor.Expressions;
using Xunit;

public class ExpressionsTests {
    /// <summary>
    /// Replacing CRLF lets every expected string use "\n" alone, whatever newline the writer emits.
    /// </summary>
    static string Text(string input, bool comma = false) {
        return CoreUtils.EvaluateToText(input, comma).Replace("\r\n", "\n");
    }

    static string Result(string line, bool comma = false) {
        string text = Text(line, comma);
        // For "2 * 21\n\t=> 42\n", "=> " is found at 8, Substring(11) gives "42\n" and the trim
        // leaves "42". There is no "=> " when no line got a result, such as a lone comment, and
        // then null is returned.
        int at = text.IndexOf("=> ");
        return at < 0 ? null : text.Substring(at + 3).TrimEnd('\n');
    }

    static string ParseError(string line) {
        // A new parser and context on each call, so no variable assigned in an earlier check is
        // visible.
        return Assert.Throws<ParseException>(() => new Parser(new CalculationContext(false)).Parse(line)).Message;
    }

    [Fact]
    public void EvaluateToTextWritesEveryLineBackWithItsResult() {
        // "max(1, 4)²" comes back as "max(1; 4) ^ 2", showing arguments written with ';' and the
        // square sign as ^ 2. The reassignment "b = 7" just yields 7, the comment is copied
        // unchanged, and the unfinished "1 +" is echoed with no result line.
        Assert.Equal(
            "a = 2\n\t=> 2\n" +
            "b = a * 3 + 1\n\t=> 7\n" +
            "b = 7\n\t=> 7\n" +
            "(1 + 2) * 3\n\t=> 9\n" +
            "max(1; 4) ^ 2\n\t=> 16\n" +
            "# note\n" +
            "1 +\n",
            Text("a = 2\nb = a * 3 + 1\nb = 7\n(1+2)*3\nmax(1, 4)²\n# note\n1 +"));
    }

    [Fact]
    public void EvaluateToHtmlWritesAPageInEitherStyle() {
        // "1 < 2" cannot be parsed, so that line is HTML-escaped inside an "invalid" span. With
        // true as the second argument, the result follows "=>" on the same line, and
        // whitespace-only input yields an empty string rather than a page.
        string lineByLine = CoreUtils.EvaluateToHtml("x = 1 < 2\n2*3", false, false);
        Assert.StartsWith("<!DOCTYPE html>", lineByLine);
        Assert.Contains("<span class=\"invalid\">x = 1 &lt; 2</span>", lineByLine);
        Assert.Contains("2 * 3<br/>", lineByLine);
        Assert.Contains("<span class=\"result\">6</span>", lineByLine);
        string compact = CoreUtils.EvaluateToHtml("2*3", true, false);
        Assert.Contains("2 * 3 =&gt; <span class=\"result\">6</span>", compact);
        Assert.Equal("", CoreUtils.EvaluateToHtml("  \n ", true, false));
    }

    [Fact]
    public void ParseGivesTheTreeOrSaysWhyNot() {
        var tree = Assert.IsType<Multiplication>(new Parser(new CalculationContext(false)).Parse("(1 + 2) * x"));
        Assert.IsType<Addition>(tree.LeftNode);
        Assert.IsType<Variable>(tree.RightNode);
        // Whitespace-only input fails like an input that ends too early, and a second '=' is
        // rejected.
        Assert.Equal("Unexpected end of expression.", ParseError("1 +"));
        Assert.Equal("Unexpected end of expression.", ParseError("   "));
        Assert.Equal("Expected character =", ParseError("1 2"));
        Assert.Equal("Expected character )", ParseError("(1 + 2"));
        Assert.Equal("Expected a digit.", ParseError("5."));
        Assert.Equal("Expected a single-quote '.", ParseError("'12"));
        Assert.Equal("Unexpected character *", ParseError("* 2"));
        Assert.Equal("Expected end of expression instead of character =.", ParseError("a = 1 = 2"));
    }

    [Fact]
    public void GcdOfTwoNumbers() {
        Assert.Equal(6, CoreUtils.Gcd(12, 18));
        Assert.Equal(1, CoreUtils.Gcd(7, 5));
    }

    [Fact]
    public void ResourcesHoldTheReferenceSnippetsAndWebSites() {
        using (var reader = new StreamReader(CoreResources.GetReferenceHtmlStream())) {
            string html = reader.ReadToEnd();
            Assert.Contains("id=\"calculations\"", html);
            Assert.Contains("id=\"formattingStyles\"", html);
        }
        using (Stream stream = CoreResources.GetSnippetsXmlStream()) {
            var navigator = new XPathDocument(stream).CreateNavigator();
            // The XPath reads the prefix attribute of the snippet titled Square root.
            Assert.Equal("sqrt(", navigator.SelectSingleNode("/snippets/category/snippet[@title='Square root']/@prefix").Value);
        }
        using (Stream stream = CoreResources.GetWebsitesXmlStream()) {
            Assert.True(new XPathDocument(stream).CreateNavigator().Select("/html/body/ul/li/a[@href]").Count > 0);
        }
    }

    [Theory]
    [InlineData("(1+2)*3", "(1 + 2) * 3", "9")]
    [InlineData("1+2*3", "1 + 2 * 3", "7")]
    [InlineData("8-3-2", "8 - 3 - 2", "3")]
    [InlineData("8-(3-2)", "8 - (3 - 2)", "7")]
    [InlineData("2^3^2", "2 ^ 3 ^ 2", "64")]
    [InlineData("2^(3^2)", "2 ^ (3 ^ 2)", "512")]
    [InlineData("-2^2", "-2 ^ 2", "4")]
    [InlineData("-(2^2)", "-(2 ^ 2)", "-4")]
    [InlineData("-(-2)", "-(-2)", "2")]
    [InlineData("(2*3)%", "(2 * 3)%", "0.06")]
    [InlineData("50% * 4", "50% * 4", "2")]
    [InlineData("3³", "3 ^ 3", "27")]
    public void TreesWriteBracketsOnlyWhereReParsingNeedsThem(string line, string written, string result) {
        // 2^3^2 giving 64 means ^ groups to the left, as (2^3)^2. -2^2 giving 4 means the minus
        // binds tighter than ^. (2*3)% giving 0.06 shows % dividing by 100, and 3³ is written out
        // as 3 ^ 3.
        Assert.Equal(written + "\n\t=> " + result + "\n", Text(line));
        // Parsing the printed form again must give identical output, so any bracket the writer
        // drops must not change the tree.
        Assert.Equal(Text(line), Text(written));
    }

    [Fact]
    public void UnknownValuesMakeTheResultUnknown() {
        Assert.Equal("?", Result("? + 1"));
        Assert.Equal("?", Result("1 - unset"));
        Assert.Equal("?", Result("2 ^ ?"));
        Assert.Equal("?", Result("-?%"));
        Assert.Equal("?", Result("max(1, ?)"));
        Assert.Equal("?", Result("? = 1"));
        // Even multiplying by zero keeps an unknown value unknown.
        Assert.Equal("a = ?\n\t=> ?\na * 0\n\t=> ?\n", Text("a = ?\na * 0"));
    }

    [Fact]
    public void AnEquationAssignsToAVariableAndComparesOtherwise() {
        Assert.Equal("a = 5\n\t=> 5\n2 * a = 10\n\t=> true\na + 1 = 5\n\t=> false\n", Text("a = 5\n2*a = 10\na+1 = 5"));
        // Both sides are compared as the formatter prints them.
        Assert.Equal("true", Result("0.1 + 0.2 = 0.3"));
        Assert.Equal("false", Result("pi = 3.14"));
        // The formatter prints 15 significant digits, which is why 0.1 + 0.2 and 0.3 compare equal
        // while pi differs from 3.14.
        Assert.Equal("6.28318530717959", Result("2 * pi"));
    }

    [Fact]
    public void CommaModeSwapsTheSeparators() {
        // In comma mode the decimal mark is ',' and arguments are split by ';'. Inside quotes, '.'
        // groups digits, and in point mode ',' does; repeated group marks are accepted.
        Assert.Equal("2,5", Result("1,5 + 1", true));
        Assert.Equal("1000,5", Result("'1.000,5'", true));
        Assert.Equal("2,5", Result("max(1,5; 2,5)", true));
        Assert.Equal("1000000.5", Result("'1,000,,000.5'"));
    }

    [Fact]
    public void CommentsAndBlankLinesAreKept() {
        // Blank lines and comments are kept verbatim, indentation included, and input holding only
        // whitespace gives empty output.
        Assert.Equal("# one\n\n  # two\n1\n\t=> 1\n", Text("# one\n\n  # two\n1"));
        Assert.Equal("", Text(" \n\t\n"));
    }

    [Fact]
    public void FunctionsCheckTheirNamesAndArgumentCounts() {
        Assert.Equal("4", Result("sqrt(16)"));
        Assert.Equal("0", Result("sin(0) + tan(0) + cos(0) - 1"));
        Assert.Equal("1", Result("min(3, 1, 2)"));
        Assert.Equal("6", Result("gcd(12, 18)"));
        // A non-integer argument to gcd gives an unknown result rather than an error. The failing
        // cases below show sin takes exactly one argument, max at least one and gcd more than one.
        Assert.Equal("?", Result("gcd(2.5, 5)"));
        Assert.Equal("Unknown function foo.", ParseError("foo(1)"));
        Assert.Equal("Wrong number of arguments for function sin.", ParseError("sin(1, 2)"));
        Assert.Equal("Wrong number of arguments for function max.", ParseError("max()"));
        Assert.Equal("Wrong number of arguments for function gcd.", ParseError("gcd(1)"));
    }
}
