// The host's part: builds the scenes "menu" and "niveau1" in code, wired as the editor's inspector would. Positions
// are in steps from the hero's default spawn (at.cs), on the ground; the hero first faces +z.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	public static void Build(string level)
	{
		// Any name other than "menu" builds niveau1.
		if(level == "menu")
		{
			Entry("Jouer").isJouer = true;
			Entry("Options").isOptions = true;
			Entry("Quitter").isQuit = true;
		}
		else
			Niveau1();
	}

	/// <summary>
	/// Each entry is a collider at the spawn with a GUIText showing its name and a menu behaviour.
	/// The caller sets the flag that entry carries.
	/// </summary>
	static menu Entry(string name)
	{
		var entry = Make(name, 0, 0);
		Add<GUIText>(entry).text = name;
		return Add<menu>(entry);
	}

	static void Niveau1()
	{
		var heros = Empty("heros", 0, 0);
		// The first-person camera is a child of the hero, and the weapon anchors are children of
		// the camera, so they follow both the hero's turning and the camera's look.
		var cam = Empty("Main Camera", 0, 0, heros);
		Add<Camera>(cam);
		Add<rotationVertical>(cam);
		Add<rotationHorizontal>(cam);
		Add<MeleeSystem>(cam);
		// Four steps behind the spawn, also under the hero.
		var tps = Add<Camera>(Empty("Camera TPS", 0, -4, heros));

		Add<CharacterController>(heros);
		Add<deplacement>(heros);
		var personnage = Add<Personnage>(heros);
		personnage.cameraobject = cam;
		personnage.posGun = Empty("posGun", 0.3f, 0.5f, cam).transform;
		personnage.posHache = Empty("posHache", 0.4f, 0.8f, cam).transform;
		personnage.posCanon = Empty("posCanon", 0.3f, 1, cam).transform;
		personnage.minimap = Add<Camera>(Empty("Minimap", 0, 0));
		// An inactive template: a 0.2-step box with a rigidbody, tagged "bullet".
		var balle = Prefab("bullet");
		balle.tag = "bullet";
		Add<Collider>(balle).size = new Vector3(0.2f, 0.2f, 0.2f);
		Add<Rigidbody>(balle);
		Add<bullet>(balle);
		personnage.bullet = balle.transform;
		Add<at>(heros).info = personnage;
		Add<inventory>(heros).cam = cam.transform;
		// One template per resource, in the order Wood, Rock, Shroom, Coco, named "Wood craft" and
		// so on.
		Add<crafting>(heros).craft = new[] { "Wood", "Rock", "Shroom", "Coco" }.Select(resource => Prefab(resource + " craft")).ToArray();
		var manageInv = Add<ManageInv>(heros);
		manageInv.plank = Prefab("plank").transform;
		manageInv.player = heros.transform;
		Add<Menu_pause>(heros);
		Add<RayCastTree>(heros).cam = cam.transform;
		var switching = Add<switchingCamera>(heros);
		switching.cameraFPS = cam.GetComponent<Camera>();
		switching.cameraTPS = tps;
		Add<rotationVertical>(heros);

		// Left: the pick-ups.
		Make("key", -2, 0, Empty("keyGlobal", -2, 0), true);
		// The gun is an empty child of its trigger pick-up, four steps to the left.
		personnage.gun = Empty("gun", -4, 0, Make("Gun_Global", -4, 0, null, true));
		var hache = Make("hache", -6, 0, Make("HacheGlobale", -6, 0, null, true), true);
		// The axe's own collider is also a trigger, shrunk to 0.3 inside the one-step pick-up
		// trigger that surrounds it.
		hache.GetComponent<Collider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		var anim = Add<Animation>(hache);
		// Indexing creates the HitHache state, and its length sets how many seconds a hit plays:
		// 0.5.
		anim["HitHache"].length = 0.5f;
		Add<animHache>(hache).anim = anim;
		personnage.Hache = hache;
		personnage.GlobalHache = Empty("GlobalHache", -6, 2);
		// The axe's colliders sit at its rest place, beside the pick-up, and start inactive.
		personnage.CollidersAxe = Make("CollidersAxe", -6, 2, personnage.GlobalHache);
		personnage.CollidersAxe.SetActive(false);
		personnage.torche = Empty("torche", -8, 0, Make("torcheGlobale", -8, 0, null, true));

		// Ahead: what can be gathered, then the monster.
		foreach(var (resource, z) in new[] { ("Wood", 3), ("Rock", 4), ("Shroom", 5), ("Coco", 6) })
			Make(resource, 0, z).tag = "destructible";
		Add<enemy>(Make("monstre", 0, 12));

		// Right: a tree, then the cinematic's trigger.
		var arbre = Make("arbre", 3, 0);
		arbre.tag = "Tree";
		// Starts at 3 rather than the class default of 5.
		Add<TreeController>(arbre).treeHealth = 3;
		Make("Trigger1", 6, 0, null, true);
		var cinematic = Add<cinematics>(Empty("cinematics", 0, 0));
		cinematic.scriptHeros = heros;
		cinematic.scriptMainCamera = cam;
		cinematic.cameraCinematic1 = Empty("CameraCinematic1", 6, -3);
		Add<Camera>(cinematic.cameraCinematic1);
		// Starts inactive, unlike the hero's own camera.
		cinematic.cameraCinematic1.SetActive(false);

		// Behind: a block beside the path, one far down it, then the rain zone.
		var bloc = Add<objets>(Make("bloc", -0.9f, -1.2f));
		// Only this block names a particle type and gets a particle template. Its partTarget child
		// sits at the same place.
		bloc.typeOfParticle = 1;
		bloc.particle = Prefab("particle");
		bloc.hache = hache;
		Empty("partTarget", -0.9f, -1.2f, bloc.gameObject);
		Add<objets>(Make("bloc2", 0, -5)).hache = hache;
		// The rain zone is a trigger. Its drops are an inactive template, and its partTarget is a
		// child at the same spot.
		var rain = Add<Rain>(Make("pluie", 0, -9, null, true));
		rain.camDrops = Prefab("drops");
		rain.partTarget = Empty("partTarget", 0, -9, rain.gameObject);

		// Aside: the door, the props and the shore.
		Add<Porte>(Make("porte", 10, 10));
		Add<rotate>(Make("moulin", -10, 10));
		Add<rotateObject>(Make("toupie", -12, 10));
		var vague = Empty("vague", 20, 20);
		// A three-vertex triangle in the x–z plane, reaching 5 steps along each axis.
		Add<MeshFilter>(vague).mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 5), Vector3.zero, new Vector3(5, 0, 0) } };
		// The chained assignment gives the wave its shore collider and also keeps that collider in
		// shore, which is then widened to 20 by 2 by 4.
		var shore = Add<WaveMeshAdjustment>(vague).col = Make("rivage", 20, 30).GetComponent<Collider>();
		shore.size = new Vector3(20, 2, 4);
	}

	/// <summary>
	/// The position is set before the parent, and assigning a parent keeps the world position. So x
	/// and z are world offsets from the spawn, not offsets from the parent. Every object stands on
	/// y = 0.
	/// </summary>
	static GameObject Empty(string name, float x, float z, GameObject parent = null)
	{
		var created = new GameObject(name);
		created.transform.position = new Vector3(108.7878f + x, 0, 93.29047f + z);
		created.transform.parent = parent?.transform;
		return created;
	}

	static GameObject Make(string name, float x, float z, GameObject parent = null, bool trigger = false)
	{
		var created = Empty(name, x, z, parent);
		// Every Make adds a box collider of one step a side. Triggers get trigger messages on
		// overlap instead of collisions.
		Add<Collider>(created).isTrigger = trigger;
		return created;
	}

	static GameObject Prefab(string name)
	{
		var prefab = Empty(name, 0, -50);
		// Inactive, so it does nothing in frames until it is cloned; the -50 keeps it out of the
		// play area.
		prefab.SetActive(false);
		return prefab;
	}

	/// <summary>
	/// The cast gives the caller the typed component, so fields can be set on the same line.
	/// </summary>
	static T Add<T>(GameObject target) where T : Component => (T)target.AddComponent(typeof(T));
}
