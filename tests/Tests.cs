/*
 * Drives the scene one text command per frame and checks substrings of the status line each frame
 * prints, covering exploder taps, finger counts, drags, GUI buttons and interface taps.
 */
using Xunit;

public class Tests {
	/// <summary>
	/// All lines of one call share a single new Scene and run in order, so state and Time.time
	/// carry over from frame to frame.
	/// </summary>
	static string[] Run(params string[] lines) => System.Array.ConvertAll(lines, new Scene().Frame);

	[Fact]
	public void ExploderTapsPlayTheStagesInTurn() {
		var shown = Run("tap exploder", "tap exploder", "wait 1", "tap exploder", "wait 1", "tap exploder",
			"wait 1", "wait 0.5", "tap exploder", "wait 1.5", "tap exploder", "tap exploder");
		Assert.Contains("Close", shown[3]);
		Assert.Contains("Spin x1, water off, sound off", shown[5]);
		Assert.Contains("still, water off", shown[6]);
		Assert.Contains("still, water on, sound on", shown[7]);
		Assert.Contains("Spin x1, water on", shown[8]);
		Assert.Contains("still, water off, sound off", shown[9]);
		Assert.StartsWith("exploder still", shown[10]);
		Assert.StartsWith("exploder Explode", shown[11]);
	}

	[Fact]
	public void FingerCountColoursTheWindow() {
		var shown = Run("touch 2", "touch 1", "touch 3", "");
		Assert.Contains("white", shown[0]);
		Assert.Contains("red", shown[1]);
		Assert.Contains("blue", shown[2]);
		Assert.Contains("blue", shown[3]);
	}

	[Fact]
	public void DragMovesTheWindowAgainstTheFinger() {
		var shown = Run("drag 20 -10", "touch 1");
		// A drag of (20, -10) is expected to move the window by a tenth of it, reversed, and a
		// later touch frame leaves it there.
		Assert.Contains("(-2, 1, 0)", shown[0]);
		Assert.Contains("(-2, 1, 0)", shown[1]);
	}

	[Fact]
	public void ButtonsSwitchTheModels() {
		var shown = Run("click 700 500", "click 10 10", "click 700 400");
		Assert.Contains("window hidden red (0, 0, 0) still | table shown", shown[0]);
		Assert.EndsWith("clicks 1", shown[0]);
		// A click at (10, 10) is expected to hit no button, so the frame is unchanged, click count
		// included.
		Assert.Equal(shown[0], shown[1]);
		Assert.Contains("window shown red (0, 0, 0) still | table hidden", shown[2]);
	}

	[Fact]
	public void InterfaceTapsExplodeAndCloseTheShownModel() {
		var shown = Run("tap interface", "click 700 500", "tap interface", "wait 1", "tap interface", "click 700 400", "tap interface");
		Assert.Contains("Explode x1 | table hidden (0, 0, 0) still | interface sound on", shown[0]);
		Assert.Contains("table shown (0, 0, 0) Explode x1", shown[2]);
		Assert.Contains("table shown (0, 0, 0) Explode x-1", shown[4]);
		Assert.Contains("window shown red (0, 0, 0) Explode x-1", shown[6]);
	}
}
