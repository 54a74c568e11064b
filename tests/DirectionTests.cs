// Tests of the wheel, run through the host.
using System;
using System.IO;
using Xunit;

public class DirectionTests {

	const string turn = "Began 228 280\nMoved 355 153\n";

	/// <summary>
	/// Console input and output are swapped for the whole process and not restored, and Host.Main
	/// loops until the reader hits the end of the string, so the result holds everything printed
	/// for all lines.
	/// </summary>
	static string Run(string input)
	{
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Host.Main();
		return output.ToString();
	}

	[Fact]
	public void SteerTurnsAndDrawsTheHeldWheel()
	{
		Assert.EndsWith("draw 100 319 turned 90 about 228 447\nangle -0.18\n", Run(turn));
		Assert.EndsWith("angle -1\n", Run(turn + "Moved 229 26\nMoved 101 153\nMoved 227 280\nMoved 355 153\nMoved 229 26\n"));
		Assert.EndsWith("angle 0\n", Run("Began 10 10\nMoved 355 153\n"));
		Assert.EndsWith("angle 0\n", Run("Began 228 280\nMoved 230 160\n"));
	}

	[Fact]
	public void LetGoTurnsBackToTheMiddle()
	{
		// Each empty line is a frame with no touch; one such frame after release is expected to
		// leave -0.06, and two to reach 0.
		Assert.EndsWith("angle -0.06\n", Run(turn + "Ended 355 153\n\n"));
		Assert.EndsWith("angle 0\n", Run(turn + "Ended 355 153\n\n\n"));
	}

	[Fact]
	public void SterSwitchesTheWheelOff()
	{
		// The ster line and the empty line after it are each expected to print -0.18 again, with
		// no draw line after the turn's.
		Assert.EndsWith("turned 90 about 228 447\nangle -0.18\nangle -0.18\nangle -0.18\n", Run(turn + "ster\n\n"));
	}
}
