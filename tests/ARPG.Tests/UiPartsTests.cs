/*
 * Builds small scenes in code and checks two UI parts: LocalDepthControl, which orders sibling
 * sprite depths by their z, and Action2DEnemyGauge, which animates an HP bar and hides itself.
 * Dispose calls Player.Reset after every test.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class UiPartsTests : IDisposable
{
	public void Dispose()
	{
		Player.Reset();
	}

	/// <summary>
	/// Each widget carries a UISprite at a chosen local z, which is what the depth control sorts
	/// on.
	/// </summary>
	static GameObject Widget(string name, Transform parent, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(0f, 0f, z);
		go.AddComponent<UISprite>();
		return go;
	}

	[Fact]
	public void LocalDepthControlDrawsNearerWidgetsOverFartherOnes()
	{
		Player.RegisterScene("UiPartsDepth", () =>
		{
			GameObject root = new GameObject("Cards");
			Widget("Near", root.transform, 0f);
			Widget("Far", root.transform, 20f);
			Widget("Middle", root.transform, 5f);
			// With BottomDepth 10 the farthest child, z 20, gets 10, z 5 gets 11 and z 0 gets 12.
			root.AddComponent<LocalDepthControl>().BottomDepth = 10;
		});
		Player.LoadScene("UiPartsDepth");
		Player.Step();

		Func<string, int> depth = n => GameObject.Find("Cards/" + n).GetComponent<UISprite>().depth;
		Assert.Equal(new[] { 10, 11, 12 }, new[] { depth("Far"), depth("Middle"), depth("Near") });

		// Each LateUpdate sorts again: the near card moved to the back goes under the others.
		GameObject.Find("Cards/Near").transform.localPosition = new Vector3(0f, 0f, 30f);
		Player.Step();
		Assert.Equal(new[] { 10, 11, 12 }, new[] { depth("Near"), depth("Far"), depth("Middle") });
	}

	[Fact]
	public void EnemyGaugeShowsTheDamageThenHides()
	{
		Player.RegisterScene("UiPartsGauge", () => new GameObject("EnemyGauge").AddComponent<Action2DEnemyGauge>());
		Player.LoadScene("UiPartsGauge");
		Player.Step();
		GameObject go = GameObject.Find("EnemyGauge");
		Action2DEnemyGauge gauge = go.GetComponent<Action2DEnemyGauge>();
		// The gauge stays inactive until it is given damage.
		Assert.False(go.activeSelf);

		gauge.setMaxHP(200);
		// Attribute 2 selects the fire icon.
		gauge.setAttribute(2);
		// 50 of a maximum of 200 gives a target bar scale of 0.25.
		gauge.setHP(50);
		Assert.True(gauge.isActive());
		Assert.Equal("IconFire", gauge.attr.spriteName);

		// The bar falls from full to a quarter over 40 frames, then the gauge hides 2 s after the hit.
		Player.Step(20);
		float mid = gauge.hp.localScale.x;
		Assert.InRange(mid, 0.3f, 0.95f);
		// Twenty frames in, hp_r already sits at 0.25 while hp is still falling.
		Assert.Equal(0.25f, gauge.hp_r.localScale.x, 3);
		Player.Step(25);
		Assert.Equal(0.25f, gauge.hp.localScale.x, 3);
		Assert.True(go.activeSelf);
		// 65 frames after the hit the gauge has hidden.
		Player.Step(20);
		Assert.False(go.activeSelf);
		Assert.False(gauge.isActive());
	}

	[Fact]
	public void EnemyGaugeStaysEmptyAfterDeath()
	{
		Player.RegisterScene("UiPartsGauge", () => new GameObject("EnemyGauge").AddComponent<Action2DEnemyGauge>());
		Player.LoadScene("UiPartsGauge");
		Player.Step();
		GameObject go = GameObject.Find("EnemyGauge");
		Action2DEnemyGauge gauge = go.GetComponent<Action2DEnemyGauge>();
		gauge.setMaxHP(100);
		gauge.setHP(40);
		// Death empties the bar and hides the gauge within 70 frames.
		gauge.death();
		Player.Step(70);
		Assert.False(go.activeSelf);

		// A dead enemy's gauge ignores later HP updates.
		gauge.setHP(80);
		Assert.False(gauge.isActive());
		Assert.Equal(0f, gauge.hp.localScale.x, 3);
	}
}
