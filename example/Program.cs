// The host's part, which the Unity engine plays in the game: builds a script's scene as the
// engine would load it, runs frames on the stand-in with the events given, then prints the scene.
// dotnet run --project example -- SCENE [args] [click X Y | rclick | key NAME | wait S | msg NAME | show]...
using System.Globalization;
using UnityEngine;

public static class Program
{
    private const float frame = 0.05f;
    private static readonly string[] events = { "click", "rclick", "key", "wait", "msg", "show" };

    public static void Main(string[] args)
    {
        // args[0] names the scene; the words after it, up to the first event word, go to Build.
        // For "PinaxCreation 4 click 1 0" the loop stops at index 2, so Build gets ["4"] and the
        // events start at "click".
        int index = 1;
        while (index < args.Length && !events.Contains(args[index]))
            ++index;
        Build(args[0], args[1..index]);
        // One frame before any event lets every script's Start run first, so events only reach
        // scripts that are already set up.
        Engine.Frame(frame);
        for (; index < args.Length; ++index)
        {
            switch (args[index])
            {
                case "click":
                    Vector3 at = new Vector3(Number(args[++index]), Number(args[++index]), 0f);
                    Input.Set(0, null, null, at);
                    Engine.Frame(frame);
                    Input.Set(null, 0, null, at);
                    Engine.Frame(frame);
                    break;
                case "rclick":
                    // A right click only presses button 1 for one frame, with no release frame,
                    // and keeps the last mouse position.
                    Input.Set(1, null, null, Input.mousePosition);
                    Engine.Frame(frame);
                    break;
                case "key":
                    Input.Set(null, null, Enum.Parse<KeyCode>(args[++index]), Input.mousePosition);
                    Engine.Frame(frame);
                    break;
                case "wait":
                    // Seconds are rounded to whole frames of 0.05 s: "wait 1" runs 20 frames,
                    // "wait 0.05" runs one, and anything under 0.025 runs none.
                    for (int n = (int)Math.Round(Number(args[++index]) / frame); n > 0; --n)
                        Engine.Frame(frame);
                    break;
                case "msg":
                    // The message goes to the first scene object that has a TileSet. First throws
                    // where there is none, so "msg" only works in the TileSet scene.
                    Engine.scene.First(o => o.GetComponent<TileSet>() != null).SendMessage(args[++index]);
                    break;
                case "show":
                    Show();
                    break;
            }
        }
        // The scene is always printed once at the end, after any "show" events.
        Show();
    }

