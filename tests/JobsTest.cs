using System;
using System.IO;
using Xunit;

// One class, so the console and the engine are used by one test at a time.
public class JobsTest
{
	static string Play(string scene, string input)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(input), scene);
		return output.ToString();
	}

	[Fact]
	public void MenuShowsAdsOpensThePageAndStartsTheSelection()
	{
		Assert.Equal("level 0\nad networks loaded\nad: interstitial shown\nsound click\nopen https://play.google.com/store/apps/developer?id=Miravia\nad: interstitial shown\nsound click\nlevel 1\n",
			Play("0", "key Escape\ntap more\ntap play\n"));
	}
}
