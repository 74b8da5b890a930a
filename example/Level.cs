// The level, as the Unity scene would hold it: creates the objects, adds the game's scripts and
// components, and sets their serialized fields (private ones by reflection). Positions are in world units.
using System.Reflection;
using UnityEngine;

public class Level
{
    public readonly GameObject Frog, Wheel, River;
    public readonly Camera MainCamera;
    public readonly spawnCar Road;

    public Level()
    {
        // Must come first: each new GameObject adds itself to the runner's scene list, so clearing
        // afterwards would drop this level, and skipping it would leave the last level's objects,
        // statics and held keys in play.
        Runner.NewScene();
        Frog = Thing(0, -4, 0.8f, 0.8f, "Sapo");
        Frog.AddComponent<inputsMoves>().speedRun = 1;
        var manager = Thing(0, 0);
        var respawn = manager.AddComponent<morteMetod>();
        // An empty object at the frog's own start (0, -4) serves as the respawn point, which the
        // tests compare against as Start.
        Set(respawn, "pos", Thing(0, -4).transform);
        Set(respawn, "sapo", Frog);
        manager.AddComponent<controller>();
        MainCamera = Thing(0, 0).AddComponent<Camera>();
        MainCamera.transform.position = new Vector3(0, 0, -10);

        Road = Thing(0, 0).AddComponent<spawnCar>();
        Road.carsSpawns = new[] { Thing(-12, -2).transform, Thing(-12, 0).transform };
        // Four inactive car templates, 2 by 1, get CarSpeed 3, 4, 5, 6 and helpEnumerador 1, 2, 3,
        // 4; being inactive, they get no Start, Update or triggers and are not counted by tag, so
        // only their copies count.
        var cars = new GameObject[4];
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i] = Template(2, 1, "Car");
            var car = cars[i].AddComponent<moveCar>();
            Set(car, "CarSpeed", 3 + i);
            Set(car, "helpEnumerador", 1 + i);
            cars[i].AddComponent<Renderer>();
        }
        Set(Road, "listCar", cars);
        Thing(-12, -1).AddComponent<point>();
        Wheel = Thing(-8, -3);
        Wheel.AddComponent<wheelRot>();

        foreach (var bullet in Lanes(Thing(0, 0).AddComponent<createBullets>(), 0.5f, 0.5f, "Bullet", 3, 4, 5))
            bullet.AddComponent<moveBullet>();

        // The 24 by 4 box centred at (0, 10) spans x -12 to 12 and y 8 to 12, covering all three
        // log lanes (8.5, 10, 11.5).
        River = Thing(0, 10, 24, 4);
        var flow = River.AddComponent<moveRiver>();
        Set(flow, "river", River.AddComponent<Renderer>());
        Set(flow, "sapo", Frog);
        Set(flow, "mainCamera", MainCamera);
        River.AddComponent<EnterereTriggered>();
        var logs = Lanes(Thing(0, 0).AddComponent<spawnWood>(), 3, 0.9f, "Wood", 8.5f, 10, 11.5f);
        // Log templates get speeds 0.4, 0.5 and 0.6 by lane, in lane order.
        for (int i = 0; i < logs.Length; i++) Set(logs[i].AddComponent<moveWood>(), "speed", 0.4f + 0.1f * i);
        // This 2 by 4 box spans y 8 to 12 at the river's left end.
        Thing(-10, 10, 2, 4).AddComponent<riverTigger>();

        // A 1 by 30 strip at x = 13 spans y -10 to 20; the tests move objects onto it to check
        // which ones it removes.
        Thing(13, 5, 1, 30).AddComponent<attLayer>();
    }

    /// <summary>
    /// With the default width 0, no Collider2D is added and the height is ignored, so the object
    /// never takes part in triggers.
    /// </summary>
    static GameObject Thing(float x, float y, float width = 0, float height = 0, string tag = "Untagged")
    {
        var thing = new GameObject { tag = tag };
        thing.transform.position = new Vector3(x, y, 0);
        if (width > 0) thing.AddComponent<Collider2D>().size = new Vector2(width, height);
        return thing;
    }

    static GameObject Template(float width, float height, string tag)
    {
        var template = Thing(0, 0, width, height, tag);
        template.SetActive(false);
        return template;
    }

    /// <summary>Fills a spawner's templates A, B, C and spawn points Primeiro, Segundo, Terceiro (x = -12, one lane each).</summary>
    static GameObject[] Lanes(MonoBehaviour spawner, float width, float height, string tag, params float[] lanes)
    {
        string[] templates = { "A", "B", "C" }, points = { "Primeiro", "Segundo", "Terceiro" };
        var made = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            made[i] = Template(width, height, tag);
            Set(spawner, templates[i], made[i]);
            Set(spawner, points[i], Thing(-12, lanes[i]).transform);
        }
        return made;
    }

    /// <summary>
    /// GetField gives null for a name the class lacks, so a misspelt field ends in a
    /// NullReferenceException here; a value of the wrong type makes SetValue throw.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
}
