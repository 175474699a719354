using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The dialogue before a level and the ending: the commander on the left, the two players on the right
	/// (Dalia first) on a floor, a second NPC waiting off screen, the three speech texts under the controller,
	/// the speech bubble pieces, the credits below the view, the confetti and the camera.
	/// </summary>
	static partial void CutScene()
	{
		GameObject gc = Build.Obj("GameControllerObject");
		gc.AddComponent<InputController>();
		gc.AddComponent<InGameGUI>();
		Build.Obj("Particles/Particles Pickup").AddComponent<ParticleSystem>();
		Build.Obj("Camera", new Vector3(0, 3, -20)).AddComponent<Camera>();
		Build.Obj("Ground", new Vector3(0, -0.5f, 0)).AddComponent<BoxCollider>().size = new Vector3(400, 1, 10);

		CutScenePlayer("Player1ControllerObject", 2);
		CutScenePlayer("Player2ControllerObject", 4);
		CutSceneNPC(NPC_Controller.NPC.Commander, -5);
		CutSceneNPC(NPC_Controller.NPC.Traitor, 100);

		// CutSceneMusicVol adds the music source that CutSceneController's Awake sets the volume of.
		GameObject cs = Build.Obj("CutSceneControllerObject");
		CutSceneMusicVol music = cs.AddComponent<CutSceneMusicVol>();
		music.cutsceneMusic = Build.Clip("cutscene music");
		music.endingMusic = Build.Clip("ending music");
		cs.AddComponent<CutSceneController>().sfxChar = Build.Clip("char");
		foreach (string text in new[] { "NPC Text", "Player Left Text", "Player Right Text" }) Build.Add<TextMesh>("CutSceneControllerObject/" + text);

		foreach (ScaleFromTex.CutSceneElement e in new[] { ScaleFromTex.CutSceneElement.Text, ScaleFromTex.CutSceneElement.Bubble })
		{
			GameObject g = Build.Quad("Speech/" + e);
			Texture2D art = new Texture2D(512, 128);
			art.name = "speech " + e;
			g.GetComponent<Renderer>().sharedMaterial.SetTexture("_Diffuse", art);
			if (e == ScaleFromTex.CutSceneElement.Bubble)
			{
				// A quad whose left corners are marked red, the side that stretches left.
				Mesh m = g.AddComponent<MeshFilter>().mesh;
				m.vertices = new[] { new Vector3(-0.5f, -0.5f, 0), new Vector3(-0.5f, 0.5f, 0), new Vector3(0.5f, 0.5f, 0), new Vector3(0.5f, -0.5f, 0) };
				m.colors = new[] { new Color(1, 0, 0, 1), new Color(1, 0, 0, 1), new Color(0, 0, 0, 1), new Color(0, 0, 0, 1) };
			}
			g.AddComponent<ScaleFromTex>().thisElement = e;
		}

		GameObject credits = Build.Obj("Credits", new Vector3(0, -6, -7));
		credits.AddComponent<TextMesh>();
		Credits c = credits.AddComponent<Credits>();
		c.English = new List<string>();
		c.BrazilianPortuguese = new List<string>();
		c.Spanish = new List<string>();

		for (int i = 1; i <= 2; i++)
		{
			GameObject confetti = Build.Obj("Confetti " + i, new Vector3(0, 0, -5));
			confetti.AddComponent<ParticleSystem>();
			confetti.AddComponent<Confetti>().fireworks = Build.Clip("fireworks");
		}
	}

	/// <summary>A player standing on the floor, with the head the speech text follows.</summary>
	static void CutScenePlayer(string name, float x)
	{
		GameObject p = Build.Obj(name, new Vector3(x, 1, 0));
		p.tag = "Player";
		p.AddComponent<CharacterController>();
		p.AddComponent<PlayerController>();
		Build.Obj(name + "/PlayerObject/Player/Armature/hips/spine/ribs/neck/head", new Vector3(0, 0.8f, 0));
	}

	/// <summary>
	/// An NPC in its role, a little behind the players so that it walks past them. Built under a name of its own,
	/// then renamed: both NPCs are called NPCControllerObject.
	/// </summary>
	static void CutSceneNPC(NPC_Controller.NPC role, float x)
	{
		GameObject n = Build.Obj(role.ToString(), new Vector3(x, 1, 2));
		n.tag = "Player";
		n.AddComponent<CharacterController>();
		NPC_Controller npc = n.AddComponent<NPC_Controller>();
		npc.NPC_type = role;
		npc.matCommander = CutSceneMaterial("commander");
		npc.matTraitor = CutSceneMaterial("traitor");
		npc.matFidelis = CutSceneMaterial("fidelis");
		npc.matHat = CutSceneMaterial("hat");
		foreach (string part in new[] { "NPC", "NPC_Head", "NPC_Hair", "NPC_LongHair", "NPC_Hat", "NPC_Shades", "NPC_Spectacles", "NPC_Cape", "NPC_Waist_Cape" })
			Build.Quad(role + "/PlayerObject/Player/" + part);
		n.name = "NPCControllerObject";
	}

	static Material CutSceneMaterial(string name)
	{
		Material m = new Material();
		m.name = name;
		m.mainTexture = Build.Tex(name);
		return m;
	}
}
