// The engine's part, as Unity cannot run here: builds the main scene in code, as its scene file would, and
// runs frames on typed commands.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// The MainControl made by the last Build; Command invokes its handlers and State reads its
    /// fields.
    /// </summary>
    public static MainControl main;
    /// <summary>
    /// The Character_Control object, whose position State reports.
    /// </summary>
    public static GameObject character;

    /// <summary>
    /// The main scene, its objects made in the order in which Awake runs. Its first frame has not run yet.
    /// </summary>
    public static MainControl Build()
    {
        // Empties the scene list, coroutines, clock and pending input, so each Build the tests run
        // starts from nothing; the game's own static flags are left as they are.
        Player.Reset();
        // Set before any Awake runs; the tests show that the back key pauses only on Android.
        Application.platform = RuntimePlatform.Android;
        // Managers come first because Player.Frame calls Awake in scene-list order, so each
        // manager sets its static instance before MainControl's Awake and Start run in the same
        // frame.
        new GameObject("CoinManager").AddComponent<CoinManager>();
        new GameObject("AdMobManager").AddComponent<AdMobManager>();
        GameObject effects = new GameObject("effectSoundManage");
        effectSoundManage effectSound = effects.AddComponent<effectSoundManage>();
        effectSound.touch = effects.AddComponent<AudioSource>();
        effectSound.touch2 = effects.AddComponent<AudioSource>();
        GameObject sound = new GameObject("SoundManager");
        sound.AddComponent<SoundManager>().bgm = sound.AddComponent<AudioSource>();
        GameObject realBGM = new GameObject("RealBGM");
        realBGM.AddComponent<RealBGM>().music = realBGM.AddComponent<AudioSource>();
        new GameObject("Main Camera").AddComponent<Camera>();
        character = new GameObject("Character");
        character.AddComponent<Character_Control>();

        main = new GameObject("MainControl").AddComponent<MainControl>();
        // Gives every public GameObject field that MainControl itself declares a new object named
        // after the field. DeclaredOnly keeps the inherited Component.gameObject field from being
        // replaced.
        foreach (FieldInfo field in typeof(MainControl).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(main, new GameObject(field.Name));
            }
        }
        main.GamePanel.AddComponent<Image>().enabled = false;
        // The Animator stub logs each trigger as "Animator <field name>: <trigger>", and the tests
        // count these lines.
        foreach (GameObject animated in new GameObject[] { main.GamePanel, main.Cursor, main.Tutorial1, main.RestartButton, main.RightButton, main.Obutton, main.Xbutton })
        {
            animated.AddComponent<Animator>();
        }
        // These fields are not GameObjects, so the loop above skipped them; each one gets its own
        // object.
        main.LoveText = new GameObject("LoveText").AddComponent<Text>();
        main.ShoeText = new GameObject("ShoeText").AddComponent<Text>();
        main.Panelshoes = new GameObject("Panelshoes").AddComponent<TextMesh>();
        // A mask of layer 8 only; the stub Physics.Raycast never reads the mask and always hits
        // the plane y = 0.
        main.Ground = 1 << 8;

        // The screen is 1080 x 1920; only the coordinate that MainControl reads matters.
        main.Ystandard2.transform.position = new Vector3(0, 100, 0);
        main.Ystandard1.transform.position = new Vector3(0, 300, 0);
        main.Ystandard.transform.position = new Vector3(0, 1500, 0);
        main.Standy.transform.position = new Vector3(0, 1700, 0);
        main.Standx.transform.position = new Vector3(300, 0, 0);
        main.Xstandard1.transform.position = new Vector3(100, 0, 0);
        main.Xstandard2.transform.position = new Vector3(300, 0, 0);
        main.Xstandard3.transform.position = new Vector3(500, 0, 0);

        // These start inactive and every other field object starts active; State lists the active
        // ones.
        foreach (GameObject hidden in new GameObject[] { main.GrayPanel, main.LeftButton, main.RightButton, main.Notgamecam, main.RestartButton, main.SettingButton, main.ExitButton, main.soundbutton, main.bgmbutton, main.Rightmoney, main.Obutton, main.Xbutton, main.FailPause })
        {
            hidden.SetActive(false);
        }
        return main;
    }

    /// <summary>
    /// Plays one typed command; false for one it does not know.
    /// </summary>
    public static bool Command(string line)
    {
        // Repeated spaces are dropped; a blank line gives an empty verb and falls through to
        // false.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        // A tap is a swipe that ends where it began: the release point is always taken from the
        // last two words. So "tap 540 900" releases at (540, 900), while "swipe 540 900 740 1100"
        // releases at (740, 1100). The press and the release fall in separate frames.
        if ((verb == "tap" && words.Length == 3) || (verb == "swipe" && words.Length == 5))
        {
            Player.Press(new Vector3(Number(words[1]), Number(words[2]), 0));
            Player.Frame();
            Player.Release(new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), 0));
        }
        else if (verb == "escape" && words.Length == 1)
        {
            // Frame consumes the key, so escape is held only for the frame run at the end of
            // Command.
            Player.Hold(KeyCode.Escape);
        }
        else if (verb == "click" && words.Length == 2)
        {
            // Finds only public methods without parameters; the DeclaringType check refuses
            // inherited ones such as ToString. An exception thrown by the handler comes back
            // wrapped in TargetInvocationException.
            MethodInfo handler = typeof(MainControl).GetMethod(words[1], Type.EmptyTypes);
            if (handler == null || handler.DeclaringType != typeof(MainControl))
            {
                return false;
            }
            handler.Invoke(main, null);
        }
        else if (verb == "wait" && words.Length == 2)
        {
            // Runs round(seconds × targetFrameRate) frames in all, the last one at the end of
            // Command. At a target of 30, "wait 0.2" gives 6 frames: 5 here and 1 after. A count
            // of 1 or less, as with the default target of -1, runs only that final frame.
            for (int frames = (int)Math.Round(Number(words[1]) * Application.targetFrameRate); frames > 1; frames--)
            {
                Player.Frame();
            }
        }
        else if (verb == "coin" && words.Length == 1)
        {
            CoinControl.nowcoin = true;
        }
        else if (verb == "goal" && words.Length == 1)
        {
            MainControl.Yalu = true;
        }
        else if (verb == "lastfade" && words.Length == 1)
        {
            LastStage.lastfade = true;
        }
        else
        {
            return false;
        }
        // Every known command ends on one frame, so its effect shows in the State printed after
        // it.
        Player.Frame();
        return true;
    }

    /// <summary>
    /// The invariant culture makes "0.2" parse the same under any locale; a word that is not a
    /// number throws FormatException.
    /// </summary>
    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    public static string State()
    {
        string tool = ClickiconControl.wallstate ? "wall" : ClickiconControl.boxstate ? "box" : "none";
        string state = "stage " + MainControl.nowStage + " open " + CoinManager.Instance.OpenS + " coins " + main.LoveText.text
            + " moves " + main.ShoeText.text + " walls " + MainControl.wallcount + " boxes " + MainControl.boxcount + " tool " + tool
            + " ongame " + MainControl.OnGame + " cursor " + main.Cursor.transform.position + " character " + character.transform.position + " active:";
        // Uses the same field list as Build and names only the objects whose own active flag is
        // on.
        foreach (FieldInfo field in typeof(MainControl).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            GameObject shown = field.GetValue(main) as GameObject;
            if (shown != null && shown.activeSelf)
            {
                state += " " + field.Name;
            }
        }
        return state;
    }

    static void Main()
    {
        // One frame first, so every behaviour's Awake and Start run before the first State is
        // printed.
        Build();
        Player.Frame();
        Console.WriteLine(State());
        string line;
        // Stops at the end of input or once Application.Quit has set quitting; the check comes
        // first, so no line is read after quitting.
        while (!Player.quitting && (line = Console.ReadLine()) != null)
        {
            if (!Command(line))
            {
                Console.WriteLine("usage: tap X Y | swipe X1 Y1 X2 Y2 | escape | click HANDLER | wait SECONDS | coin | goal | lastfade");
            }
            Console.WriteLine(State());
        }
    }
}
