/*
 * Runs the example host on scripted frame input and checks what it prints. Play redirects
 * Console.Out into a buffer, so Debug lines and notifications land there too, and Program.Run
 * resets the scene, time and input before each run. Each Job case lists pieces that must each
 * appear somewhere in the output, in any order. The Fact reads the sword's private field by
 * reflection after the run.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class JobTests
{
	static string Play(string frames)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(frames));
		return output.ToString();
	}

	[Theory]
	[InlineData("Left\nTrigger1", "Magic (-1.00, 0.00) force (-10.00, 0.00)")]
	[InlineData("Trigger1\nLeft\nTrigger1\n\n\n\nTrigger1", "(10.00, 0.00)\n0.7s", "(10.00, 0.00) Magic (-1.00, 0.00) force (-10.00, 0.00)\n")]
	[InlineData("X\nX", "line (0.50, 0.00) (1.50, 0.00) cyan\nline (0.50, 0.00) (3.50, 0.00) red\n", ")\n0.2s")]
	[InlineData("\nSpore", "0.1s Spore (2.80, 0.00) Spore (-8.00, 0.49)", "PlayerIsDead from Spore\n0.2s Spore (-8.00, 0.46) Cursor")]
	[InlineData("Trap\nGoal", "PlayerIsDead from Trap", "WinLevel from Goal\nwin trigger")]
	[InlineData("Left\nRight\nRight\nRight", "(-4.00, 1.50)\n0.2s", "(0.00, 1.50)\n0.3s", "(4.00, 1.50)\n0.4s Spore (0.96, 0.00) Spore (-8.00, 0.34) Cursor (4.00, 1.50)")]
	public void Job(string frames, params string[] pieces)
	{
		var output = Play(frames);
		foreach (var piece in pieces)
			Assert.Contains(piece, output);
	}

	[Fact]
	public void SwordTakesTrigger1AtMostOncePerHalfSecond()
	{
		// Trigger1 first arrives on the tenth line, at 1.0 s, and again two frames later, at 1.2
		// s, so lastAttackTime must still hold 1.0.
		Play("\n\n\n\n\n\n\n\n\nTrigger1\n\nTrigger1");
		var sword = GameObject.FindGameObjectWithTag("Player").GetComponent<SwordAtack>();
		var lastAttackTime = typeof(SwordAtack).GetField("lastAttackTime", BindingFlags.Instance | BindingFlags.NonPublic);
		Assert.Equal(1, (float)lastAttackTime.GetValue(sword), 0.001f);
	}
}