    /// <summary>
    /// The scene's objects with the inspector's values; prefabs are kept out of the scene.
    /// </summary>
    private static void Build(string scene, string[] given)
    {
        // The host object is named after the scene and carries the scene's script. The default
        // case throws for an unknown name before any frame runs.
        GameObject host = new GameObject(scene);
        switch (scene)
        {
            case "Capture":
                host.AddComponent<Capture>();
                break;
            case "Manager":
                host.AddComponent<Manager>();
                break;
            case "recieve":
                host.AddComponent<recieve>();
                break;
            case "testCut":
                host.AddComponent<testCut>();
                break;
            case "PinaxCreation":
                PinaxCreation pinax = host.AddComponent<PinaxCreation>();
                // With no argument the board is 3×3, so the prefabs are named 1 to 9. With "4"
                // they are named 1 to 16.
                pinax.maxTilesXY = given.Length > 0 ? int.Parse(given[0]) : 3;
                pinax.pieces = Enumerable.Range(1, pinax.maxTilesXY * pinax.maxTilesXY).Select(i => Piece(i.ToString())).ToArray();
                break;
            case "Puzzle":
                Puzzle puzzle = host.AddComponent<Puzzle>();
                string[] order = given.Length > 0 ? given : "1 2 3 4 5 6 7 8".Split(' ');
                // The empty piece is always appended last, so it takes the ninth cell. Index i
                // sits at (posX[i], posY[i]): index 0 is (0, 2) at the top left, and index 8 is
                // (2, 0) at the bottom right.
                puzzle.tiles = order.Select(Piece).Append(Piece("empty")).ToList();
                puzzle.posX = new List<int> { 0, 1, 2, 0, 1, 2, 0, 1, 2 };
                puzzle.posY = new List<int> { 2, 2, 2, 1, 1, 1, 0, 0, 0 };
                puzzle.face = Enumerable.Range(1, 8).Select(i => Named("face" + i)).ToArray();
                break;
            case "StartOptions":
                StartOptions options = host.AddComponent<StartOptions>();
                // The orata start inactive and the aorata start active, so the printed states show
                // what StartOptions changed. The trailing null in aorata is part of the setup.
                options.orata = new[] { new GameObject("orato 1"), new GameObject("orato 2") };
                foreach (GameObject o in options.orata)
                    o.SetActive(false);
                options.aorata = new[] { new GameObject("aorato 1"), new GameObject("aorato 2"), null };
                break;
            case "TileSet":
                host.AddComponent<BoxCollider2D>();
                TileSet tile = host.AddComponent<TileSet>();
                tile.front = new GameObject("front").AddComponent<SpriteRenderer>();
                tile.back = new GameObject("back").AddComponent<SpriteRenderer>();
                // The TileSet's own message methods set up its sprites, colours, scales and
                // collider here.
                host.SendMessage("FrontSetTile", Named("front"));
                host.SendMessage("BackSetTile", Named("back"));
                host.SendMessage("TileColor", new Color(1f, 0f, 0f));
                host.SendMessage("BackTileColor", new Color(0f, 1f, 0f));
                host.SendMessage("SetScaleFront", new Vector3(0.9f, 0.9f, 1f));
                host.SendMessage("SetScaleBack", new Vector3(1f, 1f, 1f));
                host.SendMessage("SetPosBack", new Vector3(0f, 0f, 0.1f));
                host.SendMessage("SetColliderScale", new Vector3(1f, 1f, 0f));
                host.SendMessage("SetColliderPos", new Vector3(0f, 0f, 0f));
                break;
            case "test":
                host.name = "kati";
                SpriteRenderer kati = host.AddComponent<SpriteRenderer>();
                kati.sprite = Named("start");
                test swap = host.AddComponent<test>();
                swap.kati = kati;
                swap.lok = Named("lok");
                break;
            case "testSpritePuzzle":
                // Both a width and a height are needed; with none or only one argument the texture
                // is 200×100.
                host.AddComponent<testSpritePuzzle>().theTexture = given.Length > 1 ? new Texture2D(int.Parse(given[0]), int.Parse(given[1])) : new Texture2D(200, 100);
                break;
            case "StaticManager":
                string[] names = given.Length > 0 ? given : new[] { "a", "b", "c" };
                Sprite[] sprites = names.Select(Named).ToArray();
                // Each colour's red channel holds its index, so the printed order shows the
                // shuffle: "RGBA(2, 0, 0, 1)" first means the third colour moved to the front. The
                // shuffles run here in Build, before the first frame.
                Color[] colors = names.Select((n, i) => new Color((float)i, 0f, 0f)).ToArray();
                StaticManager.RandomizeSprites(sprites);
                Console.WriteLine(string.Join(" ", sprites.Select(s => s.name)));
                StaticManager.RandomizeColors(colors);
                Console.WriteLine(string.Join(" ", colors));
                break;
            default:
                throw new ArgumentException("no scene " + scene);
        }
    }

    /// <summary>
    /// A prefab: a piece with a sprite named after it and a 1×1 box collider.
    /// </summary>
    private static GameObject Piece(string name)
    {
        GameObject piece = new GameObject(name);
        // Removing the piece from the scene keeps the prefab out of frames, raycasts and the
        // printout. Only the copies made by Instantiate join the scene.
        Engine.scene.Remove(piece);
        piece.AddComponent<SpriteRenderer>().sprite = Named(name);
        piece.AddComponent<BoxCollider2D>();
        return piece;
    }

    private static Sprite Named(string name)
    {
        // Each sprite wraps its own 1×1 texture, so Show prints its rect as (x:0, y:0, width:1,
        // height:1).
        Sprite sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero, 1f);
        sprite.name = name;
        return sprite;
    }

    /// <summary>
    /// The invariant culture makes "0.05" parse the same whatever the machine's locale.
    /// </summary>
    private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    private static void Show()
    {
        foreach (GameObject o in Engine.scene)
        {
            // Each object prints one line: name, tag, active state, position and scale. A sprite
            // renderer adds its sprite, rect, colour and visibility, and a collider adds whether
            // it is on.
            SpriteRenderer r = o.GetComponent<SpriteRenderer>();
            Collider2D c = o.GetComponent<Collider2D>();
            Console.WriteLine(o.name + " [" + o.tag + "] " + (o.activeSelf ? "active" : "inactive") + " at " + o.transform.position + " scale " + o.transform.localScale
                + (r == null ? "" : " sprite " + r.sprite?.name + " " + r.sprite?.rect + " " + r.color + (r.enabled ? " shown" : " hidden"))
                + (c == null ? "" : c.enabled ? " collider on" : " collider off"));
        }
    }
}
