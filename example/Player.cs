// The start: does the host's part for the game's scripts on the UnityEngine stand-in. It holds the
// scene table (each scene built in code from the game's components, their inspector values and
// blank placeholder art and sounds), loads scene 0 or the one named on the command line, and runs
// frames while it reads commands from standard input:
//   click X Y | move X Y | key NAME | wait SECONDS | screen W H | show
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        // The first argument, when given, is the scene index to start at and must parse as an
        // integer. Commands come from standard input, and all host output goes to standard output.
        Run(args.Length > 0 ? int.Parse(args[0]) : 0, Console.In, Console.Out);
    }

    public static void Run(int scene, TextReader input, TextWriter output)
    {
        // These three values are static and outlive a call, so they are reset here. Without this,
        // a second Run in the same process would start already quit, or with the time scale a
        // previous scene left behind.
        Host.Out = output;
        Host.quit = false;
        Time.timeScale = 1f;
        // Scene 0 builds the title and scene 1 the intro. The loops fill 2, 4 … 20 with a level
        // and 3, 5 … 21 with a panel, so a level and the panel after it alternate. An index
        // outside 0 to 21 has no entry, and Host.Load fails on the missing key.
        Host.scenes[0] = Title;
        Host.scenes[1] = Intro;
        for (int i = 2; i <= 20; i += 2)
            Host.scenes[i] = Level;
        for (int i = 3; i <= 21; i += 2)
            Host.scenes[i] = Panel;
        // The scene is built and its components woken before the first command is read. Start only
        // runs on the first frame, which the first command brings.
        Host.Load(scene);
        string line;
        // Reading stops at the end of input or as soon as a frame has run Application.Quit, so
        // lines after a quit are never read.
        while (!Host.quit && (line = input.ReadLine()) != null)
            Command(line);
    }

    /// <summary>Runs one command of the player's input on the loaded scene.</summary>
    public static void Command(string line)
    {
        // Empty entries are removed, so runs of spaces are harmless and a blank line yields no
        // words, which is the null case below. Arguments are read by position: a missing word or a
        // number that does not parse throws out of Command.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case "move":
                // One frame at the new position lets the host send OnMouseOver to whatever lies
                // under the pointer.
                Move(w);
                Host.Frame();
                break;
            case "click":
                // The pointer gets there before the button goes down, as a hand moves it.
                if (!Move(w))
                    Host.Frame();
                // The press lasts exactly one frame and the release the next, since each flag is
                // cleared once its frame has run. A click therefore costs two frames when the
                // pointer was already there, or three when it had to move first.
                Host.buttonDown = true;
                Host.Frame();
                Host.buttonDown = false;
                Host.buttonUp = true;
                Host.Frame();
                Host.buttonUp = false;
                break;
            case "key":
                // The name stays set for a single frame. A script asking for KeyCode.Escape
                // matches the word "escape", since Input compares the lower-cased enum name.
                Host.key = w[1];
                Host.Frame();
                Host.key = null;
                break;
            case "wait":
                // Seconds become whole steps of Host.Step, rounded to nearest with ties to even:
                // "wait 1" runs 50 frames, "wait 0.03" runs 2 and "wait 0.01" none. The count is
                // of frames, so with Time.timeScale at zero the frames run while game time stands
                // still. A quit during the wait ends it at once.
                for (int n = (int)Math.Round(double.Parse(w[1]) / Host.Step); n > 0 && !Host.quit; n--)
                    Host.Frame();
                break;
            case "screen":
                // No frame runs here. The new size takes effect in later pointer flips and in the
                // camera's pixel mapping.
                Screen.width = int.Parse(w[1]);
                Screen.height = int.Parse(w[2]);
                break;
            case "show":
                // Host.drawn is emptied just before each OnGUI pass, so this lists what the most
                // recent frame's OnGUI drew.
                foreach (var d in Host.drawn)
                    Host.Out.WriteLine(d);
                // Each object in the scene, prefabs excluded, prints its name, tag, world
                // position, scale and GUIText text, which is empty when it has none.
                foreach (var o in Host.Objects)
                    Host.Out.WriteLine("object " + o.name + " " + o.tag + " " + o.transform.position + " " + o.transform.localScale + " " + o.GetComponent<GUIText>()?.text);
                break;
            case null:
                break;
            default:
                // The line is echoed and reading goes on, so an unknown word never stops the run.
                Host.Out.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>Moves the mouse to GUI pixel X, Y (origin top-left); true when it was already there.</summary>
    static bool Move(string[] w)
    {
        // The command gives y from the top, while the host's mouse position counts from the
        // bottom, so y is flipped: with a 1000-pixel screen, "move 100 200" stores (100, 800).
        var p = new Vector3(float.Parse(w[1]), Screen.height - float.Parse(w[2]), 0f);
        // Only x and y are compared, exactly; z is always 0 here.
        var same = p.x == Host.mousePosition.x && p.y == Host.mousePosition.y;
        Host.mousePosition = p;
        return same;
    }

    static GameObject Make(string name, string tag, float x, float y, bool prefab = false)
    {
        // A prefab is built off-scene and is not listed among the host's objects. Find, the
        // physics pass and frames ignore it until Instantiate copies it in.
        var o = prefab ? Host.Prefab(name) : new GameObject(name);
        o.tag = tag;
        o.transform.position = new Vector3(x, y, 0f);
        return o;
    }

    static GameObject Art(GameObject o, int width, int height)
    {
        // The sprite is a blank placeholder named after the object and sized in pixels.
        o.AddComponent<SpriteRenderer>().sprite = new Sprite(o.name, width, height);
        return o;
    }

    static void Box(GameObject o, float width, float height)
    {
        // The depth of 1 is filler: the host's overlap and pointer tests read only x and y.
        o.AddComponent<BoxCollider>().size = new Vector3(width, height, 1f);
    }

    static Texture Tex(string name)
    {
        // Every texture is a blank 128 by 128 placeholder that carries only its name.
        return new Texture(name, 128, 128);
    }

    static AudioClip Clip(string name)
    {
        // Every clip is a 2-second placeholder that carries only its name.
        return new AudioClip(name, 2f);
    }

    static AudioClip[] Clips(string name, int count)
    {
        // Names get an index suffix counted from 0: Clips("fallo", 3) gives fallo0, fallo1 and
        // fallo2.
        return Enumerable.Range(0, count).Select(i => Clip(name + i)).ToArray();
    }

    static GameObject MainCamera()
    {
        // Camera.main looks for the MainCamera tag. The camera stays at x and y 0, so world (0, 0)
        // is the screen's centre, and z -10 puts it in front of the scene at z 0.
        var o = Make("Main Camera", "MainCamera", 0f, 0f);
        o.transform.position = new Vector3(0f, 0f, -10f);
        o.AddComponent<Camera>();
        o.AddComponent<AudioSource>();
        return o;
    }

    static void Title()
    {
        MainCamera();
        // The background is 1024 by 768 pixels, unlike the 1500 by 1000 full-screen art of the
        // other scenes.
        Art(Make("fondo", "Untagged", 0f, 0f), 1024, 768).AddComponent<ScreenSize>();
        var boton = Make("comezar", "Untagged", 0f, 0f);
        boton.AddComponent<AudioSource>();
        var comezar = boton.AddComponent<comezar_xogo>();
        comezar.boton = Tex("boton");
        comezar.sound_button_press_menu = Clip("boton_menu");
        Make("play", "Untagged", 0f, 0f).AddComponent<dortalor_button_play>().button_play = new Texture("button_play", 512, 1024);
    }

    static void Intro()
    {
        MainCamera();
        Art(Make("vinetas", "Untagged", 0f, 0f), 1500, 1000).AddComponent<vinetas>().spriteImage =
            Enumerable.Range(0, 3).Select(i => new Sprite("vineta_intro" + i, 1500, 1000)).ToArray();
    }

    static void Panel()
    {
        MainCamera();
        // Host.Load stores the index before calling a builder, so Application.loadedLevel is
        // already set here: scene 5 makes "vineta5", with second image "vineta5b".
        var o = Art(Make("vineta" + Application.loadedLevel, "Untagged", 0f, 0f), 1500, 1000);
        // With the default 1000-pixel-high screen and camera size 5, there are 100 pixels per
        // unit. This 15 by 10 box therefore covers the whole 1500 by 1000 view, and a click
        // anywhere lands on it. Other boxes follow the same scale: the 100 by 120 arado art gets a
        // 1 by 1.2 box.
        Box(o, 15f, 10f);
        var vineta = o.AddComponent<vineta_std>();
        vineta.spriteImage = new[] { new Sprite("vineta" + Application.loadedLevel + "b", 1500, 1000) };
        vineta.mensaje = Clip("mensaje");
    }

    static void Level()
    {
        // The bullet, blast and roast objects are built first as prefabs, because the characters,
        // the pepper and the enemies below keep references to them.
        var bala = Make("bala", "Untagged", 0f, 0f, true);
        bala.AddComponent<AudioSource>();
        Box(bala, 0.4f, 0.4f);
        bala.AddComponent<spawnangle>();
        var balas = bala.AddComponent<balas>();
        balas.Velocidad = 20f;
        balas.Danho = 1f;
        balas.lanza_bala = Clip("lanza_bala");
        balas.impacto = Clip("impacto");
        balas.missed = Clips("fallo", 3);
        balas.hit = Clips("acerto", 3);

        var efecto = Particles(Make("expolsion", "Untagged", 0f, 0f, true));
        efecto.AddComponent<particulaRender>();
        efecto.AddComponent<destroyparticle>();
        var asado = Particles(Make("asado", "muerte", 0f, 0f, true));
        asado.AddComponent<ParticleSortLayerScript>();

        // The camera carries the HUD, building placement, pause menu and login components, so they
        // share one object and its AudioSource.
        var camara = MainCamera();
        var hud = camara.AddComponent<BuildingManager>();
        camara.AddComponent<BuildingPlacement>();
        var pausa = camara.AddComponent<menu>();
        pausa.pausa = Tex("pausa");
        pausa.menu_button = Tex("menu_button");
        pausa.sound_button_press_menu = Clip("boton_menu");
        var facebook = camara.AddComponent<facebooklogin>();
        facebook.sound_button_press_menu = Clip("boton_menu");
        facebook.login = Tex("login");
        facebook.publicar = Tex("publicar");
        facebook.amigos = Tex("amigos");

        hud.sound_button_press = Clip("boton");
        hud.p1_icon_status_gui = Tex("gallina");
        hud.p2_icon_status_gui = Tex("pollo");
        hud.p1_health01_gui = Tex("vida");
        hud.p1_health02_gui = Tex("vida2");
        hud.empty_status_gui = Tex("baleiro");
        // Both icon rows have five entries; they share the middle three and the last.
        hud.p1_iconos = new[] { Tex("mucha_esc"), Tex("arado"), Tex("pimiento"), Tex("mucha_zapa"), Tex("pechado") };
        hud.p2_iconos = new[] { Tex("nucha_esc"), Tex("arado"), Tex("pimiento"), Tex("nucha_zapa"), Tex("pechado") };
        // Each character is a prefab tagged with its own name, and all four fire copies of the
        // same bullet prefab.
        hud.MuchaZapa = Character("MuchaZapa", bala, true);
        hud.MuchaEsc = Character("MuchaEsc", bala, true);
        hud.NuchaZapa = Character("NuchaZapa", bala, false);
        hud.NuchaEsc = Character("NuchaEsc", bala, false);

        var arado = Art(Make("arado", "Arado", 0f, 0f, true), 100, 120);
        Box(arado, 1f, 1.2f);
        arado.AddComponent<placeableBuilding>().bName = "Arado";
        arado.AddComponent<ColisionArado>().Danho = 1f;
        arado.AddComponent<VidaArado>();
        // reixa's tag is lower-case "arado", unlike its parent's "Arado". As a child of arado it
        // has the same root, so the host never sends triggers between the two boxes, and copies of
        // arado include it.
        var reixa = Make("reixa", "arado", 0f, 0f, true);
        Box(reixa, 1f, 1f);
        reixa.transform.parent = arado.transform;
        var onda = Make("onda", "Untagged", 0f, 0f, true);
        Box(onda, 3f, 3f);
        onda.AddComponent<ondaex>().Danho = 1f;
        onda.AddComponent<destroyparticle>();
        var pementa = Art(Make("pimiento", "Untagged", 0f, 0f, true), 60, 100);
        Box(pementa, 0.6f, 1f);
        pementa.AddComponent<placeableBuilding>().bName = "Pimiento";
        var pimiento = pementa.AddComponent<pimiento>();
        pimiento.Damage = 1f;
        pimiento.expolsion = efecto;
        pimiento.OndaExpansiva = onda;
        pimiento.sonido = Clip("explosion");
        var valado = Art(Make("valado", "Untagged", 0f, 0f, true), 100, 100);
        // valado has art but no box, so the host's trigger and mouse tests never see it.
        valado.AddComponent<spawnbullets>().projectile = bala;
        hud.buildings = new[] { valado, arado, pementa };

        // At y 4.5, with 100 pixels per unit and the camera at the origin, the clock sits 950
        // pixels up a 1000-pixel screen, near its top edge.
        var reloxo = Make("tiempo", "Untagged", 0f, 4.5f);
        reloxo.AddComponent<GUIText>();
        reloxo.AddComponent<AudioSource>();
        var tempo = reloxo.AddComponent<tiempo>();
        tempo.victoria = Clips("victoria", 9);
        tempo.derrota = Clips("derrota", 10);
        tempo.frases_random = Clips("frase", 22);

        // The two barriers stand at the left edge in the lanes at y 2 and y -1, the same heights
        // the enemies start at below.
        var barreira = Art(Make("barreira", "Untagged", -7.2f, 2f), 80, 200);
        Box(barreira, 0.8f, 2f);
        barreira.AddComponent<VidaBarrera>();
        var barreiran = Art(Make("barreiran", "Untagged", -7.2f, -1f), 80, 200);
        Box(barreiran, 0.8f, 2f);
        barreiran.AddComponent<vidaBarreran>();
        // Each bar gets its own 256 by 32 texture, and both textures are named "enerxia".
        Make("cargador", "Untagged", 0f, 0f).AddComponent<cargador>().fondo = new Texture2D(256, 32, TextureFormat.RGB24, false) { name = "enerxia" };
        var cargadortwo = Make("cargadortwo", "Untagged", 0f, 0f).AddComponent<cargadortwo>();
        cargadortwo.fondo = new Texture2D(256, 32, TextureFormat.RGB24, false) { name = "enerxia" };
        Art(Make("personajeseleccion", "Untagged", -6f, -0.3f), 100, 30).AddComponent<personajeseleccion>();
        Art(Make("personajeseleccionmucha", "Untagged", -3f, 2.7f), 100, 30).AddComponent<personajeseleccionmucha>();

        // Three enemies in the lower lane can take its barrier's three lives; two in the upper lane can't.
        foreach (var (x, y) in new[] { (9f, 2f), (15f, 2f), (8f, -1f), (12f, -1f), (16f, -1f) })
        {
            // Enemies are placed straight into the scene, not as prefabs, each with 1 health and
            // speed 4. The upper lane holds x 9 and 15, the lower x 8, 12 and 16.
            var inimigo = Art(Make("raposo", "enemy", x, y), 100, 120);
            Box(inimigo, 1f, 1.2f);
            inimigo.AddComponent<EnemyMove>().MovementSpeed = 4f;
            inimigo.AddComponent<Health>().health = 1f;
            var morte = inimigo.AddComponent<Death>();
            morte.asado = asado;
            morte.death_shout = Clips("berro", 3);
            inimigo.AddComponent<EnemyStats>().Worth = 1f;
        }
        var licor = Art(Make("licorca", "Untagged", 2f, 2f), 60, 100);
        Box(licor, 0.6f, 1f);
        // The liquor object uses the same blast prefab as the pepper.
        licor.AddComponent<licorca>().particula = efecto;
        var vaca = Art(Make("vaca", "Untagged", 3f, -4f), 200, 120);
        vaca.AddComponent<AudioSource>();
        var mov = vaca.AddComponent<MovSecundario>();
        mov.speed = 1f;
        mov.tiempoMax = 5f;
        vaca.AddComponent<vaca_moo>().moo = Clip("moo");
        var limpar = Make("limpar", "Untagged", 0f, 0f);
        limpar.AddComponent<DestoyAll>();
        limpar.AddComponent<DestroyPrefab>();
        Particles(Make("particulas_inicio", "Untagged", 0f, 0f)).AddComponent<particulas_inicio>();
        // collider here is the game's own lower-case component, not a BoxCollider, so the host's
        // box tests leave this object out.
        Make("chan", "Untagged", 6.5f, -4.5f).AddComponent<collider>();
    }

    static GameObject Character(string name, GameObject bala, bool mucha)
    {
        // The tag equals the name, and mucha picks which firing component gets the bullet prefab.
        var o = Art(Make(name, name, 0f, 0f, true), 100, 100);
        Box(o, 1f, 1f);
        if (mucha)
            o.AddComponent<spawnbulletsTwo>().projectile = bala;
        else
            o.AddComponent<spawnbulletsTwon>().projectile = bala;
        return o;
    }

    static GameObject Particles(GameObject o)
    {
        // Both parts are added so that the particleSystem and renderer shortcuts of the game's
        // components find them.
        o.AddComponent<ParticleSystem>();
        o.AddComponent<Renderer>();
        return o;
    }
}
