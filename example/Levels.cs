/*
 * Builds the game's two levels in code and registers them with Host under the names MainMenu and
 * Simulation, so Host runs a builder each time that level loads. MainMenu spawns an ad object and
 * the menu. Simulation builds the ball, the camera, the first patch and the splash with every
 * inspector-style field set, and spawns them only at the end. Small helpers add the parts the
 * levels share: colliders, sound sources with named placeholder assets, killers, monsters and
 * frame animations.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The levels, put together in code as the editor's scenes hold them, with the values an inspector
/// gives the scripts. Textures and clips are blank placeholders named for their role.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Only stores the builders; nothing is built until Host.Start or a later LoadLevel names one
    /// of them, and any other name fails in Host.Load's dictionary lookup.
    /// </summary>
    public static void Register()
    {
        Host.RegisterLevel("MainMenu", MainMenu);
        Host.RegisterLevel("Simulation", Simulation);
    }

    static void MainMenu()
    {
        GameObject ads = new GameObject("Ads");
        ads.AddComponent<Ads>();
        Host.Spawn(ads);

        GameObject menu = new GameObject("MainMenu");
        menu.AddComponent<MainMenuGuis>();
        Sound(menu, "ButtonClick");
        Host.Spawn(menu);
    }

    static void Simulation()
    {
        GameObject ball = Make("Ball", 0, null);
        ball.tag = "Ball";
        Solid(ball, false);
        ball.AddComponent<Rigidbody>();
        PatchController patches = ball.AddComponent<PatchController>();
        // The monsters, like TreeStump and Vortex below, are never spawned or parented.
        // Host.Objects and GameObject.Find never reach them and their own scripts never wake; only
        // these fields hold them.
        patches.BadarMonster = Monster("BadarMonster");
        patches.FlatorMonster = Monster("FlatorMonster");
        patches.GoushMonster = Monster("GoushMonster");
        patches.UglorMonster = Monster("UglorMonster");
        patches.KillerFlipperpPatch = 2;
        ball.AddComponent<Ball>();

        GameObject camera = Make("Main Camera", 0, null);
        camera.transform.position = new Vector3(0, 0, -10);
        Camera cam = camera.AddComponent<Camera>();
        // At the stub's default 640 by 960 screen, a size of 240 shows 480 world units high and
        // 320 wide, centred on the camera.
        cam.orthographicSize = 240;
        CameraMovement movement = camera.AddComponent<CameraMovement>();
        movement.cam = cam;
        movement.ball = ball;
        movement.TreeStump = Platform<TreeStumpManager>(new GameObject("TreeStump"), "StumpJump");
        movement.Vortex = Killer(new GameObject("Vortex"));
        movement.Vortex.tag = "Vortex";
        Animation(movement.Vortex, "Vortex", 4);
        camera.AddComponent<GameplayGUIs>();
        camera.AddComponent<GUIText>();
        Sound(camera, "ButtonClick");

        // The first patch; the ones above it are clones of it. Its killer flippers start switched off.
        GameObject patch = Make("Patch1", 0, null);
        // Patch1 sits at 0, so these world heights are also the local offsets that Copy carries
        // into clones of the patch.
        Solid(Make("NorthBorder", 1200, patch), true);
        for (int i = 1; i <= 8; i++)
            Killer(Make("KillerFlipper" + i, 130 * i, patch)).active = false;
        Platform<MushroomsManager>(Make("Mushroom", 300, patch), "MushroomJump");
        GameObject coin = Make("Coin", 500, patch);
        coin.AddComponent<CoinsManager>();
        Solid(coin, true);
        GameObject flipper = Make("Flipper", 700, patch);
        flipper.AddComponent<FlipperMovement>();
        Solid(flipper, false);

        GameObject splash = Make("Splash", 0, null);
        // This gives textures Splash1 to Splash3; the renderer starts off here.
        Animation(splash, "Splash", 3).isSplashAnimation = true;
        splash.renderer.enabled = false;

        // Each Spawn wakes only what is already in the scene. Ball's Awake therefore runs before
        // the camera, patch and splash are findable, while every field set above is already in
        // place.
        foreach (GameObject obj in new[] { ball, camera, patch, splash })
            Host.Spawn(obj);
    }

    /// <summary>
    /// Sets the parent before the position, so y is a world height that the position setter stores
    /// relative to the parent.
    /// </summary>
    static GameObject Make(string name, float y, GameObject parent)
    {
        GameObject obj = new GameObject(name);
        if (parent != null)
            obj.transform.parent = parent.transform;
        obj.transform.position = new Vector3(0, y, 0);
        return obj;
    }

    static T Asset<T>(string name) where T : Object, new()
    {
        return new T { name = name };
    }

    static Collider Solid(GameObject obj, bool trigger)
    {
        Collider collider = obj.AddComponent<Collider>();
        collider.isTrigger = trigger;
        return collider;
    }

    static void Sound(GameObject obj, string clip)
    {
        obj.AddComponent<AudioSource>().clip = Asset<AudioClip>(clip);
    }

    static GameObject Platform<T>(GameObject obj, string clip) where T : MonoBehaviour, new()
    {
        obj.AddComponent<T>();
        Solid(obj, false);
        Sound(obj, clip);
        return obj;
    }

    /// <summary>
    /// A trigger collider, with the killer's RollUpDie asset also set as its AudioSource clip.
    /// </summary>
    static GameObject Killer(GameObject obj)
    {
        KillerManager killer = obj.AddComponent<KillerManager>();
        killer.RollUpDie = Asset<AudioClip>("RollUpDie");
        Solid(obj, true);
        obj.AddComponent<AudioSource>().clip = killer.RollUpDie;
        return obj;
    }

    static GameObject Monster(string name)
    {
        GameObject monster = new GameObject(name);
        MonsterManager manager = monster.AddComponent<MonsterManager>();
        manager.MonsterDie = Asset<AudioClip>("MonsterDie");
        manager.RollUpDie = Asset<AudioClip>("RollUpDie");
        Solid(monster, false);
        monster.AddComponent<AudioSource>();
        return monster;
    }

    static AnimationPerFrame Animation(GameObject obj, string frames, int count)
    {
        obj.AddComponent<Renderer>();
        AnimationPerFrame animation = obj.AddComponent<AnimationPerFrame>();
        // For example, "Vortex" with 4 gives textures named Vortex1 to Vortex4.
        animation.images = Enumerable.Range(1, count).Select(i => Asset<Texture2D>(frames + i)).ToArray();
        animation.TotalFrame = count;
        animation.frameLimit = 0.1f;
        return animation;
    }
}
