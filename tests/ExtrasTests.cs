/*
 * Drives single game scripts on the loaded off-road scene and the GUI demo, then reads the results
 * back from components, Time and the captured output. Each test sets state by writing fields or
 * moving transforms, then runs Frame or Scenes.Wait so the scripts' updates happen, and asserts
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ExtrasTests : GameTest
{
	[Fact]
	public void NeedleTurnsRedAboveTwoThirdsOfMaxRpm()
	{
		// The needle is made before the truck is switched on, so it finds the truck in a later frame.
		LoadAfterStartMenu("mainOffroad");
		Image needle = Obj("RPM Needle").GetComponent<Image>();
		RCC_CarControllerV3 car = Find<RCC_CarControllerV3>();
		// 4100 and 3900 sit just above and below the red threshold, so the colour must flip one
		// frame after each write.
		car.engineRPM = 4100;
		Frame();
		Assert.Equal(Color.red, needle.color);
		car.engineRPM = 3900;
		Frame();
		Assert.Equal(Color.white, needle.color);
	}

	[Fact]
	public void BodyFollowsTheWheelsHeight()
	{
		LoadAfterStartMenu("mainOffroad");
		Transform wheel = Obj("Wheel").transform;
		wheel.localPosition = new Vector3(3, 1, 4);
		Frame();
		Vector3 body = Obj("Truck Body").transform.localPosition;
		Assert.Equal(new[] { 1, 1.32f, 2 }, new[] { body.x, body.y, body.z }, new FloatNear());
	}

	[Fact]
	public void HorseRunsWalksAndHides()
	{
		PlayerPositionManager.currentLevel = 3;
		LoadAfterStartMenu("mainOffroad");
		HourseManager horse = Find<HourseManager>();
		Animator animator = horse.GetComponent<Animator>();
		SWS.splineMove spline = horse.GetComponent<SWS.splineMove>();
		horse.runningNow();
		Assert.True(animator.GetBool("isRunning"));
		Assert.Equal(15, spline.speed);
		horse.walkingNow();
		Assert.True(animator.GetBool("isWalking") && !animator.GetBool("isRunning"));
		Assert.Equal(5, spline.speed);
		horse.hideHorse();
		Assert.False(Shown("Horse"));
	}

	[Fact]
	public void WaterOffsetWrapsAndNeedsRendererAndMaterial()
	{
		LoadAfterStartMenu("mainOffroad");
		// Waits until the game clock reads exactly 30 seconds, so the wave offset is read at a
		// known time.
		Scenes.Wait(30 - Time.time);
		Renderer water = Obj("Water").GetComponent<Renderer>();
		Vector4 offset = water.sharedMaterial.GetVector("_WaveOffset");
		Assert.Equal(30, Time.time, 3);
		Assert.Equal(new[] { 0.5f, 0.75f, 0.5f, 0.25f }, new[] { offset.x, offset.y, offset.z, offset.w }, new FloatNear());
		// The material and then the renderer are removed, with a frame after each, so the water
		// script must cope with each being missing without logging an error.
		water.sharedMaterial = null;
		Frame();
		Object.Destroy(water);
		Frame();
		NoErrors();
	}

	class FloatNear : System.Collections.Generic.IEqualityComparer<float>
	{
		public bool Equals(float a, float b) => System.Math.Abs(a - b) < 0.001f;

		/// <summary>
		/// Every float hashes alike, so two values that Equals treats as the same, within 0.001,
		/// can never hash differently.
		/// </summary>
		public int GetHashCode(float f) => 0;
	}

	[Fact]
	public void GuiDemoMovesThePanelInAndOutThenLoadsTheNextDemo()
	{
		Load("GA FREE - Demo00 (960x600px)");
		Assert.False(GUIAnimSystemFREE.Instance.m_AutoAnimation);
		Scenes.Wait(2.9f);
		Assert.True(Shown("Panel (Middle Center)"));
		Scenes.Wait(0.2f);
		Assert.False(Shown("Panel (Middle Center)"));
		Assert.Equal("GA FREE - Demo00 (960x600px)", Application.loadedLevelName);
		Scenes.Wait(0.5f);
		Assert.Equal("GA FREE - Demo01 (960x600px)", Application.loadedLevelName);
	}
}
