using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : Scene
{
	// The player as a level holds it: tagged, with a body, the walk script and the given scripts.
	private static PlayerMove Player(params System.Type[] scripts)
	{
		return Build<PlayerMove>("Player", p =>
		{
			p.gameObject.AddComponent<Rigidbody>();
			foreach (System.Type t in scripts)
				p.gameObject.AddComponent(t);
		});
	}

	private static void Land(Component player)
	{
		player.SendMessage("OnCollisionEnter", new Collision(new GameObject("ground")));
	}

	// The axes walk the player and set the walk animation.
	[Fact]
	public void AxesWalkThePlayer()
	{
		PlayerMove move = Player();
		Input.SetAxis("Horizontal", 1f);
		Input.SetAxis("Vertical", -0.5f);
		Engine.Frame();
		Assert.Equal(new Vector3(0.12f, 0f, -0.06f), move.transform.position);
		Assert.Equal(0.134164f, move.animator.GetFloat("DistanceToTarget"), 5);
	}

	// Jump leaves the ground only when grounded; the feather gives one jump more in the air, also
	// after a ground jump on the landing frame and with DoubleJump updated first; landing renews it.
	// Walking off the ground leaves only the feather's jump.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SecondJumpInTheAirOnlyWithTheFeather(bool feather)
	{
		Control().featherHave = feather;
		Rigidbody body = Build<DoubleJump>("Player", d =>
		{
			d.gameObject.AddComponent<Rigidbody>();
			Fill(d.gameObject.AddComponent<PlayerMove>());
		}).GetComponent<Rigidbody>();
		Engine.Frame();
		for (int landing = 0; landing < 2; landing++)
		{
			Land(body);
			Press("Jump");
			Assert.Equal(8f, body.velocity.y);
			body.velocity = new Vector3(0f, -3f, 0f);
			Press("Jump");
			Assert.Equal(feather ? 8f : -3f, body.velocity.y);
			body.velocity = new Vector3(0f, -3f, 0f);
			Press("Jump");
			Assert.Equal(-3f, body.velocity.y);
		}
		Land(body);
		Engine.Frame();
		body.SendMessage("OnCollisionExit", new Collision(new GameObject("ground")));
		Engine.Frame();
		Press("Jump");
		Assert.Equal(feather ? 8f : -3f, body.velocity.y);
		body.velocity = new Vector3(0f, -3f, 0f);
		Press("Jump");
		Assert.Equal(-3f, body.velocity.y);
	}

	// Holding Run doubles the walk only with the shoes; letting go restores it.
	[Theory]
	[InlineData(false, 0.12f)]
	[InlineData(true, 0.24f)]
	public void RunSpeedsUpOnlyWithTheShoes(bool shoes, float step)
	{
		Control().shoesHave = shoes;
		PlayerMove move = Player(typeof(SpeedUpOnKeyPressed));
		Input.SetAxis("Horizontal", 1f);
		Input.PressButton("Run");
		Engine.Frames(2);
		float x = move.transform.position.x;
		Engine.Frame();
		Assert.Equal(step, move.transform.position.x - x, 4);
		Input.ReleaseButton("Run");
		Engine.Frames(2);
		x = move.transform.position.x;
		Engine.Frame();
		Assert.Equal(0.12f, move.transform.position.x - x, 4);
	}

	// "tomato" throws a tomato forward only with the tomato; the flashlight shows only with its item.
	[Theory]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void TomatoThrownAndFlashlightShownOnlyWithTheirItems(bool tomato, bool flashlight)
	{
		GameControl control = Control();
		control.tomatoHave = tomato;
		control.flashlightHave = flashlight;
		GameObject prefab = new GameObject("tomato");
		prefab.tag = "Tomato";
		prefab.AddComponent<Rigidbody>();
		Engine.Prefab(prefab);
		PlayerRanged ranged = Build<PlayerRanged>("Player", r => r.tomato = prefab);
		ranged.transform.position = new Vector3(2f, 1f, 0f);
		ranged.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		Press("tomato");
		GameObject[] thrown = GameObject.FindGameObjectsWithTag("Tomato");
		Assert.Equal(tomato ? 1 : 0, thrown.Length);
		if (tomato)
		{
			Assert.Equal(new Vector3(3f, 1f, 0f), thrown[0].transform.position);
			Assert.Equal(new Vector3(15f, 0f, 0f), thrown[0].GetComponent<Rigidbody>().velocity);
		}
		Assert.Equal(flashlight, ranged.flashlight.activeSelf);
	}

	// Only a "Water" trigger hurts; it takes all the hearts, pushes the player back and up,
	// and the level opens again.
	[Fact]
	public void WaterKillsThePlayerAndTheLevelOpensAgain()
	{
		Application.loadedLevelName = "BeachLevelTry08";
		Health health = Build<DieInWater>("Player", d =>
		{
			d.gameObject.AddComponent<MaxHealth>();
			d.gameObject.AddComponent<Health>();
			d.gameObject.AddComponent<DealDamage>();
			d.gameObject.AddComponent<Rigidbody>();
		}).GetComponent<Health>();
		Engine.Frame();
		Touch(health, "OnTriggerEnter", "Untagged");
		Engine.Frame();
		Assert.Equal(3, health.currentHealth);
		Touch(health, "OnTriggerEnter", "Water");
		Assert.Equal(0, health.currentHealth);
		Assert.Equal(new Vector3(0f, 2f, -2f), health.GetComponent<Rigidbody>().velocity);
		Engine.Frame();
		Assert.True(health == null);
		Assert.Equal("BeachLevelTry08", Application.loadedLevelName);
	}

	// In water the air falls each physics step to 0 and the air bar shows it empty; with the bubbles
	// the bar stays hidden and the air full.
	[Theory]
	[InlineData(false, 0.7f)]
	[InlineData(true, 1f)]
	public void AirRunsOutOnScreenOnlyWithoutTheBubbles(bool bubbles, float air)
	{
		Control().bubblesHave = bubbles;
		NoseWater nose = Build<NoseWater>(wire: n =>
		{
			n.airbar.SetActive(false);
			n.airframe.SetActive(false);
		});
		Image bar = Build<changeAirBar>(wire: b =>
		{
			b.gameObject.AddComponent<Image>();
			b.nose = nose.gameObject;
		}).GetComponent<Image>();
		Collider water = Touch(nose, "OnTriggerEnter", "Water");
		Assert.Equal(!bubbles, nose.airbar.activeSelf && nose.airframe.activeSelf);
		for (int i = 0; i < 100; i++)
			nose.SendMessage("OnTriggerStay", water);
		Engine.Frame();
		Assert.Equal(air, bar.fillAmount, 4);
		for (int i = 0; i < 300; i++)
			nose.SendMessage("OnTriggerStay", water);
		Assert.InRange(nose.airAmount, bubbles ? 1f : -0.003f, bubbles ? 1f : 0f);
		Engine.Frame();
		Assert.Equal(bubbles ? 1f : 0f, bar.fillAmount);
	}

	// The camera follows a moving target at targetOffset (height from CamVertical) facing it.
	[Fact]
	public void CameraFollowsTheTarget()
	{
		CameraFollow cam = Build<CameraFollow>(wire: c =>
		{
			c.waterFilter.AddComponent<MeshRenderer>();
			c.targetOffset = new Vector3(0f, 0.45f, -1.65f);
		});
		cam.target.position = new Vector3(10f, 0f, 5f);
		Engine.Frames(150);
		Assert.Equal(new Vector3(10f, 0.5f, 3.35f), cam.transform.position);
		Assert.Equal(new Vector3(0f, -0.5f, 1.65f).normalized, cam.transform.forward);
	}

	// With mouse freelook, holding the mouse up or down turns the camera over the target only as
	// far as maxVert and minVert allow.
	[Fact]
	public void FreelookStopsAtTheVerticalLimits()
	{
		CameraFollow cam = Build<CameraFollow>(wire: c =>
		{
			c.waterFilter = null;
			c.mouseFreelook = true;
			c.targetOffset = new Vector3(0f, 0f, 7f);
			c.transform.position = new Vector3(0f, 0f, 7f);
		});
		foreach (float mouse in new[] { 1f, -1f })
		{
			Input.SetAxis("Mouse Y", mouse);
			Engine.Frames(60);
			Input.SetAxis("Mouse Y", 0f);
			Engine.Frames(100);
			Vector3 seen = cam.transform.position - cam.target.position;
			Assert.Equal(7.0, seen.magnitude, 2);
			Assert.Equal(mouse > 0f ? -20.0 : 25.0, System.Math.Asin(seen.y / 7f) * 180.0 / System.Math.PI, 1);
		}
	}

	// Below its water line the camera's fog turns dense and blue-green; above it the sky tint returns.
	[Fact]
	public void WaterFogBelowTheWaterLineOnly()
	{
		WaterFromInternet water = Build<WaterFromInternet>(wire: w => w.gameObject.AddComponent<Camera>());
		water.transform.position = new Vector3(0f, 6f, 0f);
		Engine.Frame();
		Assert.True(RenderSettings.fog);
		Assert.Equal(new Color(0.35f, 0.55f, 0.6f, 0.2f), RenderSettings.fogColor);
		Assert.Equal(0.2f, RenderSettings.fogDensity);
		water.transform.position = new Vector3(0f, 8f, 0f);
		Engine.Frame();
		Assert.Equal(new Color(0.5f, 0.6f, 0.9f, 1f), RenderSettings.fogColor);
		Assert.Equal(water.GetComponent<Camera>().backgroundColor, RenderSettings.fogColor);
	}
}
