// Starts the game through the host's scenes and the stand-in's loop, with the run's statics as
// at launch, and keeps what the stand-in writes (sounds, ExternalCall, LoadLevel).
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	protected readonly StringWriter output = new StringWriter();

	protected Game()
	{
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
	}

	protected void Start(string scene, string langue = "en")
	{
		Intro.langue = langue;
		Intro.findujeu = Intro.starting_level = Intro.score_levels = Intro.score_switches = 0;
		Intro.level = "niveau_0";
		Echange_Texture.evolution_dialogue_pnj = 0;
		Player_Move.direction_collision = -1;
		Host.Play(scene);
	}

	protected static void Steps(params string[] lines)
	{
		foreach (string line in lines)
			Host.Step(line);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static Intro Menu { get { return Find("Main Camera").GetComponent<Intro>(); } }
	protected static Vector3 Player { get { return Find("Main Camera").transform.position; } }
}
