using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds, in code, the scenes that Unity would load by name, with blank placeholder art:
/// textures, materials, clips and fonts that hold a name only.
/// </summary>
public static class Scenes
{
	public static void build(string scene)
	{
		switch (scene)
		{
			case "title": title(); break;
			case "levels": levels(); break;
			case "wardrobe": wardrobe(); break;
			case "cinematic": cinematic(); break;
			case "tutorial": tutorial(); break;
			default:
				if (scene.StartsWith("level") && int.TryParse(scene.Substring(5), out int id) && id >= 1 && id <= 30) level(scene, id);
				else throw new ArgumentException("no scene " + scene);
				break;
		}
	}

	static void title()
	{
		GameObject camera = mainCamera(0, 1, -10);
		add<TitleGUI>(camera);
		add<ConfigMobile>(camera);
	}

	static void levels()
	{
		add<LevelsGUI>(mainCamera(0, 0.6f, -3));
		make("target", 0, 0, 0, "target");
	}

	static void wardrobe()
	{
		GameObject player = make("Player", 0, 0, 0);
		WardrobeGUI gui = add<WardrobeGUI>(mainCamera(0, 0.2f, -1.8f));
		gui.player = player;
		gui.model = costumed(player);
		add<WardrobeCamera>(Camera.main.gameObject);
		make("warref", 0, 1, 0, "warref");
	}

	static void cinematic()
	{
		CinematicController c = add<CinematicController>(mainCamera(0, 1, -10));
		for (int i = 1; i <= 3; i++)
		{
			c.images.Add(new Texture { name = "image" + i, width = 1280, height = 720 });
			c.subtitles.Add("subtitle " + i);
		}
		c.levelName = "levels";
		c.nextLevel = "level001";
	}

	/// <summary>
	/// One row along x: the start at 0, a platform stone in the gap at 1, a gem, a snake stone in
	/// the gap at 3 and 4, a key, a door, a movable cube in the gap at 7, an ice wall at 8, ten
	/// crystals, the chest beside 19, the final point at 20, and a vulture at 22 that lifts the
	/// player to the upper tiles.
	/// </summary>
	static void level(string name, int id)
	{
		stage(name, id, 24);
		foreach (int x in new[] { 0, 2, 5, 6, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21 }) tile(x, 0);
		tile(23, 2);
		tile(24, 2);
		stone("platform", 1, 3);
		pickup<Gem>("gem", 2);
		stone("snake", 3, 3);
		pickup<Key>("key", 5);
		GameObject door = make("door", 6, 0.5f, 0);
		add<Door>(door);
		box(door, Vector3.zero, new Vector3(0.5f, 1, 1), true);
		add<TopDownCube>(solid(make("cube", 7, 0, 0)));
		GameObject ice = solid(make("ice", 8, 1, 0));
		add<SummonableObjectIce>(ice);
		GameObject inner = make("inner", 8, 0.5f, 0);
		inner.transform.parent = ice.transform;
		add<InnerCube>(inner);
		box(inner, Vector3.zero, new Vector3(1.1f, 0.9f, 1.1f), true);
		for (int x = 9; x <= 18; x++) pickup<Crystal>("crystal", x);
		GameObject chest = make("chest", 19, 0, 1, "chest");
		Chest c = add<Chest>(chest);
		c.costumeId = 21;
		c.costumeName = "BLUE VEST";
		finalPoint(20, 10);
		stone("vulture", 22, 5);
	}

	/// <summary>
	/// The stone to take at 1, the gap at 3, the coin at 5, the dock at 9, and the reach points of
	/// steps 3 to 6 on the way.
	/// </summary>
	static void tutorial()
	{
		GameObject player = stage("tutorial", 0, 10);
		add<Tutorial>(player);
		foreach (int x in new[] { 0, 1, 2, 4, 5, 6, 7, 8, 9 }) tile(x, 0);
		stone("platform", 1, 2);
		pickup<Crystal>("coin", 5);
		int step = 3;
		foreach (int x in new[] { 2, 4, 6, 8 })
		{
			GameObject point = make("reach" + step, x, 1, 0);
			add<ReachPoint>(point).step = step++;
			box(point, Vector3.zero, new Vector3(0.5f, 2, 1), true);
		}
		add<Pointer>(make("pointer", 1, 1, 0, "pointer"));
		FinalPoint dock = finalPoint(9, 1);
		dock.toCinematics = true;
		dock.cinematicsName = "cinematic";
	}

