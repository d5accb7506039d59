/*
 * Runs two frame-driven helpers by stepping frames with Player and checks their state between
 * steps; the step comments assume about 30 frames per second, so 9 steps come to roughly 0.3 s.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EngineJobsTests
{
	static float Alpha(FadeOutIn fade)
	{
		// Reads the private colour field by reflection, since the fade's alpha is not exposed
		// publicly.
		return ((Color)typeof(FadeOutIn).GetField("col", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fade)).a;
	}

	[Fact]
	public void FadeOutInFadesInHoldsAndFadesOutOverFrames()
	{
		Player.Reset();
		GameObject go = new GameObject("Fade");
		FadeOutIn fade = go.AddComponent<FadeOutIn>();
		fade.setTime(0.5f, 1.0f);	// 0.5 s in, 1 s held, 0.5 s out

		Player.Step(1);
		Assert.True(FadeOutIn.FadeNow);
		Assert.Equal(0f, Alpha(fade), 2);
		Player.Step(8);			// ~0.27 s
		Assert.InRange(Alpha(fade), 0.4f, 0.7f);
		Player.Step(15);		// ~0.77 s
		Assert.Equal(1f, Alpha(fade));
		Player.Step(30);		// ~1.77 s: fading out
		Assert.InRange(Alpha(fade), 0.2f, 0.6f);
		Player.Step(10);
		// Unity's overloaded == makes a destroyed object compare equal to null, so this shows the
		// fade destroyed its own object.
		Assert.True(go == null);
		Assert.False(FadeOutIn.FadeNow);
	}

	[Fact]
	public void ProceduralTweenPosMovesItsTargetFromStartToEndOverItsTime()
	{
		Player.Reset();
		Transform target = new GameObject("Target").transform;
		ProceduralTweenPos ptp = new ProceduralTweenPos(new Vector3(0f, 0f, 0f), new Vector3(100f, 50f, 0f), target);
		int shown = 0, hidden = 0;
		ProceduralTweenPos.PtpDlg onShown = () => shown++;
		ProceduralTweenPos.PtpDlg onHidden = () => hidden++;

		ptp.Activate(0.3f);
		for (int i = 0; i < 8; i++)	// 8 of the 9 frames of 0.3 s
		{
			Player.Step(1);
			// Step returns true while the tween is still moving.
			Assert.True(ptp.Step(onShown, onHidden));
		}
		Assert.InRange(target.localPosition.x, 50f, 99.9f);
		// The end point is (100, 50), so along the way y stays at half of x.
		Assert.Equal(target.localPosition.x / 2f, target.localPosition.y, 3);
		Assert.Equal(0, shown);
		for (int i = 0; i < 2; i++)
		{
			Player.Step(1);
			ptp.Step(onShown, onHidden);
		}
		Assert.Equal(new Vector3(100f, 50f, 0f), target.localPosition);
		Assert.Equal(1, shown);
		// Once the end point is reached, Step returns false and onShown has fired exactly once.
		Assert.False(ptp.Step(onShown, onHidden));

		ptp.Deactivate(0.3f);
		// 12 steps, more than the 9 that 0.3 s takes, so the move back finishes.
		for (int i = 0; i < 12; i++)
		{
			Player.Step(1);
			ptp.Step(onShown, onHidden);
		}
		Assert.Equal(Vector3.zero, target.localPosition);
		Assert.Equal(1, hidden);
	}
}
