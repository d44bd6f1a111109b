/*
 * Runs Game.Main on scripted console lines and matches everything it printed against a pattern,
 * where (?s) lets dot span newlines so one pattern can follow several frames.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
	[Theory]
	[InlineData("right\njump\njump", "at 6, 3.*camera at 7")]
	[InlineData("left-top\nright\nleft\ntop-right\nleft\nleft-right\njump", "-6, 1; camera at 1; 13")]
	[InlineData("coin\ncoin", "coin destroyed.*19 s\n18")]
	[InlineData("full\n\n\n\n\n\n\n\n\n\ncoin", "GameOverText shown.*TimerText hidden.*camera at 20.*destroyed.*quit")]
	[InlineData("\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\nright\nRestartGame\n\n", "OhNo shown.*at 0, 1.*at 0, 1.*game.*19 s")]
	[InlineData("GotoSecondScene\nGotoMenuScene\nGotoMainScene", "second.*title.*game")]
	public void Job(string input, string expected)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		// Main loops only while this static flag is false, so each case clears it.
		UnityEngine.Application.quit = false;
		Game.Main();
		Assert.Matches("(?s)" + expected, output.ToString());
	}
}