	/// <summary>What every level holds: the pirate with its markers, the camera and its bounds,
	/// the control canvases and slot buttons, a grid overlay and the stone prefabs.</summary>
	static GameObject stage(string name, int id, float length)
	{
		GameObject player = make("Player", 0, 0.9f, 0, "Player");
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		ChibiController controller = add<ChibiController>(player);
		player.GetComponent<CharacterController>().size = new Vector3(0.6f, 1.8f, 0.6f);
		ChibiVars vars = add<ChibiVars>(player);
		vars.levelName = name;
		vars.levelID = id;
		add<ChibiGUI>(player);
		add<AudioSource>(player);
		controller.model = costumed(player);
		controller.rotationSpeed = 72;
		// Markers ahead of the pirate, in its own frame: front at body height, foot on the ground.
		string[] tags = { "front", "front1", "front2", "foot", "foot3" };
		float[] ahead = { 1, 1, 2, 1, 1 }, height = { -0.3f, -0.3f, -0.3f, -0.9f, -0.9f };
		for (int i = 0; i < tags.Length; i++)
		{
			GameObject marker = make(tags[i], 0, 0, 0, tags[i]);
			marker.transform.parent = player.transform;
			marker.transform.localPosition = new Vector3(0, height[i], ahead[i]);
		}
		GameObject camera = mainCamera(0, 4.9f, -4);
		camera.transform.rotation = Quaternion.LookRotation(player.transform.position - camera.transform.position);
		add<FreeLookCameraMobile>(camera);
		make("NW", -2, 0, 3, "NW");
		make("SE", length + 2, 0, -3, "SE");
		foreach (string tag in new[] { "CanvasControl", "CanvasControlSquare", "gem1", "gem2", "gem3" }) make(tag, 0, 0, 0, tag);
		GameObject grid = make("grid", length / 2, 0.01f, 0);
		grid.AddComponent<Renderer>();
		add<Grid>(grid);
		controller.platform = Engine.prefab(stone("platform", 0, 1));
		controller.snake = Engine.prefab(stone("snake", 0, 1));
		controller.vulture = Engine.prefab(stone("vulture", 0, 1));
		controller.placeable = Engine.prefab(make("placeable", 0, 0, 0));
		controller.placeable3 = Engine.prefab(make("placeable3", 0, 0, 0));
		return player;
	}

	/// <summary>The pirate's model with every costume part that CostumesControl names.</summary>
	static GameObject costumed(GameObject player)
	{
		GameObject model = make("model", 0, 0, 0);
		model.transform.parent = player.transform;
		model.transform.localPosition = Vector3.zero;
		model.AddComponent<Animator>();
		CostumesControl costumes = add<CostumesControl>(player);
		foreach (FieldInfo f in typeof(CostumesControl).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (f.FieldType == typeof(GameObject))
			{
				GameObject part = make(f.Name, 0, 0, 0);
				part.transform.parent = model.transform;
				part.transform.localPosition = Vector3.zero;
				part.AddComponent<SkinnedMeshRenderer>();
				f.SetValue(costumes, part);
			}
		return model;
	}

	static GameObject stone(string kind, float x, int times)
	{
		GameObject o = make(kind, x, 0, 0);
		// The snake fills two tiles along its own x axis.
		box(o, new Vector3(kind == "snake" ? 0.5f : 0, -0.5f, 0), new Vector3(kind == "snake" ? 2 : 1, 1, 1), false);
		if (kind == "platform") add<SummonableObject>(o).times = times;
		if (kind == "snake") add<SummonableObject3>(o).times = times;
		if (kind == "vulture") add<Vulture>(o).times = times;
		return o;
	}

	static FinalPoint finalPoint(float x, int crystals)
	{
		FinalPoint point = add<FinalPoint>(make("final point", x, 0, 0));
		point.crystalsFromLevel = crystals;
		return point;
	}

	static void pickup<T>(string name, float x) where T : MonoBehaviour, new()
	{
		GameObject o = make(name, x, 0.5f, 0);
		add<T>(o);
		box(o, Vector3.zero, new Vector3(0.5f, 0.5f, 0.5f), true);
	}

	static void tile(float x, float top) { solid(make("tile", x, top, 0)); }

	/// <summary>A solid unit box whose top is at the object's height.</summary>
	static GameObject solid(GameObject o)
	{
		box(o, new Vector3(0, -0.5f, 0), new Vector3(1, 1, 1), false);
		return o;
	}

	static void box(GameObject o, Vector3 center, Vector3 size, bool trigger)
	{
		BoxCollider c = o.AddComponent<BoxCollider>();
		c.center = center;
		c.size = size;
		c.isTrigger = trigger;
	}

	static GameObject mainCamera(float x, float y, float z)
	{
		GameObject camera = make("Main Camera", x, y, z, "MainCamera");
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject make(string name, float x, float y, float z, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>Adds a script and gives each of its empty art fields a blank placeholder.</summary>
	static T add<T>(GameObject o) where T : Component, new()
	{
		T c = o.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.GetValue(c) == null && (f.FieldType == typeof(Texture) || f.FieldType == typeof(Material) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Font)))
			{
				object art = Activator.CreateInstance(f.FieldType);
				((UnityEngine.Object)art).name = f.Name;
				if (art is Texture t) t.width = t.height = 64;
				f.SetValue(c, art);
			}
		return c;
	}
}
