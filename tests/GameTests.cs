/*
 * Drives the game through Player and Host, and checks scene loads, sprites, GUI draws and printed
 * events against fixed screen positions. Play resets the shared static fields and runs a scene
 * from scratch with ';'-separated commands. Then keeps sending commands to the scene already
 * loaded, so each test is one Play followed by Thens in order. Scenes, Count, Tagged and Find read
 * what was printed or what Host holds. Host and the reset fields are static, which is why tests
 * run one at a time.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the game does, through the player: its scene table, its input and what it prints. At
/// 1500 x 1000 a world unit is 100 pixels and world (0, 0) is pixel (750, 500).
/// </summary>
public class GameTests
{
    /// <summary>Starts the player at a scene and types the commands (split by ';'); returns what it printed.</summary>
    static string Play(int scene, string input)
    {
        // A fixed screen size keeps the pixel-to-world mapping true: pixel (x, y) is world ((x -
        // 750) / 100, (500 - y) / 100), so a click at 700 700 lands at (-0.5, -2).
        Screen.width = 1500;
        Screen.height = 1000;
        // These statics outlive a run, so a changed health value or selection would leak into the
        // next test; they are reset to a fresh start with nucha selected and mucha not.
        licorca.enuso = false;
        VidaArado.salud = 5;
        spawnbulletsTwo.mucha = false;
        spawnbulletsTwon.nucha = true;
        var output = new StringWriter();
        // Replacing ';' with newlines gives the reader one command per line.
        Player.Run(scene, new StringReader(input.Replace(';', '\n')), output);
        return output.ToString();
    }

    /// <summary>More commands on the scene that is loaded; returns what they printed.</summary>
    static string Then(string input)
    {
        // Only the writer is swapped; the scene, objects and statics stay as the previous call
        // left them, so Then must follow a Play.
        var output = new StringWriter();
        Host.Out = output;
        foreach (var line in input.Split(';'))
            Player.Command(line);
        return output.ToString();
    }

    /// <summary>
    /// Multiline anchors make ^ and $ match each printed line, so only lines that are exactly
    /// "scene N" count, in load order.
    /// </summary>
    static int[] Scenes(string printed)
    {
        return Regex.Matches(printed, @"^scene (\d+)$", RegexOptions.Multiline).Select(m => int.Parse(m.Groups[1].Value)).ToArray();
    }

    static int Count(string printed, string line)
    {
        // Trim drops a trailing '\r' or spaces, so lines match however they were ended.
        return printed.Split('\n').Count(l => l.Trim() == line);
    }

    static GameObject[] Tagged(string tag)
    {
        return Host.Objects.Where(o => o.tag == tag).ToArray();
    }

    static T Find<T>() where T : Component
    {
        // First throws when no object carries T, so the test fails instead of getting null.
        return Host.Objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    }

    [Fact]
    public void TitleButtonsLoadTheIntro()
    {
        // 100 100 hits no button, so only the starting load is printed; the button at 750 800
        // plays its sound but loads scene 1 only between 0.4 and 0.5 s later.
        Assert.Equal(new[] { 0 }, Scenes(Play(0, "click 100 100;wait 1")));
        var comezar = Play(0, "click 750 800;wait 0.4");
        Assert.Contains("sound boton_menu", comezar);
        Assert.Equal(new[] { 0 }, Scenes(comezar));
        Assert.Equal(new[] { 1 }, Scenes(Then("wait 0.1")));
        Assert.Equal(new[] { 0, 1 }, Scenes(Play(0, "click 750 550")));
    }

    [Fact]
    public void BackgroundCoversTheViewAndFollowsTheScreenSize()
    {
        Play(0, "wait 0.1");
        var fondo = Host.Objects.First(o => o.name == "fondo").transform;
        // The background spans the view: 15 units wide over 10.24 and 10 units high over 7.68; at
        // 2000 px the view is 20 units, so x becomes 20 / 10.24.
        Assert.Equal(15f / 10.24f, fondo.localScale.x, 3);
        Assert.Equal(10f / 7.68f, fondo.localScale.y, 3);
        Then("screen 2000 1000;wait 0.1");
        Assert.Equal(20f / 10.24f, fondo.localScale.x, 3);
    }

    [Fact]
    public void IntroShowsThreePanelsThenTheFirstLevel()
    {
        // Each panel holds about seven seconds: intro1 at 6.1 s, intro2 seven seconds later, and
        // scene 2 after seven more.
        Play(1, "wait 6.1");
        var panel = Find<SpriteRenderer>();
        Assert.Equal("vineta_intro1", panel.sprite.name);
        Then("wait 7");
        Assert.Equal("vineta_intro2", panel.sprite.name);
        Assert.Equal(new[] { 2 }, Scenes(Then("wait 7")));
    }

    [Theory]
    [InlineData(3, "wait 13.9", new[] { 3 })]
    [InlineData(3, "wait 14.1", new[] { 3, 4 })]
    [InlineData(5, "wait 8.9", new[] { 5 })]
    [InlineData(5, "click 750 500", new[] { 5, 6 })]
    [InlineData(21, "click 750 500", new[] { 21, 0 })]
    public void PanelsWaitPerSceneAndAClickMovesOn(int scene, string input, int[] scenes)
    {
        // Scene 3 moves on between 13.9 and 14.1 s and scene 5 not before 8.9 s; a click skips
        // ahead, and scene 21 goes back to scene 0.
        Assert.Equal(scenes, Scenes(Play(scene, input)));
    }

    [Fact]
    public void SecondPanelPlaysItsMessageOnceBeforeMovingOn()
    {
        // The click shows the second panel, whose message sound plays once; scene 8 loads only
        // between 7.9 and 8.1 s after.
        var printed = Play(7, "click 750 500;wait 7.9");
        Assert.Equal(1, Count(printed, "sound mensaje"));
        Assert.Equal("vineta7b", Find<SpriteRenderer>().sprite.name);
        Assert.Equal(new[] { 7 }, Scenes(printed));
        Assert.Equal(new[] { 8 }, Scenes(Then("wait 0.2")));
    }

    [Theory]
    [InlineData(2, 0)]
    [InlineData(4, 4)]
    [InlineData(6, 6)]
    [InlineData(16, 8)]
    public void HudUnlocksButtonsByLevel(int level, int buttons)
    {
        // Unlocked slots are drawn as "button" entries, not counting pause; the rest of the eight
        // show as locked by name or by the 106.67 size, so the two counts add to eight.
        Play(level, "wait 0.1");
        var drawn = Host.drawn.Distinct().ToList();
        Assert.Equal(buttons, drawn.Count(d => d.StartsWith("button") && !d.EndsWith("pausa")));
        Assert.Equal(8 - buttons, drawn.Count(d => d.EndsWith("pechado") || d.Contains("106.67, 106.67")));
    }

    [Fact]
    public void CharacterButtonsSwapCharacterAndSlotIcon()
    {
        // Rects are (x, y, width, height): 267 114 falls in (203, 50, 128, 128), swapping
        // MuchaZapa for MuchaEsc and emptying that slot; 139 114 falls in the slot at x 75 and
        // swaps back.
        var printed = Play(20, "wait 0.1;click 267 114");
        Assert.Contains("destroy MuchaZapa(Clone)", printed);
        Assert.Contains("instantiate MuchaEsc(Clone)", printed);
        Assert.Contains("button (203, 50, 128, 128) baleiro", Host.drawn);
        Then("click 139 114");
        Assert.Single(Tagged("MuchaZapa"));
        Assert.Empty(Tagged("MuchaEsc"));
        Assert.Contains("button (203, 50, 128, 128) mucha_esc", Host.drawn);
        Assert.Contains("button (75, 50, 128, 128) baleiro", Host.drawn);
    }

    [Theory]
    [InlineData(3, 3, 6)]
    [InlineData(2, 3, 5)]
    [InlineData(1, 2, 3)]
    [InlineData(0, 3, 0)]
    public void HealthPipsFollowBothBarriers(int upper, int lower, int pips)
    {
        // Pips are the sum of both barriers, 3 + 3 = 6 and 1 + 2 = 3, but none are drawn once one
        // barrier is at zero; each pip shows up three times among the drawn entries.
        Play(20, "wait 0.1");
        VidaBarrera.salud = upper;
        vidaBarreran.salud = lower;
        // One frame redraws the HUD with the new values.
        Host.Frame();
        Assert.Equal(pips * 3, Host.drawn.Count(d => d.EndsWith("vida")));
    }

    [Fact]
    public void ItemButtonPlacesAnItemButNotOnAnArado()
    {
        // 395 114 picks up an item that follows the cursor and already counts as tagged; it is
        // placed at 700 700, world (-0.5, -2). The second one is refused on that spot and stays
        // held until 600 650, world (-1.5, -1.5). None of these clicks fires a bullet, and the
        // label goes once the item is placed.
        var printed = Play(6, "wait 0.1;click 395 114;move 700 700");
        Assert.Contains("button (750, 50, 100, 30) Arado", Host.drawn);
        printed += Then("click 700 700;wait 1;click 395 114;click 700 700;move 600 650");
        var arados = Tagged("Arado");
        Assert.Equal(2, arados.Length);
        Assert.Equal("(-0.5, -2, 0)", arados[0].transform.position.ToString());
        Assert.Equal("(-1.5, -1.5, 0)", arados[1].transform.position.ToString());
        Assert.Contains("button (750, 50, 100, 30) Arado", Host.drawn);
        Assert.DoesNotContain("instantiate bala(Clone)", printed);
        Then("click 600 650");
        Assert.DoesNotContain(Host.drawn, d => d.EndsWith("Arado"));
    }

    [Fact]
    public void PloughsHurtEnemiesAndOneGoesAfterFiveHits()
    {
        // Items at 1150 300 and 1150 600 sit in the enemies' lanes; within a second one enemy is
        // gone, and over five more seconds one plough is destroyed, no enemy is left and the lower
        // barrier stays at 3.
        var printed = Play(20, "wait 0.1;click 395 114;click 1150 300;click 395 886;click 1150 600;wait 1");
        Assert.Contains("destroy raposo", printed);
        Assert.Equal(2, Tagged("Arado").Length);
        printed = Then("wait 5");
        Assert.Equal(1, Count(printed, "destroy arado(Clone)"));
        Assert.Empty(Tagged("enemy"));
        Assert.Equal(3, vidaBarreran.salud);
    }

    [Fact]
    public void PepperGoesOnContactAndItsShockWaveHurts()
    {
        // The pepper at 1150 600 is destroyed on touching an enemy; the wave is spawned by hand on
        // an upper enemy to show it kills within 0.1 s and removes itself within a second.
        Assert.Contains("destroy pimiento(Clone)", Play(20, "wait 0.1;click 523 886;click 1150 600;wait 1"));
        var enemy = Tagged("enemy").First(e => e.transform.position.y > 0);
        var pimiento = Find<BuildingManager>().buildings[2].GetComponent<pimiento>();
        var wave = Object.Instantiate(pimiento.OndaExpansiva, enemy.transform.position, Quaternion.identity);
        Then("wait 0.1");
        Assert.DoesNotContain(enemy, Host.Objects);
        Then("wait 1");
        Assert.DoesNotContain(wave, Host.Objects);
    }

    [Fact]
    public void ClickingACharacterSelectsItAndTheNextReleaseFiresFromIt()
    {
        // 450 300, world (-3, 2), selects the upper character without firing; the next click fires
        // from it, costing about one energy, while the other charger stays at 20.
        Play(6, "wait 0.1");
        Assert.True(spawnbulletsTwon.nucha);
        Assert.DoesNotContain("bala", Then("click 450 300"));
        Assert.True(spawnbulletsTwo.mucha);
        Assert.False(spawnbulletsTwon.nucha);
        Assert.True(Find<personajeseleccionmucha>().renderer.enabled);
        Assert.False(Find<personajeseleccion>().renderer.enabled);
        Assert.Equal(20f, cargador.energia);
        Assert.Contains("instantiate bala(Clone)", Then("click 1400 300"));
        Assert.InRange(cargador.energia, 19f, 19.1f);
        Assert.Equal(20f, cargadortwo.energia);
    }

    [Fact]
    public void NoBulletWithoutEnergyOrWhilePaused()
    {
        Play(6, "wait 0.1");
        // Energy below zero blocks a shot; after refilling, the first "key menu" pauses so the
        // click fires nothing, and the second unpauses so it fires.
        cargadortwo.energia = -1f;
        Assert.DoesNotContain("bala", Then("click 1400 600"));
        cargadortwo.energia = 20f;
        Assert.DoesNotContain("bala", Then("key menu;click 1450 980"));
        Assert.Contains("instantiate bala", Then("key menu;click 1450 980"));
    }

    [Fact]
    public void EnergyBarsSitAtTheCharactersAndRefill()
    {
        Play(6, "wait 0.1");
        // At energy 20 the bar is 750 px wide, 37.5 px a unit, so 19 to 19.1 after one shot gives
        // 712.5 to 716.25 px, which the pattern reads as 71x.x; a second later energy is full
        // again.
        Assert.Contains("box (275, 300, 750, 32) enerxia", Host.drawn);
        Then("click 1400 600;wait 0.1");
        Assert.Contains(Host.drawn, d => Regex.IsMatch(d, @"^box \(250, 600, 71\d\.\d+, 32\) enerxia$"));
        Then("wait 1");
        Assert.Equal(20f, cargadortwo.energia);
    }

    [Fact]
    public void BulletsGoPastFifteenUnits()
    {
        // A bullet fired at 0.1 s is still there 0.7 s later and gone by 0.9 s.
        var printed = Play(6, "wait 0.1;click 1350 100;wait 0.7");
        Assert.Contains("instantiate bala(Clone)", printed);
        Assert.DoesNotContain("destroy bala(Clone)", printed);
        Assert.Contains("destroy bala(Clone)", Then("wait 0.2"));
    }

    [Fact]
    public void EnemiesWalkLeftSlowAtTheLicorcaAndCostBarrierLives()
    {
        // After a second the first enemy is at (5, 2); a second later licorca.enuso is set and
        // every enemy moves at 3, and three more seconds take a life from each barrier.
        Play(6, "wait 1");
        Assert.Equal("(5, 2, 0)", Tagged("enemy")[0].transform.position.ToString());
        Then("wait 1");
        Assert.True(licorca.enuso);
        Assert.All(Tagged("enemy"), e => Assert.Equal(3f, e.GetComponent<EnemyMove>().MovementSpeed));
        Then("wait 3");
        Assert.Equal(2, vidaBarreran.salud);
        Assert.Equal(2, VidaBarrera.salud);
    }

    [Fact]
    public void ABulletKillsAnEnemyThatLeavesAnAsado()
    {
        var printed = Play(6, "wait 0.1;click 1400 600;wait 0.8");
        // The order is checked: shot, cry, asado spawned, then raposo destroyed; the remains go on
        // the Foreground layer.
        Assert.Matches(@"instantiate bala\(Clone\)[\s\S]*sound berro\d[\s\S]*instantiate asado\(Clone\)[\s\S]*destroy raposo", printed);
        Assert.Equal(4, Tagged("enemy").Length);
        Assert.Equal("Foreground", Tagged("muerte")[0].GetComponent<Renderer>().sortingLayerName);
    }

    [Fact]
    public void RoundIsWonAfterFifteenSecondsThenEnemiesAndRemainsAreCleared()
    {
        // At 14.7 s the countdown reads zero with four enemies and one remains; by 15.1 s the
        // round is won, both characters are removed and the field is cleared. A barrier set to
        // zero afterwards does not turn the win into a loss.
        var printed = Play(6, "wait 0.5;click 1400 600;wait 14.2");
        Assert.Equal("Aguanta 0 segundos", Find<GUIText>().text);
        Assert.Equal(4, Tagged("enemy").Length);
        Assert.Single(Tagged("muerte"));
        printed = Then("wait 0.4");
        Assert.Equal("Gañaches", Find<GUIText>().text);
        Assert.Matches(@"sound victoria\d[\s\S]*destroy MuchaZapa\(Clone\)[\s\S]*destroy NuchaZapa\(Clone\)", printed);
        Assert.Contains("button (0, 300, 1575, 457.5) SUPERACHES O | NIVEL 3", Host.drawn);
        Assert.Empty(Tagged("enemy"));
        Assert.Empty(Tagged("muerte"));
        VidaBarrera.salud = 0;
        Then("wait 0.1");
        Assert.Equal("Gañaches", Find<GUIText>().text);
        Assert.False(Find<menu>().perdiches2);
    }

    [Fact]
    public void ABarrierAtZeroLosesTheRoundAndRetryReloads()
    {
        // With no shots a barrier runs out within eight seconds; the loss sound plays once, pause
        // is hidden, and 790 450, the centre of the retry rect (525, 350, 530, 200), reloads scene
        // 6.
        var printed = Play(6, "wait 8");
        Assert.Equal("Perdiches", Find<GUIText>().text);
        Assert.Single(Regex.Matches(printed, "sound derrota"));
        Assert.Contains("button (525, 350, 530, 200) Volver Intentalo", Host.drawn);
        Assert.DoesNotContain(Host.drawn, d => d.EndsWith("pausa"));
        Assert.Equal(new[] { 6 }, Scenes(Then("click 790 450")));
    }

    [Fact]
    public void PauseMenuStopsTimeAndOffersItsChoices()
    {
        // While paused the timer keeps its value and pips are hidden. Menu buttons are 530 x 200
        // at x 525, so x 790 is their centre and y + 100 picks one: 100 continue, 300 restart, 500
        // login or logout, 700 credits, 900 quit.
        Play(6, "wait 0.1;key menu");
        var timer = Find<tiempo>();
        var left = timer.timeLeft;
        Then("wait 1");
        Assert.Equal(left, timer.timeLeft);
        Assert.DoesNotContain(Host.drawn, d => d.EndsWith("vida"));
        Assert.Contains("button (525, 0, 530, 200) Continuar", Host.drawn);
        Assert.Contains("Continuar", Then("click 790 100"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("Paused", Then("click 1339 886"));
        Assert.Contains("Unpaused", Then("key escape"));
        FB.Logout();
        Assert.Contains("facebook login", Then("key menu;click 790 500"));
        Assert.Contains("button (525, 400, 530, 200) Desconectar Facebook", Host.drawn);
        Assert.Contains("facebook logout", Then("click 790 500"));
        Assert.Contains("Creditos", Then("click 790 700"));
        Assert.Equal(new[] { 6 }, Scenes(Then("click 790 300")));
        Assert.Equal(1f, Time.timeScale);
        // Escape unpauses when paused but quits when not, as the fresh Play shows.
        Assert.Contains("quit", Then("click 790 900;key menu;click 790 900"));
        Assert.Contains("quit", Play(6, "key escape"));
    }

    [Fact]
    public void WinScreenLogsInSharesOnceAndContinues()
    {
        FB.Logout();
        // 15.5 s in the round is won; 450 840 asks for email and publish permission, 300 840
        // shares once, and the same spot then becomes CONTINUAR and loads scene 7.
        Play(6, "wait 0.5;click 1400 600;wait 15");
        Assert.Contains("facebook login email,publish_actions", Then("click 450 840"));
        var shared = Then("click 300 840");
        Assert.Matches(@"facebook POST me/photos image=acasadaconexa.png \(\d+ bytes\) message=Acabo de superar o Nivel 3 no ", shared);
        Assert.Contains("button (112.5, 750, 450, 183) CONTINUAR!", Host.drawn);
        Assert.DoesNotContain(Host.drawn, d => d.EndsWith("Compartir"));
        Assert.Equal(new[] { 7 }, Scenes(Then("click 300 840")));
    }

    [Fact]
    public void FriendRequestTakesAnEmptyMaxAsNoLimitAndShowsABadOne()
    {
        FB.Logout();
        Play(6, "wait 0.5;click 1400 600;wait 15;click 450 840");
        var win = Find<facebooklogin>();
        // An empty max sends no limit; "dez" does not parse, so no limit is sent and the status is
        // not Ready; "10" is passed through.
        Assert.Contains("facebook app request message=Derp filters=[\"all\",\"app_users\",\"app_non_users\"] max=none", Then("click 1200 840"));
        win.FriendSelectorMax = "dez";
        Assert.Contains("max=none", Then("click 1200 840"));
        Assert.NotEqual("Ready", win.status);
        win.FriendSelectorMax = "10";
        Assert.Contains("max=10", Then("click 1200 840"));
        Assert.Equal(new[] { 7 }, Scenes(Then("click 750 840")));
    }

    [Fact]
    public void EffectsRemoveThemselvesAndTheCowWalksAndMoos()
    {
        // By 3.9 s two explosions have spawned and no moo; 1.2 s later the cow moos once and an
        // explosion is gone. With x scale -1 the cow still moves +2 in x over two seconds, without
        // mooing again.
        var printed = Play(6, "wait 3.9");
        Assert.Equal("Foreground", Find<particulas_inicio>().renderer.sortingLayerName);
        Assert.DoesNotContain("sound moo", printed);
        Assert.Equal(2, Count(printed, "instantiate expolsion(Clone)"));
        Assert.Equal("Foreground", Tagged("Untagged").First(o => o.name == "expolsion(Clone)").GetComponent<Renderer>().sortingLayerName);
        printed = Then("wait 1.2");
        Assert.Equal(1, Count(printed, "sound moo"));
        Assert.Contains("destroy expolsion(Clone)", printed);
        var cow = Find<MovSecundario>().transform;
        var x = cow.position.x;
        Assert.Equal(-1f, cow.localScale.x);
        Assert.Equal(0, Count(Then("wait 2"), "sound moo"));
        Assert.Equal(x + 2f, cow.position.x, 1);
        var ground = Find<collider>();
        // Each click at 1450 980 gives ground a new bx object instead of keeping the previous one.
        Then("click 1450 980");
        var first = ground.bx;
        Then("click 1450 980");
        Assert.NotNull(first);
        Assert.NotSame(first, ground.bx);
    }
}
