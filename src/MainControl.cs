/*
 * Runs the level loop of a stage scene where each move costs a shoe. Awake builds the highest
 * opened stage, Stage instantiates a level prefab and sets its shoe, wall and box budgets, and
 * Update turns taps and swipes into cursor destinations, watches for failure and clears, and paces
 * interstitial ads. A clear travels through the Yalu and Yolu flags into YaluOn, which queues
 * WaitNextStage; arrows, restart and paid unlocks use the same WaitNextStage path, so every level
 * swap runs NextStage after a half-second delay. The static flags OnGame, CursorMove and nochage
 * and the wall and box counts are shared with other scripts, and OnGame decides whether input goes
 * to play or to the pause menu. Stage progress and currency live in CoinManager, which this class
 * saves before each swap and on exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MainControl : MonoBehaviour
{



    public static Vector3 Cursordestination;//커서 이동 경로
    public static bool CursorMove;//커서 이동
    public LayerMask Ground;//터치 가능 레이어
    public static bool OnGame;//게임 온, 오프, 일시정지 판단
    public static int Level;//스테이지 단계
    /// <summary>
    /// Cleared by Stage on every load and set to true when a tap on the ground dismisses Tutorial1.
    /// </summary>
    public static bool offtext;
    /// <summary>
    /// Read together with Yolu in Update: YaluOn runs only when both are true and nochage is false,
    /// and YaluOn clears both so that one clear is handled once.
    /// </summary>
    public static bool Yalu;
    /// <summary>
    /// Set to true by waitnochage one second after a stage load, unless Yalu is already true at
    /// that moment.
    /// </summary>
    public static bool Yolu;
    public GameObject GamePanel;//스테이지 클리어 시 표기물
    public GameObject GrayPanel;//일시 정지 인게임 밖에 생성되는 bg판 생성될 시 OnGame이 false로 됨
    public GameObject Cursor;//터치 커서
    GameObject temp; //스테이지 생성을 위한 오브젝트
    GameObject GameLevel; //스테이지
    public Text LoveText;//Stage 돈
    public Text ShoeText;//Stage 횟수
    public GameObject Cam;
    private int shoedata;
    /// <summary>
    /// Ystandard, Ystandard1, Ystandard2, Standy, Standx and the Xstandard objects are used only
    /// through transform.position, which Update compares directly with Input.mousePosition, so
    /// these objects must sit at screen-pixel coordinates for the touch regions to line up.
    /// </summary>
    public GameObject Ystandard;//터치 Standard값 높이면 클수록 더 위에까지 터치. 패널 UP
    public GameObject Ystandard1;
    public GameObject Ystandard2;
    public GameObject Standy;//Y값 높이면 더 위로 올라감.
    public GameObject Standx;//X값 낮추면 오른쪽으로 이동 가능 범위가 증가
    public GameObject Xstandard1;
    public GameObject Xstandard2;
    public GameObject Xstandard3;
    public GameObject Tutorial1;
    public GameObject LeftButton;//P왼쪽 화살표
    public GameObject RightButton;
    public GameObject Notgamecam;
    public GameObject RestartButton;
    public GameObject SettingButton;
    public GameObject ExitButton;
    public GameObject ShopButton;
    public GameObject soundbutton;
    public GameObject bgmbutton;
    public static int nowStage;//스테이지 변수
    /// <summary>
    /// Also written when the shoe count runs out, so Restartbutton reloads the stage that was
    /// current at the last pause or failure, not whatever nowStage holds later.
    /// </summary>
    private int pauseStage = 0;//일시정지 한 스테이지 변수
    /// <summary>
    /// Set to true by YaluOn before it queues the next stage and cleared by waitnochage one second
    /// after Stage runs, so a second clear during a swap does not queue another one.
    /// </summary>
    public static bool nochage;//스테이지 넘길 때 시간 벌기용 추측.
    public GameObject Rightmoney;//inGame money
    public static int adnum = 0;//ad 도입 횟수
    /// <summary>
    /// Lets the ad counter move at most once per stage load: set after adnum is counted or an ad is
    /// shown, cleared only by Stage.
    /// </summary>
    public static bool adstop;
    public GameObject Obutton;//끄기, 팝업시 네모박스 이거랑 두개 활성화 관리
    public GameObject Xbutton;//끄기
    public GameObject chapterText;
    /// <summary>
    /// Per-stage budgets set by Stage; a value of zero keeps the matching icon from being selected,
    /// and a boxcount of zero from stage 16 on shows adwoodbox.
    /// </summary>
    public static int boxcount;
    public static int wallcount;
    public GameObject Finger;//손가락 켜졌는지
    public TextMesh Panelshoes;//사용 Inven Shoes
    /// <summary>
    /// Set by the first Escape press on Android and cleared by pausewait 0.25 seconds after each
    /// PauseButton toggle.
    /// </summary>
    private bool pauseok;
    public GameObject lastf;//마지막 페이드인 아웃 용
    public GameObject FailPause;//술주정뱅이
    /// <summary>
    /// Cleared by Stage; while true, Update keeps adwoodbox hidden even when no boxes are left.
    /// </summary>
    public static bool adboxon;
    public GameObject adwoodbox;
    /// <summary>
    /// Screen positions in pixels of the press and release of the current touch; their difference
    /// tells a tap from a diagonal swipe.
    /// </summary>
    Vector2 inmouse;
    Vector2 outmouse;

    /// <summary>
    /// Prepares the scene before any Update: play flags are reset, encrypted prefs are set up
    /// before CoinManager is read, and the opened stage is built so nowStage and pauseStage both
    /// start at CoinManager.Instance.OpenS.
    /// </summary>
    void Awake()
    {






        Application.targetFrameRate = 30;
        Yalu = false;
        offtext = false;




        // Runs before the CoinManager calls below, which read saved progress.
        ZPlayerPrefs.Initialize("PLACEHOLDER_PASSWORD", "PLACEHOLDER_SALT");
        OnGame = true;
        CursorMove = false;
        CoinManager.Instance.LoadOpenS();
        // Stage also sets nowStage inside its switch, so the assignment after it only matters when
        // OpenS is outside 0 to 42 and no case matches.
        Stage(CoinManager.Instance.LoadOpenS());//시작 지점이 항상 open스테이지니까, 테스트를 위해 변경 가능하게 해놓은 듯. 이 다음부터는 그냥 Int형 바로 입력해도 됨
        nowStage = CoinManager.Instance.OpenS;
        pauseStage = CoinManager.Instance.OpenS;
        adnum = 0;
        pauseok = false;

        // lastf stays hidden until Update sees LastStage.lastfade become true.
        lastf.SetActive(false);
    }

    /// <summary>
    /// Builds stage s: per-stage UI and hint flags are reset, then the switch loads the prefab
    /// named Level plus the two-digit number from Resources, stores the instance in GameLevel, sets
    /// the shoe budget and the wall and box counts, and schedules Tutorialshow. For example, s = 18
    /// loads Level18 with 15 shoes, 6 walls and 0 boxes. A value outside 0 to 42 matches no case,
    /// so no level is built and nowStage keeps its value, but waitnochage still runs.
    /// </summary>
    void Stage(int s)
    {
        // Clearing adstop here lets the ad counter advance once more on this stage.
        adstop = false;
        Hintbutton.ohinton = false;
        offtext = false;
        Finger.SetActive(false);

        Tutorial1.SetActive(true);
        Hintbutton.hinton = false;

        adboxon = false;
        // Hidden on load; from stage 16 on, Update decides each frame whether to show it.
        adwoodbox.SetActive(false);

        switch (s)
        {
            case 0:
                nowStage = 0;
                temp = Resources.Load<GameObject>("Level00");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(1);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 1:
                nowStage = 1;
                temp = Resources.Load<GameObject>("Level01");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(2);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 2:
                nowStage = 2;
                temp = Resources.Load<GameObject>("Level02");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(5);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 3:
                nowStage = 3;
                temp = Resources.Load<GameObject>("Level03");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(6);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 4:
                nowStage = 4;
                temp = Resources.Load<GameObject>("Level04");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(2);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 5:
                nowStage = 5;
                temp = Resources.Load<GameObject>("Level05");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(5);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 6:
                nowStage = 6;
                temp = Resources.Load<GameObject>("Level06");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(4);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 7:
                nowStage = 7;
                temp = Resources.Load<GameObject>("Level07");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(4);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 8:
                nowStage = 8;
                temp = Resources.Load<GameObject>("Level08");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(7);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 9:
                nowStage = 9;
                temp = Resources.Load<GameObject>("Level09");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(6);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 10:
                nowStage = 10;
                temp = Resources.Load<GameObject>("Level10");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(14);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 11:
                nowStage = 11;
                temp = Resources.Load<GameObject>("Level11");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(10);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 12:
                nowStage = 12;
                temp = Resources.Load<GameObject>("Level12");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(5);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 13:
                nowStage = 13;
                temp = Resources.Load<GameObject>("Level13");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(13);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 14:
                nowStage = 14;
                temp = Resources.Load<GameObject>("Level14");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(3);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 15:
                nowStage = 15;
                temp = Resources.Load<GameObject>("Level15");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(25);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 16:
                nowStage = 16;
                temp = Resources.Load<GameObject>("Level16");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(5);
                // Only stage 16 turns on the Finger hint; choosing the wall icon in Update hides
                // it again.
                Finger.SetActive(true);
                wallcount = 1;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 17:
                nowStage = 17;
                temp = Resources.Load<GameObject>("Level17");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(5);
                wallcount = 1;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 18:
                nowStage = 18;
                temp = Resources.Load<GameObject>("Level18");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(15);
                wallcount = 6;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 19:
                nowStage = 19;
                temp = Resources.Load<GameObject>("Level19");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(9);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 20:
                nowStage = 20;
                temp = Resources.Load<GameObject>("Level20");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(13);
                wallcount = 0;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 21:
                nowStage = 21;
                temp = Resources.Load<GameObject>("Level21");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(15);
                wallcount = 2;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 22:
                nowStage = 22;
                temp = Resources.Load<GameObject>("Level22");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(23);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 23:
                nowStage = 23;
                temp = Resources.Load<GameObject>("Level23");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(8);
                wallcount = 0;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 24:
                nowStage = 24;
                temp = Resources.Load<GameObject>("Level24");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(6);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 25:
                nowStage = 25;
                temp = Resources.Load<GameObject>("Level25");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(24);
                wallcount = 0;
                boxcount = 3;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 26:
                nowStage = 26;
                temp = Resources.Load<GameObject>("Level26");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(8);
                wallcount = 1;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 27:
                nowStage = 27;
                temp = Resources.Load<GameObject>("Level27");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(7);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 28:
                nowStage = 28;
                temp = Resources.Load<GameObject>("Level28");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(15);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 29:
                nowStage = 29;
                temp = Resources.Load<GameObject>("Level29");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(16);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 30:
                nowStage = 30;
                temp = Resources.Load<GameObject>("Level30");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(32);
                wallcount = 1;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 31:
                nowStage = 31;
                temp = Resources.Load<GameObject>("Level31");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(25);
                wallcount = 1;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 32:
                nowStage = 32;
                temp = Resources.Load<GameObject>("Level32");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(17);
                wallcount = 1;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 33:
                nowStage = 33;
                temp = Resources.Load<GameObject>("Level33");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(30);
                wallcount = 3;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 34:
                nowStage = 34;
                temp = Resources.Load<GameObject>("Level34");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(27);
                wallcount = 0;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 35:
                nowStage = 35;
                temp = Resources.Load<GameObject>("Level35");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(15);
                wallcount = 0;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 36:
                nowStage = 36;
                temp = Resources.Load<GameObject>("Level36");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(21);
                wallcount = 1;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 37:
                nowStage = 37;
                temp = Resources.Load<GameObject>("Level37");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(25);
                wallcount = 3;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 38:
                nowStage = 38;
                temp = Resources.Load<GameObject>("Level38");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(30);
                wallcount = 1;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 39:
                nowStage = 39;
                temp = Resources.Load<GameObject>("Level39");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(27);
                wallcount = 1;
                boxcount = 2;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 40:
                nowStage = 40;
                temp = Resources.Load<GameObject>("Level40");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(75);
                wallcount = 5;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 41:
                nowStage = 41;
                temp = Resources.Load<GameObject>("Level41");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(18);
                wallcount = 0;
                boxcount = 1;
                StartCoroutine(Tutorialshow(nowStage));
                break;
            case 42:
                nowStage = 42;
                temp = Resources.Load<GameObject>("Level42");
                GameLevel = Instantiate(temp);
                CoinManager.Instance.SetShoedata(60);
                wallcount = 8;
                boxcount = 0;
                StartCoroutine(Tutorialshow(nowStage));
                break;





        }



        // Started for every value of s, including one that matched no case.
        StartCoroutine(waitnochage());
    }
    /// <summary>
    /// Waits one second after a stage load, then clears nochage so the next clear can be handled,
    /// and arms Yolu only if Yalu has not already been set by then.
    /// </summary>
    IEnumerator waitnochage()
    {
        yield return new WaitForSeconds(1f);
        nochage = false;
        if (!Yalu)
        {
            Yolu = true;
        }
    }

    void ShowTutorial(int a)
    {

    }
    /// <summary>
    /// Delays the ShowTutorial call by one second after the stage is built.
    /// </summary>
    IEnumerator Tutorialshow(int a)
    {
        yield return new WaitForSeconds(1f);
        ShowTutorial(a);
    }
    /// <summary>
    /// The half-second wait gives the tutorialoff animator trigger, set just before this coroutine
    /// starts, time to play before Tutorial1 is switched off.
    /// </summary>
    IEnumerator Tutorialoff()
    {
        yield return new WaitForSeconds(0.5f);
        Tutorial1.SetActive(false);
    }

    /// <summary>
    /// Runs every frame: refreshes the counters, consumes coin and clear signals, handles the
    /// Android back key, routes touches to movement or to the wall and box icons while OnGame is
    /// true, refreshes the stage arrows while paused, and checks for running out of shoes and for
    /// the ad cadence.
    /// </summary>
    void Update()
    {


        // The labels show CoinManager's FakeLove and FakeShoedata values, while the move and
        // failure checks below read Shoedata.
        LoveText.text = CoinManager.FakeLove.ToString();
        ShoeText.text = CoinManager.FakeShoedata.ToString();
        Panelshoes.text = CoinManager.FakeShoedata.ToString();

        if (LastStage.lastfade)
        {
            lastf.SetActive(true);
        }

        // nowcoin is cleared right after one addLove call, so each signal adds currency once.
        if (CoinControl.nowcoin)
        {
            CoinManager.Instance.addLove();
            CoinControl.nowcoin = false;
        }

        // On Android, the first Escape opens the pause menu. Escape in play again before pausewait
        // clears pauseok saves and returns to the start scene; while paused, OnGame is false and
        // Escape does nothing, so holding the key does not reach the second branch.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKey(KeyCode.Escape) && OnGame)
            {
                if (!pauseok)
                {
                    pauseok = true;
                    PauseButton();
                }
                else
                {
                    CoinManager.Instance.Savelove();
                    SceneManager.LoadScene("Start_Scene");
                }

            }
        }

        // nochage false means the one-second window after a stage load has passed and no swap is
        // already queued.
        if (Yalu && Yolu && !nochage)
        {
            YaluOn();
        }



        // While OnGame is true the in-game camera overlay is off and touches drive play; while
        // false, the pause menu arrows are refreshed instead.
        if (OnGame)
        {//Online

            Notgamecam.SetActive(false);
            if (Camera_Control.CameraZoom == false)
            {
                if (Input.GetMouseButtonDown(0))
                {//누른 시점
                    // The press position is kept only when no cursor move is pending, so a move in
                    // progress is not mixed with a new gesture.
                    if (CursorMove == false)
                    {
                        inmouse = Input.mousePosition;

                    }

                }

                // A mouse-up frame is handled here; the else-if below only runs on frames with a
                // press and no release, which is where the wall and box icons are chosen.
                if (Input.GetMouseButtonUp(0) && CursorMove == false)
                {//뗀 시점
                    //클릭한 방향에 블럭이 지정되면서 클릭에 따른 커서, 캐릭터의 이동표시 진행.
                    //이 변수는 캐릭터를 움직이는 UI위에서는 동작하지 않도록 해준다
                    outmouse = Input.mousePosition;

                    // && binds tighter than ||, so this is three regions: between Ystandard1 and
                    // Ystandard with Time.timeScale at 1, below Ystandard1 and above Ystandard2 to
                    // the right of Xstandard3, and above Ystandard up to Standy to the right of
                    // Standx. The timeScale check applies to the first region only.
                    if (Input.mousePosition.y < Ystandard.transform.position.y && Input.mousePosition.y > Ystandard1.transform.position.y && Time.timeScale == 1 || Input.mousePosition.y < Ystandard1.transform.position.y && Input.mousePosition.x > Xstandard3.transform.position.x && Input.mousePosition.y > Ystandard2.transform.position.y || Input.mousePosition.y > Ystandard.transform.position.y && Input.mousePosition.y < Standy.transform.position.y && Input.mousePosition.x > Standx.transform.position.x)
                    {//within the scope of processing~
                        if (!ClickiconControl.boxstate && !ClickiconControl.wallstate)//박스, 벽치기가 아닐때 입력처리
                        {
                            //이 상태가 아니면 아무 동작을 하지 않음.

                            Ray selectedPoint = Camera.main.ScreenPointToRay(Input.mousePosition);
                            //레이캐스팅 즉, 마우스 포인팅 위치에 레이저를 쏴 가상의 레이저가 무언가에 닿았는지 판단, 어딜 누르든 반응하는 시스템

                            RaycastHit hit;
                            //RaycastHit : 무언가에 충돌한 정보를 저장
                            if (Physics.Raycast(selectedPoint, out hit, Mathf.Infinity, Ground) && !Character_Control.OnMove)
                            {
                                // With no shoes left the gesture sets no destination, but a ground
                                // hit still dismisses the tutorial below.
                                if (CoinManager.Instance.Shoedata > 0)
                                { //캐릭터 체력때문에 기능되는 범위

                                    // Both axes within 50 pixels counts as a tap on the hit point;
                                    // for example a press at (100,100) and release at (130,120)
                                    // gives (30,20) and moves to the tapped spot.
                                    if (Mathf.Abs((outmouse - inmouse).x) < 50 && Mathf.Abs((outmouse - inmouse).y) < 50)
                                    {
                                        Cursordestination = hit.point;//커서의 목적지를 hit.point의 입력한 지점 위치로 해라
                                        Cursordestination.y = hit.point.y + 0.05f;//오브젝트에 닿으면 밀고 들어가지 못하게 해줌
                                        Character_Control.StartMove = true;
                                        CursorMove = true;
                                    }
                                    else if (outmouse.x - inmouse.x > 50 && outmouse.y - inmouse.y > 50)
                                    {
                                        Cursordestination = new Vector3(0, 0, 800);// z축으로 이동
                                    }
                                    else if (outmouse.x - inmouse.x < -50 && outmouse.y - inmouse.y > 50)
                                    {
                                        Cursordestination = new Vector3(-800, 0, 0);// -x축으로 이동
                                    }
                                    else
                                    {
                                        if ((outmouse - inmouse).x < -50 && (outmouse - inmouse).y < -50)
                                        {//터치 시작 지점이 끝을 점검하는 터치보다 왼쪽이면서 아래
                                            Cursordestination = new Vector3(0, 0, -800);// -z축으로 이동
                                        }
                                        if ((outmouse - inmouse).x > 50 && (outmouse - inmouse).y < -50)
                                        {
                                            Cursordestination = new Vector3(800, 0, 0);// x축으로 이동
                                        }
                                    }

                                    // Reached for taps and for every swipe case, so the cursor and
                                    // character are told to move whenever a shoe is left and the
                                    // ground was hit.
                                    Character_Control.StartMove = true;
                                    CursorMove = true;

                                }

                                // Runs for any ground hit regardless of shoes, so the first valid
                                // touch always hides the tutorial.
                                if (Tutorial1.activeSelf == true)
                                {
                                    Tutorial1.GetComponent<Animator>().SetTrigger("tutorialoff");
                                    offtext = true;
                                    StartCoroutine(Tutorialoff());
                                }
                            }
                        }
                        else
                        {
                            // While the wall or box mode is on, a release inside the play regions
                            // moves nothing and turns both modes off.
                            ClickiconControl.boxstate = false;
                            ClickiconControl.wallstate = false;
                        }

                    }

                }
                else if (Input.GetMouseButtonDown(0))
                {

                    // The icon bar lies between Ystandard2 and Ystandard1; a press there with
                    // Xstandard1 < x < Xstandard2 picks the wall and with Xstandard2 < x <
                    // Xstandard3 picks the box, and a press exactly on Xstandard2 picks neither.
                    if (Input.mousePosition.y < Ystandard1.transform.position.y && Input.mousePosition.y > Ystandard2.transform.position.y)
                    {
                        if (Input.mousePosition.x > Xstandard1.transform.position.x)
                        {
                            if (Input.mousePosition.x < Xstandard2.transform.position.x)
                            {
                                if (wallcount > 0)
                                {
                                    if (Finger.activeSelf == true)
                                    {
                                        Finger.SetActive(false);
                                    }//wall
                                    effectSoundManage.instance.playtouch();
                                    ClickiconControl.boxstate = false;
                                    // Selecting one mode clears the other, so at most one of
                                    // wallstate and boxstate is set from here.
                                    ClickiconControl.wallstate = true;
                                }
                            }
                            else if (Input.mousePosition.x > Xstandard2.transform.position.x)
                            {
                                if (Input.mousePosition.x < Xstandard3.transform.position.x)
                                {
                                    if (boxcount > 0)
                                    {//box
                                        effectSoundManage.instance.playtouch();
                                        ClickiconControl.wallstate = false;
                                        ClickiconControl.boxstate = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // From stage 16 on, adwoodbox is shown only when the box budget is used up and adboxon
            // is false.
            if (nowStage >= 16)
            {
                if (boxcount <= 0 && !adboxon)
                {
                    adwoodbox.SetActive(true);
                }
                else
                {
                    adwoodbox.SetActive(false);
                }
            }
            // CursorMove is set on the same release frame, so the cursor jumps and the sound plays
            // in that frame.
            if (CursorMove)
            {
                effectSoundManage.instance.playtouch2();
                CursorMoving();
            }


        }


        else if (!OnGame)
        {
            Notgamecam.SetActive(true);
            // The arrow state is recomputed every paused frame, since nowStage and OpenS can
            // change while the menu is open.
            if (!ShopManager.OnShop)
            {
                goleft();
                goright();
            }
        }

        // Runs every frame the condition holds, so OnGame stays false and FailPause stays shown
        // until something restores shoes or moves the character.
        if (CoinManager.Instance.Shoedata < 1 && !Character_Control.OnMove && !Character_Control.nowgoal)//신발 개수만큼 움직이는 게 게임의 핵심이기 때문에 신발이 하나도 없으면서 목표에 도달하지 못했다면 게임 오버
        {
            OnGame = false;
            pauseStage = nowStage;
            FailPause.SetActive(true);
        }

        // adnum is shared with YaluOn: the first five events only count, and the sixth shows an
        // interstitial and resets to zero. Here the sixth waits until the character stops; until
        // then adstop stays false and the check repeats each frame.
        if (CoinManager.Instance.Shoedata == 0 && CoinManager.Instance.okad == 0 && !adstop)
        {
            if (adnum < 5)
            {
                adnum++;
                adstop = true;
            }


            else if(!Character_Control.OnMove)
            {
                AdMobManager.Instance.ShowInterstitialAd();
                adnum = 0;
                adstop = true;
            }

        }

    }



    /// <summary>
    /// Moves the cursor marker to the chosen destination, replays its Click animation and clears
    /// CursorMove so it runs once per move.
    /// </summary>
    void CursorMoving()
    {
        Cursor.transform.position = Cursordestination;
        Cursor.GetComponent<Animator>().SetTrigger("Click");
        CursorMove = false;
    }

    #region 스테이지 버튼
    /// <summary>
    /// Toggles between play and the pause menu using OnGame; both branches start pausewait.
    /// </summary>
    public void PauseButton()
    {

        if (OnGame == false)
        {//OnGame이 false이면 Cursor, Mouse의 확대, 이동이 막힘

            // Resuming hides every menu control and shows the shop button, leaving the screen as
            // it is in play.
            LeftButton.SetActive(false);
            RightButton.SetActive(false);
            ExitButton.SetActive(false);
            SettingButton.SetActive(false);
            RestartButton.SetActive(false);
            RestartButton.GetComponent<Animator>().enabled = false;
            soundbutton.SetActive(false);
            bgmbutton.SetActive(false);

            ShopButton.SetActive(true);
            SoundControl.onset = false;

            GrayPanel.SetActive(false);

            Obutton.SetActive(false);
            Xbutton.SetActive(false);
            Rightmoney.SetActive(false);
            OnGame = true;
            // pausewait re-arms the Escape key 0.25 seconds later.
            StartCoroutine(pausewait());
        }

        else if (OnGame == true)
        {//OnGame == false -> 실생활 메뉴
            OnGame = false;
            // Recorded so Restartbutton reloads this stage.
            pauseStage = nowStage;

            GrayPanel.SetActive(true);
            ShopButton.SetActive(false);
            RestartButton.GetComponent<Animator>().enabled = true;
            RestartButton.SetActive(true);
            SettingButton.SetActive(true);
            ExitButton.SetActive(true);
            LeftButton.SetActive(true);
            RightButton.SetActive(true);

            StartCoroutine(pausewait());
        }


    }

    /// <summary>
    /// Clears pauseok 0.25 seconds after a toggle so a later Escape press is treated as a new first
    /// press.
    /// </summary>
    IEnumerator pausewait()
    {
        yield return new WaitForSeconds(0.25f);
        pauseok = false;
    }


    /// <summary>
    /// The left arrow is hidden on stage 0, matching ClickLeft, which only steps back when nowStage
    /// is above 0.
    /// </summary>
    void goleft()
    {
        if(nowStage < 1)
        {
            LeftButton.SetActive(false);
        }


        else
        {
            LeftButton.SetActive(true);
        }
    }


    /// <summary>
    /// On the highest opened stage the arrow and its cost label show only while nowStage is 41 or
    /// lower, since 42 is the last stage built by Stage. Below OpenS the arrow shows without the
    /// cost, and above OpenS it is hidden while Rightmoney is left as it was.
    /// </summary>
    void goright()
    {
        if (nowStage == CoinManager.Instance.OpenS)
        {
            if (nowStage <= 41)
            {
                RightButton.SetActive(true);
                Rightmoney.SetActive(true);
            }
            else
            {
                RightButton.SetActive(false);
                Rightmoney.SetActive(false);
            }

        }

        else if (nowStage < CoinManager.Instance.OpenS)
        {
            RightButton.SetActive(true);
            Rightmoney.SetActive(false);
        }

        else
        {
            RightButton.SetActive(false);
        }

    }


    /// <summary>
    /// Handles one stage clear: both flags are cleared so it does not repeat, the End panel
    /// animation plays, the shared ad counter advances, and the next stage is queued.
    /// </summary>
    void YaluOn()
    {
        Yalu = false;
        Yolu = false;
        GamePanel.GetComponent<Image>().enabled = true;
        GamePanel.GetComponent<Animator>().SetTrigger("End");
        if (CoinManager.Instance.okad == 0 && !adstop)
        {
            // Unlike the out-of-shoes check in Update, this path shows the sixth-event ad without
            // waiting for the character to stop.
            if (adnum < 5)
            {
                adnum++;
                adstop = true;
            }

            else
            {
                AdMobManager.Instance.ShowInterstitialAd();
                adnum = 0;
                adstop = true;
            }

        }

        // nochage is already false whenever Update calls this, and setting it here blocks another
        // swap until waitnochage clears it after the next load.
        if (nochage == false)
        {
        nochage = true;


        if (nowStage == CoinManager.Instance.OpenS)
        {

            // Clearing the highest opened stage opens the next one before loading it; at 42 the
            // same stage is saved and reloaded. For example, with nowStage and OpenS both 5,
            // addOpenS runs and the value OpenS holds afterwards is loaded.
            if (CoinManager.Instance.OpenS < 42)
            {
                CoinManager.Instance.addOpenS();
                CoinManager.Instance.Savelove();

                StartCoroutine(WaitNextStage(CoinManager.Instance.OpenS));
            }
            else
            {
                CoinManager.Instance.Savelove();
                StartCoroutine(WaitNextStage(CoinManager.Instance.OpenS));
            }


        }

        else if (nowStage < CoinManager.Instance.OpenS)
        {
            nowStage = nowStage + 1;
            StartCoroutine(WaitNextStage(nowStage));
        }
        }

    }



    /// <summary>
    /// Destroy must come before Stage, because Stage replaces the GameLevel reference and the old
    /// level instance could no longer be reached afterwards.
    /// </summary>
    void NextStage(int a)
    {



        Destroy(GameLevel);
        CoinManager.Instance.Savelove();
        Stage(a);

    }
    #region 아예 게임 끄기 버튼
    /// <summary>
    /// Shows the confirm and cancel buttons for leaving the game.
    /// </summary>
    public void Exitbutton()
    {
        Obutton.SetActive(true);
        Xbutton.SetActive(true);
    }

    /// <summary>
    /// Progress is saved before quitting.
    /// </summary>
    public void ClickObutton()
    {
        CoinManager.Instance.Savelove();
        Application.Quit();
    }

    /// <summary>
    /// Plays the close animations on both buttons and hides them through WaitEnd.
    /// </summary>
    public void ClickXbutton()
    {
        Obutton.GetComponent<Animator>().SetTrigger("Oe");
        Xbutton.GetComponent<Animator>().SetTrigger("Xe");
        StartCoroutine(WaitEnd());
    }

    /// <summary>
    /// The half-second wait lets the Oe and Xe animations play before the buttons are switched off.
    /// </summary>
    IEnumerator WaitEnd()
    {
        yield return new WaitForSeconds(0.5f);
        Obutton.SetActive(false);
        Xbutton.SetActive(false);
    }





    #endregion

    #region 재시작 버튼
    /// <summary>
    /// Restarts the stage stored in pauseStage: the menu is hidden right away, the level is rebuilt
    /// after half a second, and OnGame becomes true through waitRestart after the same delay.
    /// </summary>
    public void Restartbutton()
    {
        // Stage calls SetShoedata with its own budget when the level is rebuilt, so this 10 holds
        // only until then.
        CoinManager.Instance.SetShoedata(10);
        SoundManager.instance.stopBGM();
        RealBGM.instance.stopMusic();


        GamePanel.GetComponent<Image>().enabled = true;
        GamePanel.GetComponent<Animator>().SetTrigger("End");

        StartCoroutine(WaitNextStage(pauseStage));

        LeftButton.SetActive(false);
        RightButton.SetActive(false);
        ExitButton.SetActive(false);
        RestartButton.SetActive(false);
        RestartButton.GetComponent<Animator>().enabled = false;
        SettingButton.SetActive(false);
        soundbutton.SetActive(false);
        bgmbutton.SetActive(false);
        SoundControl.onset = false;
        ShopButton.SetActive(true);

        GrayPanel.SetActive(false);


        Obutton.SetActive(false);
        Xbutton.SetActive(false);//나가기 취소 버튼
        Rightmoney.SetActive(false);

        StartCoroutine(waitRestart());
    }

    /// <summary>
    /// Play resumes half a second after restart, the same delay WaitNextStage uses before
    /// rebuilding the level.
    /// </summary>
    IEnumerator waitRestart()
    {
        yield return new WaitForSeconds(0.5f);
        OnGame = true;
    }
    #endregion

    #region 화살표 버튼
    /// <summary>
    /// Steps back one stage, which is always allowed above stage 0 and costs nothing.
    /// </summary>
    public void ClickLeft()
    {
        if (nowStage > 0)
        {
            CoinManager.Instance.SetShoedata(10);
            SoundManager.instance.stopBGM();
            RealBGM.instance.stopMusic();

            GamePanel.GetComponent<Image>().enabled = true;
            GamePanel.GetComponent<Animator>().SetTrigger("End");

            nowStage -= 1;
            StartCoroutine(WaitNextStage(nowStage));
        }
    }

    /// <summary>
    /// Below OpenS the step is free; on the highest opened stage below 42 it costs 20 Love and
    /// opens the next stage, and with less than 20 the arrow plays its Notright animation. For
    /// example, 35 Love becomes 15 after the unlock.
    /// </summary>
    public void ClickRight()
    {
        if (nowStage < CoinManager.Instance.OpenS)
        {
            CoinManager.Instance.SetShoedata(10);
            SoundManager.instance.stopBGM();
            RealBGM.instance.stopMusic();

            GamePanel.GetComponent<Image>().enabled = true;
            GamePanel.GetComponent<Animator>().SetTrigger("End");

            nowStage += 1;
            StartCoroutine(WaitNextStage(nowStage));
        }
        else if (nowStage == CoinManager.Instance.OpenS && CoinManager.Instance.OpenS < 42)
        {
            if (CoinManager.Instance.Love >= 20)
            {
                CoinManager.Instance.lesslove(20);
                CoinManager.Instance.addOpenS();
                CoinManager.Instance.Savelove();
                CoinManager.Instance.SetShoedata(10);

                GamePanel.GetComponent<Image>().enabled = true;
                GamePanel.GetComponent<Animator>().SetTrigger("End");

                nowStage += 1;
                StartCoroutine(WaitNextStage(nowStage));
            }
            else
            {
                RightButton.GetComponent<Animator>().SetTrigger("Notright");
            }
        }
    }


    /// <summary>
    /// Every caller sets the GamePanel End trigger first, and the half-second wait gives that
    /// animation time before NextStage swaps the level; bgmon is cleared after the new stage is
    /// built.
    /// </summary>
    IEnumerator WaitNextStage(int a)
    {
        yield return new WaitForSeconds(0.5f);
        NextStage(a);
        SoundManager.bgmon = false;
    }
    #endregion
    #endregion
}
