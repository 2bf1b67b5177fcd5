/*
 * Builds every object of the two scenes in code and registers the sounds and prefabs that the
 * scripts load by path. Register must run before a scene loads. It puts one-second clips and
 * prefab builders into Resources and hands Menu and Game to Engine.AddScene as the builders for
 * scenes 1 and 2. The helpers build on one another: Make sets parent, local position and
 * components; Shown adds a Renderer with a loaded picture; Button adds a Collider and a flat
 * scale; Panel adds the camera cell. Gui and Counter build screen pictures and six-digit counters.
 * Scripts and host commands find objects by name, so the names here must keep matching them.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds in code what the engine would load from the project's scenes and Resources: scene 1
/// "menu", scene 2 "game", the prefabs and the blank sounds. Pictures are blank placeholders named
/// by their path. Menu panels lie in grid cells of 10.5 by 5.8 units, as Camera_relative_position
/// counts them: main (0, 0), Results (1, 0), Settings (-1, 0), Premium (0, 1), Confirm (-1, 1).
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Each sound is 44100 samples of one channel at 44100 Hz, which makes it one second long.
        foreach (string path in new[] { "Sounds/click1", "Sounds/click2", "Coin/Sounds/Coins/coin1", "Coin/Sounds/Coins/coin2" })
            Resources.Register(path, AudioClip.Create(path, 44100, 1, 44100, false));
        // Prefabs are given as builder functions, not as built objects; the controller prefab
        // carries the controller script and both popup creators.
        Resources.Register("Controller_Prefab", Engine.Prefab(() => Make("Controller_Prefab", null, 0, 0, 0, typeof(Controller_script), typeof(popUpCreator), typeof(popUpBonusCreator))));
        Resources.Register("Pause_Screen", Engine.Prefab(PauseScreen));
        Resources.Register("Pause_Button", Engine.Prefab(() => Gui("Pause_Button", null, 0, 0, "PauseEndLevel/Pause_Button", typeof(Pause_Start))));
        // The hint passes a null path, so its GUITexture gets no texture.
        Resources.Register("Hint", Engine.Prefab(() => Gui("Hint", null, 0.3f, 0.3f, null)));
        // These scene numbers must match Host.Start, which opens scene 1, and the level button in
        // Menu, which loads scene 2.
        Engine.AddScene(1, "menu", Menu);
        Engine.AddScene(2, "game", Game);
    }

    /// <summary>An object at a position, under a parent when one is given, with the components.</summary>
    public static GameObject Make(string name, Transform parent, float x, float y, float z, params Type[] components)
    {
        GameObject go = new GameObject(name);
        // The parent is set before localPosition, so x, y and z count from the parent; with no
        // parent they are world coordinates.
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        // Components are added in the order given.
        foreach (Type type in components) go.AddComponent(type);
        return go;
    }

    /// <summary>A visible thing: a Renderer showing the picture of that path.</summary>
    static GameObject Shown(string name, Transform parent, float x, float y, float z, string picture, params Type[] components)
    {
        GameObject go = Make(name, parent, x, y, z, components);
        // The "as Texture" cast leaves the texture null when the load returns anything other than
        // a Texture.
        go.AddComponent<Renderer>().material.mainTexture = Resources.Load(picture) as Texture;
        return go;
    }

    /// <summary>A menu button: a Renderer and a box Collider 2 wide and 1 deep.</summary>
    static GameObject Button(string name, Transform parent, float x, float z, string picture, params Type[] components)
    {
        // Buttons always lie at y 0, on the plane the menu camera looks straight down on, so they
        // are placed by x and z.
        GameObject go = Shown(name, parent, x, 0, z, picture, components);
        go.AddComponent<Collider>();
        // Callers that want another size set localScale after this call, as the music icon and the
        // pins do.
        go.transform.localScale = new Vector3(2, 0.2f, 1);
        return go;
    }

    /// <summary>
    /// Stores an x, z grid cell in the button's Camera_relative_position. For example,
    /// Button_Results gets (1, 0), the cell of the Results panel at x 10.5, and each Back button
    /// gets (0, 0).
    /// </summary>
    static GameObject Panel(GameObject button, float x, float z)
    {
        Camera_relative_position move = button.AddComponent<Camera_relative_position>();
        move.x = x;
        move.z = z;
        return button;
    }

    /// <summary>A picture on the screen at a viewport position.</summary>
    static GameObject Gui(string name, Transform parent, float x, float y, string picture, params Type[] components)
    {
        GameObject go = Make(name, parent, x, y, 0, components);
        GUITexture gui = go.AddComponent<GUITexture>();
        gui.texture = picture == null ? null : Resources.Load(picture) as Texture;
        // Every screen picture gets a 40 by 40 pixel inset from its position; only Help is given a
        // different one.
        gui.pixelInset = new Rect(0, 0, 40, 40);
        return go;
    }

    static GameObject Counter(string name, Transform parent, float x, float z, Type digit)
    {
        // Counters whose digits are NumberChanger, shown by a Renderer, get NumbersCTRL; any other
        // digit type gets NumbersCTRLonGUI.
        GameObject counter = Make(name, parent, x, 0, z, digit == typeof(NumberChanger) ? typeof(NumbersCTRL) : typeof(NumbersCTRLonGUI));
        // place runs 100000, 10000 and so on down to 1, giving six digits with n from 0 to 5,
        // highest first. For example, number_1000 has n 2, so it sits 0.8 units in on the menu or
        // 0.04 of the screen on a GUI counter.
        for (int place = 100000, n = 0; place >= 1; place /= 10, n++)
        {
            // Every digit starts on the picture Numbers/0.
            if (digit == typeof(NumberChanger)) Shown("number_" + place, counter.transform, n * 0.4f, 0, 0, "Numbers/0", digit);
            else Gui("number_" + place, counter.transform, n * 0.02f, 0, "Numbers/0", digit);
        }
        return counter;
    }

    static void Menu()
    {
        // The menu camera stands 4.8 units up and is turned 90 degrees about x so it looks down on
        // the button plane.
        GameObject camera = Make("Camera", null, 0, 4.8f, 0, typeof(Camera), typeof(Camera_move), typeof(MenuTouchController), typeof(CameraScaling));
        camera.tag = "MainCamera";
        camera.transform.eulerAngles = new Vector3(90, 0, 0);

        Button("Button_Play", null, 0, 2, "Button_Play", typeof(Button_Play_Pressed));
        GameObject wait = Shown("PleaseWait", null, 0, 1, -4, "Loading/LoadTex1", typeof(Loading));
        // The please-wait picture starts hidden, with its Loading script disabled.
        wait.GetComponent<Renderer>().enabled = false;
        Loading loading = wait.GetComponent<Loading>();
        loading.enabled = false;
        // Every Texture2D field of Loading gets the picture "Loading/" plus the field's name, so
        // any new field of that kind needs a picture of the same name.
        foreach (System.Reflection.FieldInfo f in typeof(Loading).GetFields())
            if (f.FieldType == typeof(Texture2D)) f.SetValue(loading, Resources.Load("Loading/" + f.Name));
        Panel(Button("Button_Results", null, -3, 0, "Button_Results", typeof(Button_Results_Pressed)), 1, 0);
        Panel(Button("Button_Settings", null, 0, 0, "Button_Settings", typeof(Button_Settings_Pressed)), -1, 0);
        Panel(Button("Button_Premium", null, 3, 0, "Button_Premium", typeof(Button_Premium_Pressed)), 0, 1);
        Button("Button_Exit", null, 3, -2, "Button_Exit", typeof(Button_Exit_Pressed));
        // lvl 2 is the game scene registered in Register.
        Button("Button_Level", null, -3, -2, "Button_Level", typeof(Load_lvl)).GetComponent<Load_lvl>().lvl = 2;

        // Premium lies at z 5.8, one cell up, matching the Premium button's cell (0, 1).
        Transform premium = Make("Premium", null, 0, 0, 5.8f).transform;
        // Each Back button sets the flag for its own panel: bot in Premium, left in Results, right
        // in Settings.
        Panel(Button("Button_Back", premium, 0, -2, "Button_Back_Bot", typeof(Button_Back_Pressed)), 0, 0).GetComponent<Button_Back_Pressed>().bot = true;

        Transform results = Make("Results", null, 10.5f, 0, 0).transform;
        Panel(Button("Button_Back", results, -3, -2, "Button_Back_Left", typeof(Button_Back_Pressed)), 0, 0).GetComponent<Button_Back_Pressed>().left = true;
        // Results gets four six-digit counters: the current ones on the left at x -1 and the best
        // ones at x 2.5, with meters in the row at z 1.5 and coins in the row at z 0.
        Counter("Meters_counter", results, -1, 1.5f, typeof(NumberChanger));
        Counter("Coins_counter", results, -1, 0, typeof(NumberChanger));
        Counter("Meters_counter_best", results, 2.5f, 1.5f, typeof(NumberChanger));
        Counter("Coins_counter_best", results, 2.5f, 0, typeof(NumberChanger));

        Transform settings = Make("Settings", null, -10.5f, 0, 0).transform;
        Panel(Button("Button_Back", settings, 3, -2, "Button_Back_Right", typeof(Button_Back_Pressed)), 0, 0).GetComponent<Button_Back_Pressed>().right = true;
        // Reset carries the Confirm cell (-1, 1).
        Panel(Button("Reset_button", settings, -3, -2, "Button_Reset", typeof(Button_Reset_Pressed)), -1, 1);
        Button("Button_Acel", settings, -2, 1.5f, "ipad_horiz_acel", typeof(Button_Acel_Pressed));
        Button("Button_Fingers", settings, 2, 1.5f, "ipad_horiz", typeof(Button_Fingers_Pressed));
        Transform bar = Make("Music_Bar", settings, 0, 0, -0.5f).transform;
        // Pin_Music_Control finds this icon by the name Music_Icon, so the name must stay; its
        // scale makes it one unit wide instead of two.
        Button("Music_Icon", bar, -3, 0, "Music_Icon", typeof(Music_Icon)).transform.localScale = new Vector3(1, 0.2f, 1);
        for (int n = 1; n <= 5; n++)
        {
            // Pins sit 1.1 apart starting at x -1.5, so pin 1 is at -1.5 and pin 5 at 2.9; pin n
            // sets the music level to n/5.
            GameObject pin = Button("Pin_Music_" + n, bar, -1.5f + (n - 1) * 1.1f, 0, "Pin_Music", typeof(Pin_Music_Control));
            pin.transform.localScale = new Vector3(1, 0.2f, 1);
            pin.GetComponent<Pin_Music_Control>().pinNumber = n;
        }

        Transform confirm = Make("Confirm", null, -10.5f, 0, 5.8f).transform;
        // Yes and No both carry the Settings cell (-1, 0).
        Panel(Button("Button_Yes", confirm, -2, 0, "yes", typeof(Button_Yes_Pressed)), -1, 0);
        Panel(Button("Button_No", confirm, 2, 0, "no", typeof(Button_no_Pressed)), -1, 0);

        GameObject music = Make("Music", null, 0, 0, 0, typeof(AudioSource), typeof(Background_Music_Control));
        AudioSource source = music.GetComponent<AudioSource>();
        // 44100 times 60 samples at 44100 Hz makes a 60-second clip, which is looped and started
        // at once.
        source.clip = AudioClip.Create("Music/menu", 44100 * 60, 1, 44100, false);
        source.loop = true;
        source.Play();

        // Last, so that the buttons have loaded their pictures when the Controller lights one.
        Make("Controller_Create", null, 0, 0, 0, typeof(Controller_Create));
    }

    /// <summary>
    /// A pickup is a named spot at height 1.39, the same height as the player, holding an item
    /// named and pictured by name; length stretches its collider along z, as the 4-long glue does.
    /// </summary>
    static GameObject Pickup(string spot, string name, float x, float z, Type script, float length = 1)
    {
        Transform parent = Make(spot, null, x, 1.39f, z).transform;
        GameObject go = Shown(name, parent, 0, 0, 0, name, script);
        go.AddComponent<Collider>().transform.localScale = new Vector3(1, 1, length);
        return go;
    }

    static void Game()
    {
        // The game camera stands at (0, 6, 2.5), pitched 60 degrees down, and the intro drives its
        // Animation.
        GameObject camera = Make("Main Camera", null, 0, 6, 2.5f, typeof(Camera), typeof(CameraCTRL), typeof(Camera_Trigger), typeof(CameraScaling), typeof(Animation));
        camera.tag = "MainCamera";
        camera.transform.eulerAngles = new Vector3(60, 0, 0);
        GameObject intro = Make("Intro", null, 0, 0, 0, typeof(startAnimactionCRTL), typeof(Animation));
        intro.GetComponent<startAnimactionCRTL>().animationForCamera = camera.GetComponent<Animation>();
        Animation introClip = intro.GetComponent<Animation>();
        // The intro clip runs 2 seconds with events at 0, 1 and 2 seconds, in this order: camera
        // animation, camera run, then the game GUI.
        introClip.length = 2;
        introClip.AddEvent(0, "startAnimationCamera");
        introClip.AddEvent(1, "runCamera");
        introClip.AddEvent(2, "startGameGUI");
        introClip.Play();

        Make("GameController", null, 0, 0, 0, typeof(GameController));
        Shown("RecordLinePref", null, 0, 0.1f, 0, "RecordLine");
        GameObject player = Shown("Player", null, 0, 1.39f, 0, "PlayerTexture/Hero_up", typeof(CharacterController), typeof(CharacterDriver), typeof(HealthPlayer), typeof(animationMove));
        player.tag = "Player";
        // The shield child starts hidden.
        Shown("Shield", player.transform, 0, 0, 0, "PlayerTexture/Shield", typeof(PlayerShieldCTRL)).GetComponent<Renderer>().enabled = false;
        // The GUI counters use viewport fractions. The first row is at y 0.92 and the Achi
        // counters are at y 0.85; meters sit at x 0.6 and coins at x 0.8.
        Counter("Meters", null, 0.6f, 0.92f, typeof(NumberChangeronGUI));
        Counter("MetersAchi", null, 0.6f, 0.85f, typeof(NumberChangeronGUI));
        Counter("Coins", null, 0.8f, 0.92f, typeof(NumberChangeronGUI));
        Counter("CoinsAchi", null, 0.8f, 0.85f, typeof(NumberChangeronGUI));

        // The helicopter starts at z -10 and height 3, and its rotor speed is set to 720.
        GameObject heli = Make("Helicopter", null, 0, 3, -10, typeof(HeliCTRL));
        Shown("HelicopterTexture", heli.transform, 0, 0, 0, "Helicopter");
        Make("Rotor", heli.transform, 0, 0.5f, 0, typeof(WingdCTRL)).GetComponent<WingdCTRL>().speed = 720;

        // Three coins worth 1, 3 and 5 go at z 10, 14 and 18, and their spots are named CoinSpot1,
        // CoinSpot3 and CoinSpot5.
        int[] values = { 1, 3, 5 };
        for (int n = 0; n < 3; n++)
        {
            GameObject coin = Pickup("CoinSpot" + values[n], "Coin", 0, 10 + 4 * n, typeof(CoinCTRL));
            coin.GetComponent<CoinCTRL>().coinValue = values[n];
            coin.AddComponent<Animation2d>();
            Animation collect = coin.AddComponent<Animation>();
            // The collect clip lasts half a second and ends by calling KillMe.
            collect.length = 0.5f;
            collect.AddEvent(0.5f, "KillMe");
            // The shadow sits 1 unit below the coin.
            Shown("Shadow", coin.transform, 0, -1, 0, "Coin/Shadow", typeof(ShadowController));
        }
        // The rest of the track, by z: chocolate at 24, glue at 40 with a collider 4 long, shield
        // at 56, and obstacles at 62 and at 80 with x 3.
        Pickup("ChocolateSpot", "Chocolate", 0, 24, typeof(ChocolateBoost));
        Pickup("GlueSpot", "Glue", 0, 40, typeof(GlueSlow), 4);
        Pickup("ShieldSpot", "ShieldPickup", 0, 56, typeof(ShieldCTRL));
        Pickup("ObstacleSpot", "Obstacle", 0, 62, typeof(RunHisAssOver));
        Pickup("ObstacleSpot2", "Obstacle", 3, 80, typeof(RunHisAssOver));

        // Both popups wait at y -100, far below the track at y 1.39.
        GameObject popup = Make("Popup", null, 0, -100, 0, typeof(popUp), typeof(Animation));
        Animation show = popup.GetComponent<Animation>();
        show.length = 2;
        // Both events fall at 2 seconds, with killMe added before next.
        show.AddEvent(2, "killMe");
        show.AddEvent(2, "next");
        Shown("PopupText", popup.transform, 0, 0, 0, "Popup/Text", typeof(popUpTextCTRL));
        Shown("PopupIcon", popup.transform, -1, 0, 0, "Popup/Icon", typeof(popUpIconCTRL));
        GameObject bonus = Make("PopupBonus", null, 0, -100, 0, typeof(popUpBonus), typeof(Animation));
        Animation flash = bonus.GetComponent<Animation>();
        flash.length = 1.5f;
        // The bonus popup gets only next at the end of its 1.5 seconds, with no killMe.
        flash.AddEvent(1.5f, "next");
        Shown("PopupBonusText", bonus.transform, 0, 0, 0, "PopupBonus/Text", typeof(popUpBonusCTRL));

        // The same pause button is also registered as a prefab with the same arguments.
        Gui("Pause_Button", null, 0, 0, "PauseEndLevel/Pause_Button", typeof(Pause_Start));
        Shown("Tree", Make("Hill1", null, -4, 0, 30).transform, 0, 0, 0, "Scenery/Tree", typeof(UpDown));
        Shown("Tree", Make("Hill2", null, 4, 0, 70).transform, 0, 0, 0, "Scenery/Tree", typeof(UpDown));
        Shown("Water", null, -6, 0, 20, "Scenery/Water", typeof(Animation2d));
        Gui("TimeIcon", null, 0, 0, "GUI/Time", typeof(PositionGUItexture));
        MusicMixer mixer = Make("Music", null, 0, 0, 0, typeof(MusicMixer)).GetComponent<MusicMixer>();
        // The mixer starts on its own with three 90-second tracks.
        mixer.m_autoStart = true;
        mixer.m_playlist = new AudioClip[3];
        for (int n = 0; n < 3; n++) mixer.m_playlist[n] = AudioClip.Create("Music/track" + n, 44100 * 90, 1, 44100, false);
    }

    static GameObject PauseScreen()
    {
        Transform screen = Make("Pause_Screen", null, 0, 0, 0).transform;
        Gui("Play", screen, 0, 0, "PauseEndLevel/Play_Button", typeof(Return_To_Level));
        Gui("LevelList", screen, 0, 0, "PauseEndLevel/Level_List", typeof(Return_To_Menu));
        Gui("Restart", screen, 0, 0, "PauseEndLevel/Restart_Button", typeof(Restart_Level_Script));
        // Help_Button takes the same place as the level list; its inset moves it right of it.
        Gui("Help", screen, 0, 0, "PauseEndLevel/Pause_Graphics/Help_Button", typeof(Help_Button)).GetComponent<GUITexture>().pixelInset = new Rect(260, 0, 40, 40);
        Gui("Mute", screen, 0, 0, "PauseEndLevel/Mute", typeof(Mute_UnMute));
        Gui("Preview", screen, 0, 0, "PauseEndLevel/Preview", typeof(Preview_Button));
        return screen.gameObject;
    }
}
