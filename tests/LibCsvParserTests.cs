/*
 * Checks that CSVLoad turns CRLF-ended text into a rows-by-columns grid. Quoted commas stay inside
 * their field, doubled quotes become one quote, and the final line break adds no row.
 */
using Xunit;

public class LibCsvParserTests
{
	[Fact]
	public void QuotedFieldsAndDoubledQuotesMakeTheGrid()
	{
		var grid = LibCsvParser.CSVLoad("a,\"b,c\",0\r\n\"say \"\"hi\"\"\",d,1\r\n");
		Assert.Equal(2, grid.GetLength(0));
		Assert.Equal(3, grid.GetLength(1));
		Assert.Equal("a", grid[0, 0]);
		Assert.Equal("b,c", grid[0, 1]);
		Assert.Equal("say \"hi\"", grid[1, 0]);
		Assert.Equal("d", grid[1, 1]);
		Assert.Equal("1", grid[1, 2]);
	}
}
