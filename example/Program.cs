// Does Unity's part for the scripts in src/: lays out the scene and runs frames from typed lines.
using System;
using UnityEngine;

GameObject eyeObject = new GameObject("EyeTag");
eyeObject.AddComponent<Renderer>();
AnimateTexture eyes = eyeObject.AddComponent<AnimateTexture>();
GameObject faceObject = new GameObject();
Renderer face = faceObject.AddComponent<Renderer>();
// The initializer leaves a at 0, so the face begins fully transparent.
face.material.color = new Color { r = 1, g = 1, b = 1 };
face.transform.position = new Vector3 { x = 3, z = 4 };
Animate animate = faceObject.AddComponent<Animate>();
faceObject.AddComponent<KeyFader>();
CameraLookAt camera = new GameObject().AddComponent<CameraLookAt>();
camera.target = face.transform;

string line;
while((line = Console.ReadLine()) != null){
	// Upper-casing lets lower-case f, g and a work too.
	string key = line.ToUpper();
	// A number runs that many frames; F or G is pressed for one frame; any other line runs one
	// frame.
	if(int.TryParse(line, out int frames))
		for(int i = 0; i < frames; i++)
			Engine.Frame(1f / 60);
	else if(key is "F" or "G")
		Engine.Frame(1f / 60, Enum.Parse<KeyCode>(key));
	else{
		if(key == "A")
			animate.AngryFace(null);
		Engine.Frame(1f / 60);
	}
	Vector3 forward = camera.transform.forward;
	Console.WriteLine($"offset {eyes.offset.x} {eyes.offset.y}, alpha {face.material.color.a}, forward {forward.x} {forward.y} {forward.z}");
}
