using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EngineJobsTests
{
	static float Alpha(FadeOutIn fade)
	{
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
		Assert.True(go == null);
		Assert.False(FadeOutIn.FadeNow);
	}
}
