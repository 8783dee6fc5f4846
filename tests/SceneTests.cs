using UnityEngine;
using Xunit;

public class SceneTests
{
	/// <summary>
	/// A power of two, so Time.time sums exactly: 64 frames make one second.
	/// </summary>
	const float Step = 1f / 64;

	/// <summary>
	/// The scene list and clock are static, so each test starts them afresh.
	/// </summary>
	public SceneTests(){
		GameObject.scene.Clear();
		Time.time = 0;
	}

	static void Run(int frames){
		for(int i = 0; i < frames; i++)
			Engine.Frame(Step);
	}

	static AnimateTexture Eyes(){
		GameObject eyes = new GameObject("EyeTag");
		eyes.AddComponent<Renderer>();
		return eyes.AddComponent<AnimateTexture>();
	}

	[Fact]
	public void SpriteSheetStepsThroughCells(){
		AnimateTexture eyes = Eyes();
		Material material = eyes.renderer.material;
		Run(32);
		Assert.Equal(new Vector2(0.25f, 0.75f), material.offsets["_MainTex"]);
		Assert.Equal(new Vector2(0.25f, 0.25f), material.scales["_MainTex"]);
		eyes.rowNumber = 1;
		Run(1);
		Assert.Equal(0.5f, material.offsets["_MainTex"].y);
	}

	[Fact]
	public void FaceCycleSwitchesEyeRowFadesInOnceAndRestartsOnAngryFace(){
		AnimateTexture eyes = Eyes();
		GameObject faceObject = new GameObject();
		Material material = faceObject.AddComponent<Renderer>().material;
		Animate face = faceObject.AddComponent<Animate>();
		// Alpha starts at 0 so the fade-in can be measured.
		material.color = new Color();
		Run(200);
		Assert.Equal(1, eyes.rowNumber);
		Run(330);
		Assert.Equal((0, 0), (eyes.rowNumber, face.counter));
		Run(120);
		Assert.InRange(material.color.a, 0.9f, 0.99f);
		Run(10);
		Assert.Equal(1f, material.color.a);
		material.color = new Color();
		face.AngryFace(null);
		Run(199);
		Assert.Equal(0, eyes.rowNumber);
		Run(1);
		Assert.Equal(1, eyes.rowNumber);
		Run(460);
		Assert.Equal(0f, material.color.a);
	}

	[Fact]
	public void KeyFaderFadesOutOnFAndInOnG(){
		GameObject faded = new GameObject();
		Material material = faded.AddComponent<Renderer>().material;
		faded.AddComponent<KeyFader>();
		Engine.Frame(Step, KeyCode.F);
		Run(130);
		Assert.Equal(0f, material.color.a);
		Engine.Frame(Step, KeyCode.G);
		Run(130);
		Assert.Equal(1f, material.color.a);
	}

	[Fact]
	public void CameraFollowsItsTarget(){
		CameraLookAt camera = new GameObject().AddComponent<CameraLookAt>();
		// Every GameObject gets a Transform in its constructor, so this cast finds one.
		camera.target = (Transform) new GameObject().GetComponent(typeof(Transform));
		camera.target.position = new Vector3 { x = 3, z = 4 };
		Run(1);
		// A target at (3, 0, 4) seen from the origin is 5 away, so forward is (0.6, 0, 0.8).
		Assert.Equal(new Vector3 { x = 0.6f, z = 0.8f }, camera.transform.forward);
		camera.target.position = new Vector3 { y = -2 };
		Run(1);
		Assert.Equal(-1f, camera.transform.forward.y);
	}
}
