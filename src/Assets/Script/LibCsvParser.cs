/*
 * Turns CSV text into a two-dimensional string array. The text is split on newline characters, the
 * first line's field count sets the array width, and each line is broken into fields by
 * SplitCsvLine's regular expression before doubled quotes are collapsed.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public class LibCsvParser : MonoBehaviour {
	/// <summary>
	/// TextAssetファイルからの読み込み.
	/// </summary>	
	/// <param name="csvtext">Csvtext.</param>
	public static string[,] CSVLoad(ref TextAsset csvtext)
	{
		return SplitCsvGrid(csvtext.text);
	}
	/// <summary>
	/// string型からの読み込み.
	/// </summary>	
	/// <param name="csvtext">Csvtext.</param>
	public static string[,] CSVLoad(string csvtext){
		return SplitCsvGrid(csvtext);
	}

	/// <summary>
	/// Csvを配列に格納.
	/// </summary>
	/// <returns>The csv grid.</returns>
	/// <param name="csvText">Csv text.</param>
	public static string[,] SplitCsvGrid(string csvText)
	{
		// "\n"[0] is the newline char, so a carriage return stays attached to each line and the
		// regex has to skip it.
		string[] lines = csvText.Split("\n"[0]);

      // 先頭行から列数を得る
		int maxcol = 0;
		foreach(var t in lines){
			string[] row = SplitCsvLine(t);
			maxcol = Mathf.Max(maxcol, row.Length);
			// Only the first line is read here, so later lines never widen the grid.
			break;
		}
		var outText = new string[lines.Length-1, maxcol-1];  //列数+1しか取れてなかったので、-1して調整 2014/05/09

      // 変数outText配列にカンマまたは改行区切りの要素を代入
		int x = 0;
		while (x < lines.Length-1) {

			string[] row = SplitCsvLine(lines[x]);
			int y = 0;
			while (y < row.Length-1) {
				outText[x, y] = row[y];				
				// Quoted fields keep their inner "" pairs from the regex; this turns each pair
				// into a single quote character.
				outText[x, y] = outText[x, y].Replace("\"\"","\""); //「"」マークを置換する処理を追加;
				y++;
			}
			x++;
		}
		return outText;
	}

	/// <summary>
	/// １行(カンマ区切り)をScvから読み込む
	/// </summary>
	/// <returns>The csv line.</returns>
	/// <param name="line">Line.</param>
	public static string[] SplitCsvLine(string line)
	{
		// Each match is one field, captured in group x (group 1 under ExplicitCapture): quoted
		// fields lose their outer quotes, and an empty field is an empty lookahead before a comma.
		// For example, a,,"b,c" gives "a", "", "b,c".
		return (from System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(line,
			@"(((?<x>(?=[,\r\n]+))|""(?<x>([^""]|"""")+)""|(?<x>[^,\r\n]+)),?)",
			System.Text.RegularExpressions.RegexOptions.ExplicitCapture)
		        select m.Groups[1].Value).ToArray();
	}
}
