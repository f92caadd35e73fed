/*
 * Runs one menu scene by switching Unity UI canvases on and off, moving between the main car
 * screen, upper bar, shop, tasks, settings, career lists, upgrade, mod, maintain, daily login and
 * exit prompt, and it keeps every piece of progress in PlayerPrefs. Start reads coins, diamonds,
 * per-round star counts, task flags, the daily login flag and upgrade levels, then paints each
 * panel once. Button handlers change those keys and rewrite the matching labels directly, so later
 * screens and the next Start read the stored keys rather than the fields. Stat bars animate
 * through InvokeRepeating callbacks that step sliders one unit per tick toward target fields and
 * cancel themselves. Unity Ads supplies the free-coin, race-start and exit ads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


/// <summary>
/// Every public reference below is expected to be assigned in the Inspector. Start dereferences
/// most of them without null checks, and an exception in Start ends it at that point, so one
/// missing canvas, text or array entry leaves every panel painted later in Start in its scene state
/// and stops the stat bar animation from being scheduled.
/// </summary>
public class ManagerNew : MonoBehaviour
{
    /// <summary>
    /// When resetPlayerPrefs is ticked, Start wipes every stored key before anything is read.
    /// CoinstoAdd is applied after the wipe, so a reset with CoinstoAdd set to 2,000 leaves a
    /// balance of exactly 2,000 and everything else at its PlayerPrefs default of 0.
    /// </summary>
    [Space(10f)]
    public bool resetPlayerPrefs;
    /// <summary>
    /// Added to the stored coins on every Start, not once per install, so a value of 500 grows the
    /// balance by 500 each time this scene loads, including each return from a race.
    /// </summary>
    public int CoinstoAdd;

    /// <summary>
    /// UnityAdsID is the game ID that RequestAd passes to Advertisement.Initialize during Start;
    /// the rewarded, race-start and exit ads all depend on that call having been made first.
    /// </summary>
    [Space(10f)]
    [Header("ads info here")]
    [Space(10f)]
    public string UnityAdsID;
    public string InterstitialID;
    /// <summary>
    /// FreeCoins keeps its scene state until Update finds the rewarded placement ready and
    /// activates it; FreeCoinsGet hides it again as soon as the video is requested.
    /// </summary>
    public GameObject FreeCoins;


    /// <summary>
    /// The navigation methods find the current screen by testing these enabled flags in a fixed
    /// order and acting on the first one that is on, so only one content canvas should be enabled
    /// at a time; with two on, the one tested first decides where a button leads.
    /// </summary>
    [Space(10f)]
    [Header("All Canvases Here")]
    [Space(10f)]
    public Canvas MainCanvas;
    /// <summary>
    /// UpperBarCanvas stays visible over the shop, career and upgrade screens but is hidden while
    /// the task, settings, maintain, daily login, exit and loading canvases are up; each of those
    /// screens' own close methods (TaskBackButton, SettingCanvasBack, MaintainCanvasClose,
    /// DailyLoginBack, ExitGameDecline) turns it back on.
    /// </summary>
    public Canvas UpperBarCanvas, DailyLoginCanvas, ShopCanvas, SettingCnavas, CarrerCanvas, CarrerSubCanvas, DailyTaskCanvas, UpgradeCanvas, ModCanvas, loadingCanvas, MaintainCanvas,ExitGameCanvas;

    
    //MAINTAIN CANVAS WORK STARTED
    [Header("Maintain Canvas Work Start Here")]
    [Space(10f)]
    public Slider maintainSlider;
    /// <summary>
    /// CarRepairText shows a countdown taken from maintainSlider, half the slider value as minutes,
    /// and CarRepairStatus the animated status line; both are rewritten on every tick of the two
    /// maintain invokes and reset by MaintainCanvasOpen.
    /// </summary>
    public Text CarRepairText, CarRepairStatus;

    //Upgrade Canvas Wrrk Started Here
    [Header("Upgrade Canvas Work Start Here")]
    [Space(10f)]
    public Slider TopSpeedSlider;
    /// <summary>
    /// cardUpgradeSliderController moves these four sliders one unit per tick toward
    /// PreviousSpeedValue, PreviousNosValue, PreviousAccValue and PreviousHandlingValue. The
    /// upgrade and maintain close paths set them back to 0 so the next visit to the upgrade screen
    /// animates them up from zero again.
    /// </summary>
    public Slider NosSlider, AccSlider, HandlingSlider;
    public Text TopSpeedLevelText, NosLevelText, AccLevelText, HandlingLevelText;
    /// <summary>
    /// The Previos texts are overwritten with the live slider value while the animation runs, so
    /// they count up or down and finish on the same number that Start or the last purchase wrote
    /// into them.
    /// </summary>
    public Text TopSpeedPreviosText, NosPreviosText, AccPreviosText, HandlingPreviosText;
    public Text TopSpeedNextText, NosNextText, AccNextText, HandlingNextText;
    /// <summary>
    /// Price texts only display a number. Each upgrade method charges its own hard-coded amount,
    /// which for every level currently equals the text that Start or the previous purchase wrote
    /// for that level.
    /// </summary>
    public Text TopSpeedPriceText, NosPriceText, AccPriceText, HandlingPriceText;
    public Text MaxLevelPriceText;
    /// <summary>
    /// Targets for the upgrade slider animation, set from the stored level by Start and by each
    /// purchase: 230 to 260 for speed, 300 to 350 for acceleration and handling, 400 to 480 for
    /// nitro. A slider at 0 therefore needs up to 400 ticks to reach its target.
    /// </summary>
    private int PreviousSpeedValue, PreviousAccValue, PreviousNosValue, PreviousHandlingValue;

    [Space(10f)]
    //MOD SHOP CANVAS WORK STARTED
    [Header("Mod Canvas Work Start Here")]
    [Space(10f)]
    public Text ApplyButtonText;
    /// <summary>
    /// PaintButton and WheelButton form the top level of the mod screen and SubPaintButtons the
    /// second level; PaintButtonMethod swaps the first for the second and the back button swaps
    /// them back.
    /// </summary>
    public GameObject PaintButton, WheelButton;
    public GameObject[] SubPaintButtons;
    /// <summary>
    /// Of the lock and boundary objects, PaintButtonMethod changes Lock4 and OuterBoundy4, and only
    /// when the car 0 name is showing; the other objects keep whatever state the scene gives them.
    /// </summary>
    public GameObject Lock1, Lock2, Lock3, Lock4, Lock5, Lock6, Lock7, Lock8, Lock9, Lock10;
    public GameObject OuterBoundy1, OuterBoundy2, OuterBoundy3, OuterBoundy4, OuterBoundy5, OuterBoundy6, OuterBoundy7, OuterBoundy8, OuterBoundy9, OuterBoundy10;
    /// <summary>
    /// Tracks the mod screen's depth: 0 while its top-level buttons show, 1 after PaintButtonMethod
    /// opens the paint sub-buttons. UpperBarCanvasBackButton reads it to step back one level
    /// instead of leaving the mod canvas, and resets it to 0 when it does.
    /// </summary>
    private int modcanvasremember = 0;

    //DAILY TASK CANVAS WORK STARTED
    [Header("Tasks Work Start Here")]
    [Space(10f)]
    public Sprite CompletetaskSprite;
    /// <summary>
    /// tickImage marks a task whose goal is met, whether or not its reward has been claimed;
    /// CompletetaskSprite replaces the card background only once the reward is claimed, either by
    /// the claim method or when Start finds the stored flag already set.
    /// </summary>
    public Sprite untickImage, tickImage;
    /// <summary>
    /// A task button becomes interactable in Start when its goal is met and its stored flag is
    /// still 0; claiming it stores the flag as 1 and disables the button, so it cannot pay twice.
    /// </summary>
    public Button task1, task2, task3, task4, task5, task6, task7, task8, task9, task10;
    public Image TaskImage1, TaskImage2, TaskImage3, TaskImage4, TaskImage5, TaskImage6, TaskImage7, TaskImage8, TaskImage9, TaskImage10;
    public Image BackTaskImage1, BackTaskImage2, BackTaskImage3, BackTaskImage4, BackTaskImage5, BackTaskImage6, BackTaskImage7, BackTaskImage8, BackTaskImage9, BackTaskImage10;

    //UPPER BAR
    [Header("UpperBar Work Start Here")]
    [Space(10f)]
    public int TotalNumberOfStars, TotalNumberOfCoins, TotalNumberOfDiamonds;
    /// <summary>
    /// The three totals are filled from PlayerPrefs in Start and refreshed by the task claims. Coin
    /// purchases, ad rewards and the daily login reward rewrite the labels straight from
    /// PlayerPrefs without touching these fields, so the fields can differ from the stored balance
    /// after those actions.
    /// </summary>
    public Text TotalCoinsText, TotalDiamondsText, TotalStarsTexts;
    /// <summary>
    /// RedDitSignTask is shown by Start whenever a task is claimable and hidden by either claim
    /// method.
    /// </summary>
    public GameObject RedDitSignTask;
    /// <summary>
    /// Records the screen that was left when the task, shop or settings canvas opened: 0 main, 1
    /// daily login, 2 shop, 3 career, 4 career sub, 5 daily task, 6 upgrade, 7 mod. The back
    /// methods switch on it to re-enable that screen. It starts at 0, so before any recording a
    /// back press returns to the main canvas.
    /// </summary>
    int LastCanvasOpenedRecord;

    //SHOP CANVAS
    [Header("ShopCanvas Work Start Here")]
    [Space(10f)]
    public GameObject GemsContainer;
    /// <summary>
    /// GemsButton and BundlesButton show one container and hide the other, and give the matching
    /// tab image the selected sprite while the other tab gets the unselected one.
    /// </summary>
    public GameObject BundleContainer;
    public Sprite ShopSelectedSprite, ShopUnselectedSprite;
    public Image ShopGemsButton, ShopBundleButton;

    //MAIN CANVAS
    [Space(10f)]
    [Header("MainCanvas Work Start Here")]
    [Space(10f)]
    public Sprite backRed;
    /// <summary>
    /// backUpper switches to backBlue whenever the main canvas is left and back to backRed whenever
    /// a path returns to it, so its sprite tells which side of the menu is showing.
    /// </summary>
    public Sprite backBlue;
    public Image backUpper;
    /// <summary>
    /// Four category tabs cover the seven cars: cars 0 and 1 highlight tab 0, cars 2 and 3 tab 1,
    /// cars 4 and 5 tab 2 and car 6 tab 3. The matching text turns blue and the other three white,
    /// and both browse methods follow this grouping.
    /// </summary>
    public Sprite SelectedSpriteButtonCarType, UnSelectedSpriteButtonCarType;
    public Image[] CarTypeButtons;
    public Text[] CarTypeTexts;
    /// <summary>
    /// Indexed like Cars, but only entries 1 to 6 are read, to label the price of a locked car. The
    /// amount actually charged is fixed inside MainCanvasUnlockCar, so changing an entry here
    /// changes only the label, not what the purchase takes.
    /// </summary>
    public int[] carPrices;
    /// <summary>
    /// Paths that return to the main, upgrade or mod screen enable DViewScene and disable
    /// ridCamera; opening the shop, task, settings or career screen does the reverse, and the two
    /// are always switched together.
    /// </summary>
    public GameObject DViewScene, ridCamera;
    /// <summary>
    /// Repeat interval and first delay, in seconds, for every slider animation. The upgrade screen
    /// uses an eighth of both, purchases divide them by 1.2 and the maintain countdown uses a
    /// quarter of the interval. InvokeRepeating runs on scaled time, so these are only honoured
    /// while Time.timeScale is above 0.
    /// </summary>
    public float carDetailSliderRepeatRate;
    public float carDetailSliderTime;
    /// <summary>
    /// Seven car models arranged in a ring. The browse methods find the active one through
    /// activeSelf and swap it for its neighbour, so exactly one entry should be active at a time.
    /// Index 0 is always usable; index n from 1 to 6 is unlocked when the PlayerPrefs key made of
    /// "car" and n holds a nonzero value.
    /// </summary>
    [SerializeField]
    public GameObject[] Cars;

    public GameObject RemoveAdsButton;
    /// <summary>
    /// CarLockImage and CarUnlockContainer are shown, and the upgrade, mod and maintain buttons
    /// hidden and play disabled, whenever the browse methods land on a car whose unlock key is 0;
    /// MainCanvasUnlockCar reverses all of that after a successful purchase.
    /// </summary>
    public GameObject CarLockImage, CarUnlockContainer;
    public Text unlockCarPriceText;
    public GameObject UpgradeButton;
    public GameObject ModShopButton, MaintainButton, PlayButton;
    /// <summary>
    /// Main-screen stat bars shown as percentages; cardetailsliderController moves them toward
    /// currentTopSpeed, currentAcc, currentNos and currentHandle and writes the value plus "%" into
    /// the four labels.
    /// </summary>
    public Slider CarTopSpeedSlider, CarAccSlider, CarNosSlider,CarHandleSlider;
    public Text CarNameText, CarTopSpeedText;
    public GameObject GuideContainer,Girl;
    public Text topspeedText, AccText, NosText, HandleText;
    /// <summary>
    /// Targets for the four main-screen bars. For car 0 they follow the stored upgrade levels:
    /// speed is 23 plus 7 per level, acceleration and handling 30 plus 7, nitro 40 plus 7, so
    /// handling at level 2 targets 44. Other cars use fixed values set by the browse methods.
    /// </summary>
    private int currentTopSpeed, currentAcc, currentNos, currentHandle;


    //DAILY LOGIN REWARD 
    [Header("DailyLoginCanvas Work Start Here")]
    [Space(10f)]
    public GameObject ClaimButton;
    /// <summary>
    /// EmptyTickImage and TickImage are the two states of the small daily-login ticks; Start marks
    /// one or two small ticks with TickImage depending on whether the first reward has been
    /// claimed.
    /// </summary>
    public Sprite EmptyTickImage, TickImage;
    /// <summary>
    /// Only the day-one large tick, the first two small ticks and the first background are changed
    /// by Start and the claim method; the other days keep their scene state.
    /// </summary>
    public Image GreenTickOneLarge, GreenTickTwoLarge, GreenTickThreeLarge, GreenTickFourLarge, GreenTickFiveLarge, GreenTickSixLarge;
    public Image GreenTickOneSmall, GreenTickTwoSmall, GreenTickThreeSmall, GreenTickFourSmall, GreenTickFiveSmall, GreenTickSixSmall;
    public Image DailyLoginbackground1, DailyLoginbackground2, DailyLoginbackground3, DailyLoginbackground4, DailyLoginbackground5, DailyLoginbackground6;

    //CARREER CANVAS
    [Space(10f)]
    [Header("CarrerCanvas Work Start Here")]
    public GameObject[] AllChallangesButtons;
    public Text AmateruChallengeText;
    public Text UrbanRivalText, ClubLeagueText, ProfessionalChampionshipText, ClassicMasterText;
    

    //SETTING STARTS HERE
    [Space(10f)]
    [Header("Settings Work Start Here")]
    public Sprite blurLow, blurHigh, QualityLow, QualityHigh;
    /// <summary>
    /// The blur and quality settings exist only as these two images: each toggle compares the
    /// current sprite reference and swaps it, and nothing is stored, so both return to their scene
    /// sprites the next time the scene loads.
    /// </summary>
    public Image blurImage,QualityImage;
    /// <summary>
    /// Volumes are stored as whole numbers and applied as slider value divided by 100; the first
    /// run stores 100 for both, which maps to full volume on the next Start.
    /// </summary>
    public Slider SoundSlider, MusicSlider;
    public AudioSource MusicAudioSource, SoundsAudioSource;
    private float musicvolume, soundvolume;


    //Carrer Sub Canvas
    [Header("CarrerSubCanvas Work Start Here")]
    [Space(10f)]
    public RoundOPner loadlevelScript;
    /// <summary>
    /// FillDot and EmptyDot are the two states CarrerScrollDotController gives dots 2 to 4 from the
    /// scrollbar position; dot1 keeps its scene sprite.
    /// </summary>
    public Sprite EmptyDot, FillDot;
    public Image dot1, dot2, dot3, dot4;
    public Scrollbar scrollcontainer;
    /// <summary>
    /// Both labels show the star total over 39, which is thirteen rounds at three stars each,
    /// matching the thirteen star keys Start adds up.
    /// </summary>
    public Text TotalNumberOfStarCarrerSub, TotalNumberOfStarCarrer;
    /// <summary>
    /// Each array holds the three star images of one round, filled from index 0 upward in Start by
    /// that round's stored star count. Start fills only the Amateur arrays, from keys around1 to
    /// around13; index 13 of each group and the other groups keep their scene sprites.
    /// </summary>
    [Space(5f)]
    //Stars AmeatuerChallege Water
    public GameObject[] AmateurLevelOneStars = new GameObject[3],AmateurLevelTwoStars = new GameObject[3], AmateurLevelThreeStars = new GameObject[3], AmateurLevelFourStars = new GameObject[3],
        AmateurLevelFiveStars = new GameObject[3], AmateurLevelSixStars = new GameObject[3], AmateurLevelSevenStars = new GameObject[3], AmateurLevelEightStars = new GameObject[3],
        AmateurLevelNineStars = new GameObject[3], AmateurLevelTenStars = new GameObject[3], AmateurLevelElevenStars = new GameObject[3], AmateurLevelTewelveStars = new GameObject[3],
        AmateurLevelThirteenStars = new GameObject[3], AmateurLevelFourteenStars = new GameObject[3];

    //STARS URBAN LEVEL
    public GameObject[] UrbanLevelOneStars = new GameObject[3], UrbanLevelTwoStars = new GameObject[3], UrbanLevelThreeStars = new GameObject[3], UrbanLevelFourStars = new GameObject[3],
      UrbanLevelFiveStars = new GameObject[3], UrbanLevelSixStars = new GameObject[3], UrbanLevelSevenStars = new GameObject[3], UrbanLevelEightStars = new GameObject[3],
      UrbanLevelNineStars = new GameObject[3], UrbanLevelTenStars = new GameObject[3], UrbanLevelElevenStars = new GameObject[3], UrbanLevelTewelveStars = new GameObject[3],
      UrbanLevelThirteenStars = new GameObject[3], UrbanLevelFourteenStars = new GameObject[3];

    //CLUB LEAUGUE
    public GameObject[] ClubLevelOneStars = new GameObject[3], ClubLevelTwoStars = new GameObject[3], ClubLevelThreeStars = new GameObject[3], ClubLevelFourStars = new GameObject[3],
      ClubLevelFiveStars = new GameObject[3], ClubLevelSixStars = new GameObject[3], ClubLevelSevenStars = new GameObject[3], ClubLevelEightStars = new GameObject[3],
      ClubLevelNineStars = new GameObject[3], ClubLevelTenStars = new GameObject[3], ClubLevelElevenStars = new GameObject[3], ClubLevelTewelveStars = new GameObject[3],
      ClubLevelThirteenStars = new GameObject[3], ClubLevelFourteenStars = new GameObject[3];


    //PROFESSIONAL LEVELS
    public GameObject[] ProfessionalLevelOneStars = new GameObject[3], ProfessionalLevelTwoStars = new GameObject[3], ProfessionalLevelThreeStars = new GameObject[3], ProfessionalLevelFourStars = new GameObject[3],
      ProfessionalLevelFiveStars = new GameObject[3], ProfessionalLevelSixStars = new GameObject[3], ProfessionalLevelSevenStars = new GameObject[3], ProfessionalLevelEightStars = new GameObject[3],
      ProfessionalLevelNineStars = new GameObject[3], ProfessionalLevelTenStars = new GameObject[3], ProfessionalLevelElevenStars = new GameObject[3], ProfessionalLevelTewelveStars = new GameObject[3],
      ProfessionalLevelThirteenStars = new GameObject[3], ProfessionalLevelFourteenStars = new GameObject[3];

    //CLASSIC LEVELS
    public GameObject[] ClassicLevelOneStars = new GameObject[3], ClassicLevelTwoStars = new GameObject[3], ClassicLevelThreeStars = new GameObject[3], ClassicLevelFourStars = new GameObject[3],
      ClassicLevelFiveStars = new GameObject[3], ClassicLevelSixStars = new GameObject[3], ClassicLevelSevenStars = new GameObject[3], ClassicLevelEightStars = new GameObject[3],
      ClassicLevelNineStars = new GameObject[3], ClassicLevelTenStars = new GameObject[3], ClassicLevelElevenStars = new GameObject[3], ClassicLevelTewelveStars = new GameObject[3],
      ClassicLevelThirteenStars = new GameObject[3], ClassicLevelFourteenStars = new GameObject[3];
    /// <summary>
    /// FillStarImage is the only sprite Start writes into star images; no path writes an empty
    /// star, so every star is expected to begin empty in the scene.
    /// </summary>
    public Sprite FillStarImage;

    /// <summary>
    /// Round buttons for the amateur list, read at indexes 0 to 12, so the array needs at least
    /// thirteen entries; Start unlocks them by star-total thresholds.
    /// </summary>
    public GameObject [] AmeatuerButtons;

    /// <summary>
    /// Stays true until the rewarded placement is first seen ready, after which Update no longer
    /// polls.
    /// </summary>
    bool checkforadLoad = true; 

    /// <summary>
    /// Polls the ad system every frame until the "rewardedVideo" placement is ready; if it never
    /// becomes ready the poll simply continues and FreeCoins stays as the scene set it.
    /// </summary>
    public void Update()
    {

        // "rewardedVideo" is the same placement ID FreeCoinsGet shows, so the button only appears
        // once that exact placement can be played.
        if (checkforadLoad)
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                FreeCoins.SetActive(true);
                checkforadLoad = false;
            }
        }
            
    }

    /// <summary>
    /// Pays the free coins once the rewarded video has been watched to the end; a skipped or
    /// failed video pays nothing.
    /// </summary>
    void AdCallbackhanler(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // Credits through the stored balance, not TotalNumberOfCoins: a stored 1,000 becomes
            // 1,150, and the label is set from that stored sum.
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 150);
            TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
        }
    }

    public void RequestAd()
    {
        // The second argument false asks for live ads rather than test ads. Initialization
        // completes asynchronously, which is why Update and ShowAd check IsReady before showing
        // anything.
        Advertisement.Initialize(UnityAdsID, false);
    }

    public void ShowAd()
    {
        // Shows the default placement only when one is loaded; otherwise the call does nothing,
        // and because Show returns without waiting, callers such as the round methods go on to
        // switch canvases either way.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

    }
    
    /// <summary>
    /// The 150 coins are credited by AdCallbackhanler when the ad reports its result. Hiding
    /// FreeCoins blocks a second claim until Update shows it again, which only happens while
    /// checkforadLoad is true.
    /// </summary>
    public void FreeCoinsGet()
    {
        ShowOptions showOpt = new ShowOptions();
        showOpt.resultCallback = AdCallbackhanler;
        Advertisement.Show("rewardedVideo", showOpt);
        FreeCoins.SetActive(false);
    }

    /// <summary>
    /// Runs once when the menu scene loads and paints every panel from PlayerPrefs. The order
    /// matters: the optional wipe and the coin grant must come before any key is read, and the
    /// targets chosen for car 0 must be set before the bar animation is scheduled at the end.
    /// </summary>
    private void Start()
    {
        // Restores normal time speed; the InvokeRepeating animations started below and elsewhere
        // run on scaled time and would never tick if the scale had been left at 0.
        Time.timeScale = 1f;

        // Ads are initialised before anything else so that Update's polling and the ShowAd calls
        // have a session to query.
        RequestAd();

        if (resetPlayerPrefs)
        {
            PlayerPrefs.DeleteAll();
        }

        // The grant is read-modify-write on the stored balance: with 300 stored and CoinstoAdd 50,
        // the balance becomes 350 before the upper bar reads it further down.
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + CoinstoAdd);

        // firstplay is 0 only on the first run or after a wipe. That run stores 100 for music and
        // sound but leaves the sliders and audio sources as the scene set them; every later run
        // copies the stored values into both sliders and volumes.
        if (PlayerPrefs.GetInt("firstplay") == 0)
        {
            PlayerPrefs.SetInt("firstplay", 1);
            PlayerPrefs.SetInt("music", 100);
            PlayerPrefs.SetInt("sound", 100);
        }

        else
        {
            SoundSlider.value = PlayerPrefs.GetInt("sound");
            MusicSlider.value = PlayerPrefs.GetInt("music");

            // Dividing by 100 maps a slider value such as 60 to an AudioSource volume of 0.6.
            musicvolume = MusicSlider.value / 100;
            soundvolume = SoundSlider.value / 100;
            SoundsAudioSource.volume = soundvolume;
            MusicAudioSource.volume = musicvolume;
        }

        //SETTING CODE END HERE
        if (PlayerPrefs.GetInt("firstdayLogin") == 0)
        {
            // firstdayLogin 0 means the first reward is still claimable: only the first small tick
            // is set here and the claim button keeps its scene state.
            GreenTickOneSmall.sprite = TickImage;
        }

        else
        {
            // Already claimed: the claim button is disabled and the screen is redrawn in the same
            // state DailyLoginRewardClaimReward leaves it in, plus the second small tick, with the
            // first background faded to 10% alpha.
            ClaimButton.GetComponent<Button>().interactable = false;
            GreenTickOneLarge.enabled = true;
            GreenTickTwoSmall.sprite = TickImage;
            GreenTickOneSmall.sprite = TickImage;
            DailyLoginbackground1.color = new Color(1f, 1f, 1f, 0.1f);
        }

        // Each Start selects vehicle 0; the browse and unlock methods overwrite this only when
        // they land on or buy an unlocked car.
        PlayerPrefs.SetInt("Vehicle Number", 0);
        //CAR UPGRADE
        if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 0)
        {
            // Each upgrade key holds a level. Levels 0, 1 and 2 show the current value, the next
            // value and the price of the next step; any other stored value, 3 included, takes the
            // final branch and shows the maximum with a price of 0. Speed values run 230, 240,
            // 250, 260 with step prices 500, 750 and 800.
            PreviousSpeedValue = 230;
            TopSpeedLevelText.text = "Lv1";
            TopSpeedPreviosText.text = "230";
            TopSpeedNextText.text = "240";
            TopSpeedPriceText.text = "500";
            currentTopSpeed = 23;
        }
        else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 1)
        {
            PreviousSpeedValue = 240;
            TopSpeedLevelText.text = "Lv2";
            TopSpeedPreviosText.text = "240";
            TopSpeedNextText.text = "250";
            TopSpeedPriceText.text = "750";
            currentTopSpeed = 30;
        }
        else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 2)
        {
            PreviousSpeedValue = 250;
            TopSpeedLevelText.text = "Lv3";
            TopSpeedPreviosText.text = "250";
            TopSpeedNextText.text = "260";
            TopSpeedPriceText.text = "800";
            currentTopSpeed = 37;
        }
        else
        {
            PreviousSpeedValue = 260;
            TopSpeedLevelText.text = "MAX";
            TopSpeedPreviosText.text = "260";
            TopSpeedNextText.text = "260";
            TopSpeedPriceText.text = "0";
            currentTopSpeed = 44;
        }


        // Acceleration values run 300, 320, 330, 350 with step prices 600, 500 and 800, the same
        // amounts UpgradeCanvasUnlockAcc charges.
        if (PlayerPrefs.GetInt("UpgradeAccCar1") == 0)
        {
            PreviousAccValue = 300;
            AccLevelText.text = "Lv1";
            AccPreviosText.text = "300";
            AccNextText.text = "320";
            AccPriceText.text = "600";
            currentAcc = 30;
        }
        else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 1)
        {
            PreviousAccValue = 320;
            AccLevelText.text = "Lv2";
            AccPreviosText.text = "320";
            AccNextText.text = "330";
            AccPriceText.text = "500";
            currentAcc = 37;
        }
        else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 2)
        {
            PreviousAccValue = 330;
            AccLevelText.text = "Lv3";
            AccPreviosText.text = "330";
            AccNextText.text = "350";
            AccPriceText.text = "800";
            currentAcc = 44;
        }
        else
        {
            PreviousAccValue = 350;
            AccLevelText.text = "MAX";
            AccPreviosText.text = "350";
            AccNextText.text = "350";
            AccPriceText.text = "0";
            currentAcc = 51;
        }


        // Nitro values run 400, 430, 450, 480 with step prices 700, 900 and 1,200, the same
        // amounts UpgradeCanvasUnlockNos charges.
        if (PlayerPrefs.GetInt("UpgradeNosCar1") == 0)
        {
            PreviousNosValue = 400;
            NosLevelText.text = "Lv1";
            NosPreviosText.text = "400";
            NosNextText.text = "430";
            NosPriceText.text = "700";
            currentNos = 40;
        }
        else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 1)
        {
            PreviousNosValue = 430;
            NosLevelText.text = "Lv2";
            NosPreviosText.text = "430";
            NosNextText.text = "450";
            NosPriceText.text = "900";
            currentNos = 47;
        }
        else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 2)
        {
            PreviousNosValue = 450;
            NosLevelText.text = "Lv3";
            NosPreviosText.text = "450";
            NosNextText.text = "480";
            NosPriceText.text = "1200";
            currentNos = 54;
        }
        else
        {
            PreviousNosValue = 480;
            NosLevelText.text = "Max";
            NosPreviosText.text = "480";
            NosNextText.text = "480";
            NosPriceText.text = "0";
            currentNos = 61;
        }


        // Handling values run 300, 320, 330, 350 with step prices 600, 800 and 800, the same
        // amounts UpgradeCanvasUnlockHandling charges.
        if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 0)
        {
            PreviousHandlingValue = 300;
            HandlingLevelText.text = "Lv1";
            HandlingPreviosText.text = "300";
            HandlingNextText.text = "320";
            HandlingPriceText.text = "600";
            currentHandle = 30;
        }
        else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 1)
        {
            PreviousHandlingValue = 320;
            HandlingLevelText.text = "Lv2";
            HandlingPreviosText.text = "320";
            HandlingNextText.text = "330";
            HandlingPriceText.text = "800";
            currentHandle = 37;
        }
        else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 2)
        {
            PreviousHandlingValue = 330;
            HandlingLevelText.text = "Lv3";
            HandlingPreviosText.text = "330";
            HandlingNextText.text = "350";
            HandlingPriceText.text = "800";
            currentHandle = 44;
        }
        else
        {
            PreviousHandlingValue = 350;
            HandlingLevelText.text = "MAX";
            HandlingPreviosText.text = "350";
            HandlingNextText.text = "350";
            HandlingPriceText.text = "0";
            currentHandle = 51;
        }


        //ACTIVATING THE CANVAS
        CarTypeTexts[0].color = Color.blue;
        // The main canvas and upper bar are switched on whatever state the scene saved them in, so
        // the menu always opens on the main screen, with the first tab text highlighted to match
        // car 0.
        MainCanvas.enabled = true;
        UpperBarCanvas.enabled = true;

        // Coins are read after the grant above, so the label already includes CoinstoAdd.
        TotalNumberOfCoins = PlayerPrefs.GetInt("coins");
        TotalNumberOfDiamonds = PlayerPrefs.GetInt("diamonds");
        // Sums the thirteen per-round star keys; a missing key reads as 0, so a fresh install
        // totals 0 and only the thresholds at 0 below pass.
        TotalNumberOfStars = PlayerPrefs.GetInt("around1") + PlayerPrefs.GetInt("around2") + PlayerPrefs.GetInt("around3") + PlayerPrefs.GetInt("around4") + PlayerPrefs.GetInt("around5") + PlayerPrefs.GetInt("around6") + PlayerPrefs.GetInt("around7")
            + PlayerPrefs.GetInt("around8") + PlayerPrefs.GetInt("around9") + PlayerPrefs.GetInt("around10") + PlayerPrefs.GetInt("around11") + PlayerPrefs.GetInt("around12") + PlayerPrefs.GetInt("around13");

        TotalCoinsText.text = TotalNumberOfCoins.ToString();
        TotalDiamondsText.text = TotalNumberOfDiamonds.ToString();
        TotalStarsTexts.text = TotalNumberOfStars.ToString();
        // The same sum is computed again for the two career labels. The int additions are
        // evaluated first and "/39" is appended last, so 7 stars print as "7/39".
        TotalNumberOfStarCarrerSub.text = PlayerPrefs.GetInt("around1") + PlayerPrefs.GetInt("around2") + PlayerPrefs.GetInt("around3") + PlayerPrefs.GetInt("around4") + PlayerPrefs.GetInt("around5") + PlayerPrefs.GetInt("around6") + PlayerPrefs.GetInt("around7")
            + PlayerPrefs.GetInt("around8") + PlayerPrefs.GetInt("around9") + PlayerPrefs.GetInt("around10") + PlayerPrefs.GetInt("around11") + PlayerPrefs.GetInt("around12") + PlayerPrefs.GetInt("around13") + "/39";

        TotalNumberOfStarCarrer.text = PlayerPrefs.GetInt("around1") + PlayerPrefs.GetInt("around2") + PlayerPrefs.GetInt("around3") + PlayerPrefs.GetInt("around4") + PlayerPrefs.GetInt("around5") + PlayerPrefs.GetInt("around6") + PlayerPrefs.GetInt("around7")
            + PlayerPrefs.GetInt("around8") + PlayerPrefs.GetInt("around9") + PlayerPrefs.GetInt("around10") + PlayerPrefs.GetInt("around11") + PlayerPrefs.GetInt("around12") + PlayerPrefs.GetInt("around13") + "/39";

        // The first challenge button is unlocked for any total of 0 or more, which includes a
        // fresh start; its child at index 3 is hidden at the same time.
        if (TotalNumberOfStars >= 0)
        {
            AllChallangesButtons[0].GetComponent<Button>().interactable = true;
            AllChallangesButtons[0].transform.GetChild(3).gameObject.SetActive(false);
        }
        // Ten or more stars meet the second task's goal. With its flag still 0 the task becomes
        // claimable: button on, red sign shown and label text black. With the flag set, the card
        // is redrawn in its claimed state, since that state is stored only as the flag and must be
        // rebuilt on every Start.
        if (TotalNumberOfStars > 9)
        {
            if (PlayerPrefs.GetInt("task2") == 0)
            {
                RedDitSignTask.SetActive(true);
                task2.interactable = true;
                TaskImage2.sprite = tickImage;
                BackTaskImage2.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.black;
            }
            else
            {
                // Mirrors what Task2 does to the card when it is claimed, so a claimed task looks
                // the same after a reload.
                TaskImage2.sprite = tickImage;
                task2.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
                BackTaskImage2.sprite = CompletetaskSprite;
                BackTaskImage2.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                BackTaskImage2.gameObject.transform.GetChild(4).gameObject.SetActive(false);
                BackTaskImage2.gameObject.transform.GetChild(5).gameObject.SetActive(false);
                BackTaskImage2.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
            }
        }

        // More than 20 stars, that is 21 or more, unlock the second challenge button.
        if (TotalNumberOfStars > 20)
        {
            AllChallangesButtons[1].GetComponent<Button>().interactable = true;
            AllChallangesButtons[1].transform.GetChild(3).gameObject.SetActive(false);
        }

        if (TotalNumberOfStars > 71)
        {
            AllChallangesButtons[1].GetComponent<Button>().interactable = true;
            AllChallangesButtons[1].transform.GetChild(3).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 143)
        {
            AllChallangesButtons[1].GetComponent<Button>().interactable = true;
            AllChallangesButtons[1].transform.GetChild(3).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 215)
        {
            AllChallangesButtons[1].GetComponent<Button>().interactable = true;
            AllChallangesButtons[1].transform.GetChild(3).gameObject.SetActive(false);
        }

        //AMETUER MATCHES ARE UNLOCKING BELOW
        if (TotalNumberOfStars >= 0)
        {
            // Round buttons unlock by star total: button 0 at any total, then buttons 1 to 12 at
            // more than 1, 2, 4, 7, 9, 11, 15, 18, 21, 25, 28 and 30. Each check is independent,
            // so 10 stars unlock buttons 0 to 5 and leave 6 to 12 locked.
            AmeatuerButtons[0].GetComponent<Button>().interactable = true;
            AmeatuerButtons[0].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 1)
        {
            AmeatuerButtons[1].GetComponent<Button>().interactable = true;
            AmeatuerButtons[1].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 2)
        {
            AmeatuerButtons[2].GetComponent<Button>().interactable = true;
            AmeatuerButtons[2].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 4)
        {
            AmeatuerButtons[3].GetComponent<Button>().interactable = true;
            AmeatuerButtons[3].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 7)
        {
            AmeatuerButtons[4].GetComponent<Button>().interactable = true;
            AmeatuerButtons[4].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 9)
        {
            AmeatuerButtons[5].GetComponent<Button>().interactable = true;
            AmeatuerButtons[5].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 11)
        {
            AmeatuerButtons[6].GetComponent<Button>().interactable = true;
            AmeatuerButtons[6].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 15)
        {
            AmeatuerButtons[7].GetComponent<Button>().interactable = true;
            AmeatuerButtons[7].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 18)
        {
            AmeatuerButtons[8].GetComponent<Button>().interactable = true;
            AmeatuerButtons[8].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 21)
        {
            AmeatuerButtons[9].GetComponent<Button>().interactable = true;
            AmeatuerButtons[9].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 25)
        {
            AmeatuerButtons[10].GetComponent<Button>().interactable = true;
            AmeatuerButtons[10].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 28)
        {
            AmeatuerButtons[11].GetComponent<Button>().interactable = true;
            AmeatuerButtons[11].transform.GetChild(4).gameObject.SetActive(false);
        }
        if (TotalNumberOfStars > 30)
        {
            AmeatuerButtons[12].GetComponent<Button>().interactable = true;
            AmeatuerButtons[12].transform.GetChild(4).gameObject.SetActive(false);
        }


        // Each round's stored count fills that many of its three star images from index 0: a count
        // of 2 fills indexes 0 and 1. A count of 0, a negative count or anything above 3 matches
        // no block and fills none.
        if (PlayerPrefs.GetInt("around1") == 1)
        {
            AmateurLevelOneStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around1") == 2)
        {
            AmateurLevelOneStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelOneStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around1") == 3)
        {
            AmateurLevelOneStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelOneStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelOneStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around2") == 1)
        {
            AmateurLevelTwoStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around2") == 2)
        {
            AmateurLevelTwoStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTwoStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around2") == 3)
        {
            AmateurLevelTwoStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTwoStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTwoStars[2].GetComponent<Image>().sprite = FillStarImage;

        }
        // Any star on the third round meets the first task's goal, so each of the counts 1, 2 and
        // 3 repeats the claimable-or-claimed handling used for the ten-star task, alongside
        // filling the stars.
        if (PlayerPrefs.GetInt("around3") == 1)
        {
            AmateurLevelThreeStars[0].GetComponent<Image>().sprite = FillStarImage;
            if (PlayerPrefs.GetInt("task1") == 0)
            {
                RedDitSignTask.SetActive(true);
                task1.interactable = true;
                TaskImage1.sprite = tickImage;
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.black;
            }
            else
            {
                TaskImage1.sprite = tickImage;
                task1.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
                BackTaskImage1.sprite = CompletetaskSprite;
                BackTaskImage1.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(4).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(5).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
            }
        }

        if (PlayerPrefs.GetInt("around3") == 2)
        {
            AmateurLevelThreeStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThreeStars[1].GetComponent<Image>().sprite = FillStarImage;
            if (PlayerPrefs.GetInt("task1") == 0)
            {
                RedDitSignTask.SetActive(true);
                task1.interactable = true;
                TaskImage1.sprite = tickImage;
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.black;
            }
            else
            {
                TaskImage1.sprite = tickImage;
                task1.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
                BackTaskImage1.sprite = CompletetaskSprite;
                BackTaskImage1.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(4).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(5).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
            }
        }

        if (PlayerPrefs.GetInt("around3") == 3)
        {
            AmateurLevelThreeStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThreeStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThreeStars[2].GetComponent<Image>().sprite = FillStarImage;
            if (PlayerPrefs.GetInt("task1") == 0)
            {
                RedDitSignTask.SetActive(true);
                task1.interactable = true;
                TaskImage1.sprite = tickImage;
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.black;
            }
            else
            {
                TaskImage1.sprite = tickImage;
                task1.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
                BackTaskImage1.sprite = CompletetaskSprite;
                BackTaskImage1.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(4).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(5).gameObject.SetActive(false);
                BackTaskImage1.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
            }
        }

        if (PlayerPrefs.GetInt("around4") == 1)
        {
            AmateurLevelFourStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around4") == 2)
        {
            AmateurLevelFourStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFourStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around4") == 3)
        {
            AmateurLevelFourStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFourStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFourStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around5") == 1)
        {
            AmateurLevelFiveStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around5") == 2)
        {
            AmateurLevelFiveStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFiveStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around5") == 3)
        {
            AmateurLevelFiveStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFiveStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelFiveStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around6") == 1)
        {
            AmateurLevelSixStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around6") == 2)
        {
            AmateurLevelSixStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSixStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around6") == 3)
        {
            AmateurLevelSixStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSixStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSixStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around7") == 1)
        {
            AmateurLevelSevenStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around7") == 2)
        {
            AmateurLevelSevenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSevenStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around7") == 3)
        {
            AmateurLevelSevenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSevenStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelSevenStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around8") == 1)
        {
            AmateurLevelEightStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around8") == 2)
        {
            AmateurLevelEightStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelEightStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around8") == 3)
        {
            AmateurLevelEightStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelEightStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelEightStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around9") == 1)
        {
            AmateurLevelNineStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around9") == 2)
        {
            AmateurLevelNineStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelNineStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around9") == 3)
        {
            AmateurLevelNineStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelNineStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelNineStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around10") == 1)
        {
            AmateurLevelTenStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around10") == 2)
        {
            AmateurLevelTenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTenStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around10") == 3)
        {
            AmateurLevelTenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTenStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTenStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around11") == 1)
        {
            AmateurLevelElevenStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around11") == 2)
        {
            AmateurLevelElevenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelElevenStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around11") == 3)
        {
            AmateurLevelElevenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelElevenStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelElevenStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around12") == 1)
        {
            AmateurLevelTewelveStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around12") == 2)
        {
            AmateurLevelTewelveStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTewelveStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around12") == 3)
        {
            AmateurLevelTewelveStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTewelveStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelTewelveStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around13") == 1)
        {
            AmateurLevelThirteenStars[0].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around13") == 2)
        {
            AmateurLevelThirteenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThirteenStars[1].GetComponent<Image>().sprite = FillStarImage;

        }

        if (PlayerPrefs.GetInt("around13") == 3)
        {
            AmateurLevelThirteenStars[0].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThirteenStars[1].GetComponent<Image>().sprite = FillStarImage;
            AmateurLevelThirteenStars[2].GetComponent<Image>().sprite = FillStarImage;

        }

        // Starts the main bar animation from whatever values the sliders hold in the scene toward
        // the car 0 targets chosen above; the animation cancels itself once all four bars arrive.
        InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
    }



    //DAILy TASK CANVAS FUNCTIONS

    public void Task1()
    {
        // Claims the first task: adds 1,000 coins to the stored balance, refreshes both upper-bar
        // totals from PlayerPrefs, stores task1 as 1 so Start redraws it as claimed, and switches
        // the card to its claimed look.
        task1.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
        task1.interactable = false;
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1000);
        TotalNumberOfCoins = PlayerPrefs.GetInt("coins");
        TotalNumberOfDiamonds = PlayerPrefs.GetInt("diamonds");
        TotalCoinsText.text = TotalNumberOfCoins.ToString();
        TotalDiamondsText.text = TotalNumberOfDiamonds.ToString();
        PlayerPrefs.SetInt("task1", 1);
        RedDitSignTask.SetActive(false);
        BackTaskImage1.sprite = CompletetaskSprite;
        BackTaskImage1.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        BackTaskImage1.gameObject.transform.GetChild(4).gameObject.SetActive(false);
        BackTaskImage1.gameObject.transform.GetChild(5).gameObject.SetActive(false);
        BackTaskImage1.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
        // Turns the label white again, undoing the black Start sets while the task is claimable.
        BackTaskImage1.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.white;
    }
    /// <summary>
    /// Same claim flow as Task1, but it pays 5 diamonds and stores task2; coins are re-read only so
    /// both upper-bar labels stay in step with PlayerPrefs.
    /// </summary>
    public void Task2()
    {
        task2.gameObject.transform.GetChild(0).GetComponent<Text>().text = "Completed";
        task2.interactable = false;
        PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") + 5);
        TotalNumberOfCoins = PlayerPrefs.GetInt("coins");
        TotalNumberOfDiamonds = PlayerPrefs.GetInt("diamonds");
        TotalCoinsText.text = TotalNumberOfCoins.ToString();
        TotalDiamondsText.text = TotalNumberOfDiamonds.ToString();
        PlayerPrefs.SetInt("task2", 1);
        RedDitSignTask.SetActive(false);
        BackTaskImage2.sprite = CompletetaskSprite;
        BackTaskImage2.gameObject.transform.GetChild(3).gameObject.SetActive(false);
        BackTaskImage2.gameObject.transform.GetChild(4).gameObject.SetActive(false);
        BackTaskImage2.gameObject.transform.GetChild(5).gameObject.SetActive(false);
        BackTaskImage2.gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().enabled = false;
        BackTaskImage2.gameObject.transform.GetChild(6).gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.white;
    }

    //SHOP CANVAS FUNCTION

    public void GemsButton()
    {
        // Switches the shop to the gems container and highlights its tab; BundlesButton is the
        // exact reverse, so whichever was pressed last decides what the shop shows when it is
        // reopened.
        BundleContainer.SetActive(false);
        GemsContainer.SetActive(true);
        ShopGemsButton.sprite = ShopSelectedSprite;
        ShopBundleButton.sprite = ShopUnselectedSprite;
    }

    public void BundlesButton()
    {
        BundleContainer.SetActive(true);
        GemsContainer.SetActive(false);
        ShopGemsButton.sprite = ShopUnselectedSprite;
        ShopBundleButton.sprite = ShopSelectedSprite;
    }

    public void ShopBundle1()
    {

    }
    public void ShopBundle2()
    {

    }
    public void ShopBundle3()
    {

    }
    public void ShopBundle4()
    {

    }
    public void ShopBundle5()
    {

    }
    public void ShopBundle6()
    {

    }
    public void ShopBundle7()
    {

    }
    public void ShopBundle8()
    {

    }

    /// <summary>
    /// Steps back one screen from the first canvas found enabled in this order: main, career,
    /// career sub, upgrade, mod, shop. Other screens are not handled here; the task and settings
    /// screens hide the upper bar and close through TaskBackButton and SettingCanvasBack instead.
    /// </summary>
    public void UpperBarCanvasBackButton()
    {
        //MAIN CANVAS UPPER BAR BACK BUTTON PRESSED

        if (MainCanvas.enabled == true)
        {
            // Back on the main canvas opens the exit prompt rather than navigating;
            // ExitGameDecline switches the main canvas and upper bar back on.
            UpperBarCanvas.enabled = false;
            MainCanvas.enabled = false;
            ExitGameCanvas.enabled = true;
        }
        else if (CarrerCanvas.enabled)
        {
            CarrerCanvas.enabled = false;
            MainCanvas.enabled = true;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
            backUpper.sprite = backRed;
        }
        else if (CarrerSubCanvas.enabled)
        {
            CarrerSubCanvas.enabled = false;
            CarrerCanvas.enabled = true;
        }
        else if (UpgradeCanvas.enabled)
        {
            // Returning from the upgrade screen restarts the main bar animation, since a purchase
            // may have raised the car 0 targets, and zeroes the upgrade sliders so
            // MainCanvasUpgrade animates them up from 0 next time.
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            UpgradeCanvas.enabled = false;
            MainCanvas.enabled = true;
            TopSpeedSlider.value = 0;
            NosSlider.value = 0;
            AccSlider.value = 0;
            HandlingSlider.value = 0;
            backUpper.sprite = backRed;
        }
        else if (ModCanvas.enabled)
        {
            // With the paint sub-buttons open, back only returns to the top-level mod buttons; a
            // second back then leaves the mod canvas for the main screen.
            if (modcanvasremember == 0)
            {
                ModCanvas.enabled = false;
                MainCanvas.enabled = true;
                backUpper.sprite = backRed;
            }

            else
            {
                // Resetting the depth here is what lets the following back press take the first
                // branch and leave the mod canvas.
                modcanvasremember = 0;
                PaintButton.SetActive(true);
                WheelButton.SetActive(true);

                for (int i = 0; i < SubPaintButtons.Length; i++)
                {
                    SubPaintButtons[i].SetActive(false);
                }
            }
        }

        else if (ShopCanvas.enabled)
        {

            // The shop returns to the screen recorded when it was opened. Codes 0 and 2 (the shop
            // opened from itself) and any unknown code land on the main canvas; returning to main,
            // upgrade or mod also re-enables DViewScene, which opening the shop turned off.
            if (LastCanvasOpenedRecord == 0)
            {
                ShopCanvas.enabled = false;
                MainCanvas.enabled = true;
                backUpper.sprite = backRed;
                DViewScene.SetActive(true);
                ridCamera.SetActive(false);
            }

            else if (LastCanvasOpenedRecord == 1)
            {
                // The daily login screen hides the upper bar when opened from the main screen, but
                // coming back from the shop leaves the upper bar on, since the shop never hid it.
                ShopCanvas.enabled = false;
                DailyLoginCanvas.enabled = true;
            }

            else if (LastCanvasOpenedRecord == 2)
            {
                ShopCanvas.enabled = false;
                MainCanvas.enabled = true;
                backUpper.sprite = backRed;
                DViewScene.SetActive(true);
                ridCamera.SetActive(false);
                Debug.Log("i the rid call");
            }

            else if (LastCanvasOpenedRecord == 3)
            {
                Debug.Log("upgrade disable 3");
                ShopCanvas.enabled = false;
                CarrerCanvas.enabled = true;
            }

            else if (LastCanvasOpenedRecord == 4)
            {
                ShopCanvas.enabled = false;
                CarrerSubCanvas.enabled = true;
            }

            else if (LastCanvasOpenedRecord == 5)
            {
                ShopCanvas.enabled = false;
                DailyTaskCanvas.enabled = true;
            }

            else if (LastCanvasOpenedRecord == 6)
            {
                // Back to the upgrade screen after a failed purchase; the purchase method that
                // sent the player here made no changes, so the screen is as it was left.
                ShopCanvas.enabled = false;
                UpgradeCanvas.enabled = true;
                DViewScene.SetActive(true);
                ridCamera.SetActive(false);
            }

            else if (LastCanvasOpenedRecord == 7)
            {
                ShopCanvas.enabled = false;
                ModCanvas.enabled = true;
                DViewScene.SetActive(true);
                ridCamera.SetActive(false);
            }
            else
            {
                ShopCanvas.enabled = false;
                MainCanvas.enabled = true;
                backUpper.sprite = backRed;
                DViewScene.SetActive(true);
                ridCamera.SetActive(false);
            }


        }


    }

    /// <summary>
    /// Records which screen is being left, hides it, then opens the daily task canvas with the
    /// upper bar hidden; TaskBackButton later reads the record. If none of the tested canvases is
    /// enabled, the record keeps its previous value and that screen is what back returns to.
    /// </summary>
    public void UpperBarCanvasTaskButton()
    {
        //MAIN CANVAS UPPER BAR TASK BUTTON PRESSED

        if (MainCanvas.enabled == true)
        {

            LastCanvasOpenedRecord = 0;
            MainCanvas.enabled = false;
            backUpper.sprite = backBlue;
        }
        else if (DailyLoginCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 1;
            DailyLoginCanvas.enabled = false;
        }
        else if (ShopCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 2;
            ShopCanvas.enabled = false;
        }
        else if (CarrerCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 3;
            CarrerCanvas.enabled = false;
        }
        else if (CarrerSubCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 4;
            CarrerSubCanvas.enabled = false;
        }
        else if (DailyTaskCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 5;
            DailyTaskCanvas.enabled = false;
        }
        else if (UpgradeCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 6;
            UpgradeCanvas.enabled = false;

        }
        else if (ModCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 7;
            ModCanvas.enabled = false;

        }

        // The task canvas is switched on after the chain, so pressing this while tasks are already
        // open records 5 and leaves the task canvas showing.
        DailyTaskCanvas.enabled = true;
        UpperBarCanvas.enabled = false;
        DViewScene.SetActive(false);
        ridCamera.SetActive(true);

    }

    /// <summary>
    /// Same recording pattern as the task button, but the upper bar stays visible, so the shop is
    /// closed through UpperBarCanvasBackButton. The car and upgrade purchase methods also call this
    /// when the stored balance is too low, which records the upgrade or main screen as the place to
    /// return to.
    /// </summary>
    public void UpperBarCanvasShopButton()
    {
        //MAIN CANVAS UPPER BAR SHOP BUTTON PRESSED
        if (MainCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 0;
            MainCanvas.enabled = false;
            backUpper.sprite = backBlue;
            Debug.Log("upgrade enable");

        }
        else if (DailyLoginCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 1;
            DailyLoginCanvas.enabled = false;
            Debug.Log("upgrade enable");
        }
        else if (ShopCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 2;
            ShopCanvas.enabled = false;
            Debug.Log("upgrade enable");
        }
        else if (CarrerCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 3;
            CarrerCanvas.enabled = false;
            Debug.Log("upgrade enable 3");
        }
        else if (CarrerSubCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 4;
            CarrerSubCanvas.enabled = false;
            Debug.Log("upgrade enable");
        }
        else if (DailyTaskCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 5;
            DailyTaskCanvas.enabled = false;
            Debug.Log("upgrade enable");
        }
        else if (UpgradeCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 6;
            UpgradeCanvas.enabled = false;
            Debug.Log("upgrade enable");

        }
        else if(ModCanvas.enabled == true)

        {
            LastCanvasOpenedRecord = 7;
            ModCanvas.enabled = false;
            Debug.Log("mod enable");

        }

        else
        {
            Debug.Log("i am confuse");
        }

      

        // Opened last, after the chain, so the shop ends up enabled in every case, including when
        // the chain found the shop itself already open.
        ShopCanvas.enabled = true;
        DViewScene.SetActive(false);
        ridCamera.SetActive(true);
    }
    public void UpperBarCanvasShopCoins()
    {

    }
    public void UpperBarCanvasShopDiamonds()
    {


    }

    /// <summary>
    /// Same recording pattern as the task button, opening the settings canvas with the upper bar
    /// hidden; SettingCanvasBack reads the record to return.
    /// </summary>
    public void UpperBarCanvasSettings()
    {
        ////MAIN CANVAS UPPER BAR SETTINGS BUTTON PRESSED
        if (MainCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 0;
            MainCanvas.enabled = false;
            backUpper.sprite = backBlue;
        }
        else if (DailyLoginCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 1;
            DailyLoginCanvas.enabled = false;
        }
        else if (ShopCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 2;
            ShopCanvas.enabled = false;
        }
        else if (CarrerCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 3;
            CarrerCanvas.enabled = false;
        }
        else if (CarrerSubCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 4;
            CarrerSubCanvas.enabled = false;
        }
        else if (DailyTaskCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 5;
            DailyTaskCanvas.enabled = false;
        }
        else if (UpgradeCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 6;
            UpgradeCanvas.enabled = false;
        }

        else if (ModCanvas.enabled == true)
        {
            LastCanvasOpenedRecord = 7;
            ModCanvas.enabled = false;
        }

        // Settings, like tasks, turn DViewScene off, and only returns to main, upgrade or mod turn
        // it back on.
        SettingCnavas.enabled = true;
        UpperBarCanvas.enabled = false;
        DViewScene.SetActive(false);
        ridCamera.SetActive(true);

    }
    /// <summary>
    /// Closes the task canvas and re-enables the upper bar and the screen recorded in
    /// LastCanvasOpenedRecord. The checks are separate ifs, but the record holds one value so at
    /// most one runs; a value outside 0 to 7 runs none and leaves the task canvas open.
    /// </summary>
    public void TaskBackButton()
    {
        if (LastCanvasOpenedRecord == 0)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            MainCanvas.enabled = true;
            backUpper.sprite = backRed;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }
        if (LastCanvasOpenedRecord == 1)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            DailyLoginCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 2)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            ShopCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 3)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            CarrerCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 4)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            CarrerSubCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 5)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            // For code 5 the task canvas is switched off and straight back on, so it stays open,
            // now with the upper bar restored.
            DailyTaskCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 6)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            UpgradeCanvas.enabled = true;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }
        if (LastCanvasOpenedRecord == 7)
        {
            DailyTaskCanvas.enabled = false;
            UpperBarCanvas.enabled = true;
            ModCanvas.enabled = true;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }


    }

    /// <summary>
    /// Flips between the two blur sprites by comparing sprite references; any sprite other than
    /// blurHigh, including the scene's starting one, counts as low and switches to high.
    /// </summary>
    public void SettingBlurOnOFf()
    {
        if (blurImage.sprite == blurHigh)
        {
            blurImage.sprite = blurLow;
        }
        else
        {
            blurImage.sprite = blurHigh;
        }
    }

    /// <summary>
    /// Same reference-compare toggle for quality: QualityHigh goes to QualityLow and anything else
    /// to QualityHigh.
    /// </summary>
    public void SettingQualityLevelButton()
    {
        if (QualityImage.sprite == QualityHigh)
        {
            QualityImage.sprite = QualityLow;
        }
        else
        {
            QualityImage.sprite = QualityHigh;
        }
    }

    /// <summary>
    /// Applies the slider value divided by 100 as the sound volume at once and stores the value
    /// truncated to an int, so 42.7 is saved as 42 and comes back as 42 on the next Start.
    /// </summary>
    public void SettingSoundChange()
    {
        soundvolume = SoundSlider.value / 100;
        SoundsAudioSource.volume = soundvolume;
        PlayerPrefs.SetInt("sound", (int)(SoundSlider.value));
    }
    /// <summary>
    /// Music counterpart of SettingSoundChange, with the same divide-by-100 volume and truncated
    /// storage under the "music" key.
    /// </summary>
    public void SettingMusicChange()
    {
        musicvolume = MusicSlider.value / 100;
        MusicAudioSource.volume = musicvolume;
        PlayerPrefs.SetInt("music", (int)(MusicSlider.value));
    }

    /// <summary>
    /// Closes settings and returns to the recorded screen with the upper bar back on, using the
    /// same codes as TaskBackButton; a value outside 0 to 7 leaves the settings canvas open.
    /// </summary>
    public void SettingCanvasBack()
    {


        if (LastCanvasOpenedRecord == 0)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            MainCanvas.enabled = true;
            backUpper.sprite = backRed;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }
        if (LastCanvasOpenedRecord == 1)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            DailyLoginCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 2)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            ShopCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 3)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            CarrerCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 4)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            CarrerSubCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 5)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            // Unlike TaskBackButton, code 5 here reopens the task screen that settings was entered
            // from.
            DailyTaskCanvas.enabled = true;
        }
        if (LastCanvasOpenedRecord == 6)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            UpgradeCanvas.enabled = true;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }
        if (LastCanvasOpenedRecord == 7)
        {
            SettingCnavas.enabled = false;
            UpperBarCanvas.enabled = true;
            ModCanvas.enabled = true;
            DViewScene.SetActive(true);
            ridCamera.SetActive(false);
        }
    }


    //MOD CANVAS FUNCTIONS

    public void PaintButtonMethod()
    {
        // Opens the paint sub-level: stores depth 1 for the back button, hides the two top-level
        // buttons and shows every sub-paint button. The shown car name then picks per-car changes;
        // only the name given to car 0 has any, hiding Lock4 and showing OuterBoundy4, and an
        // unmatched name only logs.
        modcanvasremember = 1;
        PaintButton.SetActive(false);
        WheelButton.SetActive(false);

        for (int i = 0; i < SubPaintButtons.Length; i++)
        {
            SubPaintButtons[i].SetActive(true);
        }

        if (CarNameText.text == "MINI")
        {

        }
        else if (CarNameText.text == "POLSKI FLAT")
        {
            
        }

        else if (CarNameText.text == "DATSUN")
        {
           
        }

        else if (CarNameText.text == "CHRYSLER")
        {
           
        }

        else if (CarNameText.text == "LAGONDA")
        {
          
        }
        else if (CarNameText.text == "SPYKER")
        {
            
        }
        else if (CarNameText.text == "A45")
        {
            Lock4.SetActive(false);
            OuterBoundy4.SetActive(true);
            Debug.Log("yes yes yes");
        }
        else
        {
            Debug.Log("no no no");
        }
    }



    //UPGRADE CANVAS CODES

    public void UpgradeCanvasUnlockHandling()
    {
        // Buys the next handling level, only while CarNameText holds the name the browse methods
        // give car 0. It reads the stored level, requires the price (more than 599 means 600 or
        // more), deducts it, stores the level plus one and rewrites the labels. With too few coins
        // the shop opens instead; at level 3 or above no branch matches and nothing happens.
        if (CarNameText.text == "A45")
        {

            if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 0)
            {
                if (PlayerPrefs.GetInt("coins") > 599)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeHandlingCar1", 1);
                    PreviousHandlingValue = 320;
                    HandlingLevelText.text = "Lv2";
                    HandlingPreviosText.text = "320";
                    HandlingNextText.text = "330";
                    HandlingPriceText.text = "800";
                    // Starts the upgrade slider animation at 1/1.2 of the base timing so the
                    // handling bar climbs to its new target. Each purchase adds another repeating
                    // schedule; the CancelInvoke in cardUpgradeSliderController removes all of
                    // them by name once every slider sits on its target.
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    // Raises the car 0 main-screen handling target from 30 to 37; the main bar
                    // picks it up when the upgrade screen is left and its animation restarts.
                    currentHandle = 37;



                }
                else
                {
                    // Not enough coins: nothing is deducted or stored and the shop opens,
                    // recording the upgrade screen (code 6) as the screen to return to.
                    UpperBarCanvasShopButton();
                }

            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 1)
            {
                // Level 1 to 2 costs 800: a stored 800 passes this check and is left at 0.
                if (PlayerPrefs.GetInt("coins") > 799)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 800);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeHandlingCar1", 2);
                    PreviousHandlingValue = 330;
                    HandlingLevelText.text = "Lv3";
                    HandlingPreviosText.text = "330";
                    HandlingNextText.text = "350";
                    HandlingPriceText.text = "800";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentHandle = 44;


                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 2)
            {
                // The last step also costs 800 and writes the max-level labels with a price of 0,
                // which is what Start shows for any stored level of 3 or more.
                if (PlayerPrefs.GetInt("coins") > 799)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 800);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeHandlingCar1", 3);
                    PreviousHandlingValue = 350;
                    HandlingLevelText.text = "MAX";
                    HandlingPreviosText.text = "350";
                    HandlingNextText.text = "350";
                    HandlingPriceText.text = "0";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentHandle = 51;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
        }
    }

    /// <summary>
    /// Same purchase flow as UpgradeCanvasUnlockHandling for nitro: steps cost 700, 900 and 1,200,
    /// move the upgrade target to 430, 450 and 480, and raise the main-screen nitro target to 47,
    /// 54 and 61.
    /// </summary>
    public void UpgradeCanvasUnlockNos()
    {
        if (CarNameText.text == "A45")
        {

            if (PlayerPrefs.GetInt("UpgradeNosCar1") == 0)
            {
                if (PlayerPrefs.GetInt("coins") > 699)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 700);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeNosCar1", 1);
                    PreviousNosValue = 430;
                    NosLevelText.text = "Lv2";
                    NosPreviosText.text = "430";
                    NosNextText.text = "450";
                    NosPriceText.text = "900";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentNos = 47;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }

            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 1)
            {
                if (PlayerPrefs.GetInt("coins") > 899)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 900);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeNosCar1", 2);
                    PreviousNosValue = 450;
                    NosLevelText.text = "Lv3";
                    NosPreviosText.text = "450";
                    NosNextText.text = "480";
                    NosPriceText.text = "1200";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentNos = 54;


                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 2)
            {
                // A stored 1,199 fails this check by one coin and opens the shop instead.
                if (PlayerPrefs.GetInt("coins") > 1199)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 1200);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeNosCar1", 3);
                    PreviousNosValue = 480;
                    NosLevelText.text = "Max";
                    NosPreviosText.text = "480";
                    NosNextText.text = "480";
                    NosPriceText.text = "0";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentNos = 61;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
        }
    }

    /// <summary>
    /// Same purchase flow for acceleration: steps cost 600, 500 and 800, move the upgrade target to
    /// 320, 330 and 350, and raise the main-screen target to 37, 44 and 51.
    /// </summary>
    public void UpgradeCanvasUnlockAcc()
    {
        if (CarNameText.text == "A45")
        {
            if (PlayerPrefs.GetInt("UpgradeAccCar1") == 0)
            {
                if (PlayerPrefs.GetInt("coins") > 599)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeAccCar1", 1);
                    PreviousAccValue = 320;
                    AccLevelText.text = "Lv2";
                    AccPreviosText.text = "320";
                    AccNextText.text = "330";
                    AccPriceText.text = "500";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentAcc = 37;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 1)
            {
                // The second acceleration step is the cheapest at 500, so a stored 500 passes and
                // drops to 0.
                if (PlayerPrefs.GetInt("coins") > 499)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 500);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeAccCar1", 2);
                    PreviousAccValue = 330;
                    AccLevelText.text = "Lv3";
                    AccPreviosText.text = "330";
                    AccNextText.text = "350";
                    AccPriceText.text = "800";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentAcc = 44;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 2)
            {
                if (PlayerPrefs.GetInt("coins") > 799)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 800);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeAccCar1", 3);
                    PreviousAccValue = 350;
                    AccLevelText.text = "MAX";
                    AccPreviosText.text = "350";
                    AccNextText.text = "350";
                    AccPriceText.text = "0";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentAcc = 51;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
        }
    }

    /// <summary>
    /// Same purchase flow for top speed: steps cost 500, 750 and 800, move the upgrade target to
    /// 240, 250 and 260, and raise the main-screen target to 30, 37 and 44.
    /// </summary>
    public void UpgradeCanvasUnlockSpeed()
    {
        if (CarNameText.text == "A45")
        {
            if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 0)
            {
                // A stored 499 fails here by one coin and sends the player to the shop.
                if (PlayerPrefs.GetInt("coins") > 499)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 500);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeSpeedCar1", 1);
                    PreviousSpeedValue = 240;
                    TopSpeedLevelText.text = "Lv2";
                    TopSpeedPreviosText.text = "240";
                    TopSpeedNextText.text = "250";
                    TopSpeedPriceText.text = "750";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentTopSpeed = 30;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 1)
            {
                if (PlayerPrefs.GetInt("coins") > 749)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 750);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeSpeedCar1", 2);
                    PreviousSpeedValue = 250;
                    TopSpeedLevelText.text = "Lv3";
                    TopSpeedPreviosText.text = "250";
                    TopSpeedNextText.text = "260";
                    TopSpeedPriceText.text = "800";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentTopSpeed = 37;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 2)
            {
                if (PlayerPrefs.GetInt("coins") > 799)
                {
                    PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 800);
                    TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                    PlayerPrefs.SetInt("UpgradeSpeedCar1", 3);
                    PreviousSpeedValue = 260;
                    TopSpeedLevelText.text = "MAX";
                    TopSpeedPreviosText.text = "260";
                    TopSpeedNextText.text = "260";
                    TopSpeedPriceText.text = "0";
                    InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 1.2f, carDetailSliderRepeatRate / 1.2f);
                    currentTopSpeed = 44;

                }
                else
                {
                    UpperBarCanvasShopButton();
                }
            }
        }

    }

    //EXIT CANVAS FUNCTION

    public void ExitGameConfirm()
    {
        // The game quits once the ad is over, so the ad is seen; with no ad ready it quits at once.
        ShowOptions showOpt = new ShowOptions();
        // The callback discards its ShowResult, so a finished, skipped or failed ad all end the
        // game.
        showOpt.resultCallback = result => Application.Quit();
        if (Advertisement.IsReady())
        {
            Advertisement.Show(showOpt);
        }
        else
        {
            // Application.Quit has no effect in the Unity editor, so trying this path there leaves
            // the prompt on screen.
            Application.Quit();
        }
    }

    /// <summary>
    /// Undoes the back button's exit prompt by showing the main canvas and upper bar again;
    /// DViewScene was never switched off on the way in, so nothing else needs restoring.
    /// </summary>
    public void ExitGameDecline()
    {
        UpperBarCanvas.enabled = true;
        MainCanvas.enabled = true;
        ExitGameCanvas.enabled = false;
    }

    //MAIN CANVAS FUNCTIONS

    public void MainCanvasUpgrade()
    {
        // Opens the upgrade screen and animates its sliders at an eighth of the base delay and
        // interval, from wherever they were left (0 after a back or a maintain close) toward the
        // targets Start or the last purchase set. The main bar animation is not cancelled and
        // finishes in the background.
        backUpper.sprite = backBlue;
        MainCanvas.enabled = false;
        UpgradeCanvas.enabled = true;
        InvokeRepeating("cardUpgradeSliderController", carDetailSliderTime / 8, carDetailSliderRepeatRate / 8);
    }

    /// <summary>
    /// Opens the maintain screen with the slider full at 100 and starts two repeats: the countdown
    /// every quarter of the base interval and the dot animation every full interval. The initial
    /// "00:50:00" matches the countdown's reading for 100, since 100 / 2 = 50.
    /// </summary>
    public void MaintainCanvasOpen()
    {
        backUpper.sprite = backBlue;
        maintainSlider.value = 100;
        CarRepairText.text = "00:50:00";
        CarRepairStatus.text = "Checking Health";
        // The countdown starts after an eighth of the base delay and then ticks four times as
        // often as the dot animation.
        InvokeRepeating("maintainslidercontroller", carDetailSliderTime / 8, carDetailSliderRepeatRate / 4);
        InvokeRepeating("CarMaintainSliderRepairText", carDetailSliderTime, carDetailSliderRepeatRate);
        MainCanvas.enabled = false;
        MaintainCanvas.enabled = true;
        UpperBarCanvas.enabled = false;
    }

    /// <summary>
    /// Cycles the status through zero to three trailing dots, one step per call. Any other text,
    /// such as the finished message, matches no branch and is left as it is, so that message stays
    /// after the repeats are cancelled.
    /// </summary>
    public void CarMaintainSliderRepairText()
    {
        if (CarRepairStatus.text == "Checking Health")
        {
            CarRepairStatus.text = "Checking Health.";
        }
        else if (CarRepairStatus.text == "Checking Health.")
        {
            CarRepairStatus.text = "Checking Health..";
        }
        else if (CarRepairStatus.text == "Checking Health..")
        {
            CarRepairStatus.text = "Checking Health...";
        }

        else if (CarRepairStatus.text == "Checking Health...")
        {
            CarRepairStatus.text = "Checking Health";
        }
    }

    /// <summary>
    /// Counts the slider down by 1 per tick and shows half of it as minutes, zero-padded below 10:
    /// 80 shows "00:40:00" and 18 shows "00:09:00". The tick after the value reaches 0 cancels both
    /// repeats and shows the finished message, so a full run from 100 takes 101 ticks.
    /// </summary>
    public void maintainslidercontroller()
    {
        if (maintainSlider.value > 0)
        {
            maintainSlider.value = maintainSlider.value - 1;
            if ((maintainSlider.value / 2) > 9)
            {
                CarRepairText.text = "00:" + (maintainSlider.value / 2).ToString("f0") + ":00";
            }
            else
            {
                CarRepairText.text = "00:0" + (maintainSlider.value / 2).ToString("f0") + ":00";
            }
        }

        else
        {
            // Both repeats are cancelled by name here, so the countdown stops itself;
            // MaintainCanvasClose cancels them as well for a close mid-count.
            CancelInvoke("CarMaintainSliderRepairText");
            CarRepairStatus.text = "Max Health , no need to Repair";
            CancelInvoke("maintainslidercontroller");
        }
    }

    /// <summary>
    /// Restarts the main stat bar animation and zeroes the upgrade sliders so they animate again on
    /// the next upgrade visit. The repair countdown and dot cycle are cancelled here, so opening the
    /// screen again starts them once, from 100.
    /// </summary>
    public void MaintainCanvasClose()
    {
        CancelInvoke("maintainslidercontroller");
        CancelInvoke("CarMaintainSliderRepairText");
        InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
        MaintainCanvas.enabled = false;
        MainCanvas.enabled = true;
        backUpper.sprite = backRed;
        TopSpeedSlider.value = 0;
        NosSlider.value = 0;
        AccSlider.value = 0;
        HandlingSlider.value = 0;
        UpperBarCanvas.enabled = true;

    }

    /// <summary>
    /// Per call, moves each upgrade slider one unit toward its target and mirrors the value into
    /// that stat's Previos text. From sliders at 0, nitro needs 400 ticks to reach 400 and is the
    /// last to finish, after speed at 230 and the others at 300.
    /// </summary>
    public void cardUpgradeSliderController()
    {
        if (TopSpeedSlider.value > PreviousSpeedValue)
        {
            TopSpeedSlider.value = TopSpeedSlider.value - 1;
            TopSpeedPreviosText.text = TopSpeedSlider.value.ToString();

        }

        else if (TopSpeedSlider.value < PreviousSpeedValue)
        {
            TopSpeedSlider.value = TopSpeedSlider.value + 1;
            TopSpeedPreviosText.text = TopSpeedSlider.value.ToString();
        }

        if (AccSlider.value > PreviousAccValue)
        {
            AccSlider.value = AccSlider.value - 1;
            AccPreviosText.text = AccSlider.value.ToString();
        }

        else if (AccSlider.value < PreviousAccValue)
        {
            AccSlider.value = AccSlider.value + 1;
            AccPreviosText.text = AccSlider.value.ToString();
        }

        if (NosSlider.value > PreviousNosValue)
        {
            NosSlider.value = NosSlider.value - 1;
            NosPreviosText.text = NosSlider.value.ToString();
        }

        else if (NosSlider.value < PreviousNosValue)
        {
            NosSlider.value = NosSlider.value + 1;
            NosPreviosText.text = NosSlider.value.ToString();
        }

        if (HandlingSlider.value > PreviousHandlingValue)
        {
            HandlingSlider.value = HandlingSlider.value - 1;
            HandlingPreviosText.text = HandlingSlider.value.ToString();
        }

        else if (HandlingSlider.value < PreviousHandlingValue)
        {
            HandlingSlider.value = HandlingSlider.value + 1;
            HandlingPreviosText.text = HandlingSlider.value.ToString();
        }

        // Cancelling by name stops every pending schedule of this method, including extra ones
        // queued by repeated purchases while the animation was still running.
        if (TopSpeedSlider.value == PreviousSpeedValue && AccSlider.value == PreviousAccValue && NosSlider.value == PreviousNosValue && HandlingSlider.value == PreviousHandlingValue)
        {
            CancelInvoke("cardUpgradeSliderController");
        }

    }

    /// <summary>
    /// Opens the mod canvas at its top level with every paint sub-button hidden, whatever state the
    /// sub-level was last left in.
    /// </summary>
    public void MainCanvasModButton()
    {
        backUpper.sprite = backBlue;
        MainCanvas.enabled = false;
        ModCanvas.enabled = true;

        PaintButton.SetActive(true);
        WheelButton.SetActive(true);

        for (int i = 0; i < SubPaintButtons.Length; i++)
        {
            SubPaintButtons[i].SetActive(false);
        }
    }

    public void MainCanvasFreeCoins()
    {

    }

    /// <summary>
    /// Shows the daily login canvas with the main canvas and upper bar hidden; DailyLoginBack
    /// reverses each of these.
    /// </summary>
    public void MainCanvasDailyBonus()
    {
        DailyLoginCanvas.enabled = true;
        MainCanvas.enabled = false;
        backUpper.sprite = backBlue;
        UpperBarCanvas.enabled = false;
    }

    public void MainCanvasRemoveAds()
    {

    }

    /// <summary>
    /// Advances the ring of seven cars: finds the active one, activates the next (6 wraps to 0),
    /// sets its name and bar targets, and restarts the bar animation. Only the first active car
    /// found decides the step. Index n's lock comes from the "car"+n key; car 0 has no key and is
    /// always usable.
    /// </summary>
    public void MainCanvasNextCarButton()
    {
        //MAIN CANVAS CAR NEXT BUTTON METHOD
        if (Cars[0].activeSelf)
        {
            CarNameText.text = "POLSKI FLAT";
            // The bar animation is cancelled before the targets change and restarted after, so
            // exactly one schedule runs and the bars glide from the previous car's values to the
            // new ones.
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 40;
            currentAcc = 45;
            currentNos = 50;
            currentHandle = 40;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);

            Cars[0].SetActive(false);
            Cars[1].SetActive(true);


            // A locked car shows the lock overlay and its carPrices entry, hides upgrade, mod and
            // maintain, and disables play; "Vehicle Number" keeps pointing at the last unlocked
            // car that was selected.
            if (PlayerPrefs.GetInt("car1") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[1].ToString();
            }
            else
            {
                // An unlocked car becomes the stored vehicle at once, so whatever reads "Vehicle
                // Number" sees the car last browsed to among unlocked ones.
                PlayerPrefs.SetInt("Vehicle Number", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }

            CarTypeButtons[0].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.blue;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;

        }

        else if (Cars[1].activeSelf)
        {
            CarNameText.text = "DATSUN";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 50;
            currentAcc = 60;
            currentNos = 65;
            currentHandle = 55;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[1].SetActive(false);
            Cars[2].SetActive(true);

            if (PlayerPrefs.GetInt("car2") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[2].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 2);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }

            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.blue;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;

        }

        else if (Cars[2].activeSelf)
        {
            CarNameText.text = "CHRYSLER";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 60;
            currentAcc = 50;
            currentNos = 75;
            currentHandle = 70;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[2].SetActive(false);
            Cars[3].SetActive(true);

            if (PlayerPrefs.GetInt("car3") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[3].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 3);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.blue;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;

        }

        else if (Cars[3].activeSelf)
        {

            CarNameText.text = "LAGONDA";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 75;
            currentAcc = 60;
            currentNos = 80;
            currentHandle = 75;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[3].SetActive(false);
            Cars[4].SetActive(true);

            if (PlayerPrefs.GetInt("car4") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[4].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 4);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;


            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.blue;
            CarTypeTexts[3].color = Color.white;

        }

        else if (Cars[4].activeSelf)
        {
            CarNameText.text = "SPYKER";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 85;
            currentAcc = 78;
            currentNos = 90;
            currentHandle = 80;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[4].SetActive(false);
            Cars[5].SetActive(true);

            if (PlayerPrefs.GetInt("car5") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[5].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 5);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;


            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.blue;
            CarTypeTexts[3].color = Color.white;
        }

        else if (Cars[5].activeSelf)
        {

            CarNameText.text = "MINI";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 96;
            currentAcc = 85;
            currentNos = 94;
            currentHandle = 85;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[5].SetActive(false);
            Cars[6].SetActive(true);

            if (PlayerPrefs.GetInt("car6") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[6].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 6);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = SelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.blue;

        }

        else if (Cars[6].activeSelf)
        {

            // Wrapping back to car 0 stores it as the vehicle immediately and derives its bar
            // targets from the four stored upgrade levels, using the same values Start and the
            // purchase methods use.
            PlayerPrefs.SetInt("Vehicle Number", 0);
            CarNameText.text = "A45";
            CancelInvoke("cardetailsliderController");

            if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 0)
            {
                currentTopSpeed = 23;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 1)
            {
                currentTopSpeed = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 2)
            {
                currentTopSpeed = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 3)
            {
                currentTopSpeed = 44;
            }

            if (PlayerPrefs.GetInt("UpgradeAccCar1") == 0)
            {
                currentAcc = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 1)
            {
                currentAcc = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 2)
            {
                currentAcc = 44;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 3)
            {
                currentAcc = 51;
            }


            if (PlayerPrefs.GetInt("UpgradeNosCar1") == 0)
            {
                currentNos = 40;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 1)
            {
                currentNos = 47;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 2)
            {
                currentNos = 54;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 3)
            {
                currentNos = 61;
            }


            if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 0)
            {
                currentHandle = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 1)
            {
                currentHandle = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 2)
            {
                currentHandle = 44;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 3)
            {
                currentHandle = 51;
            }

            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[6].SetActive(false);
            Cars[0].SetActive(true);

            // Car 0 has no lock key, so its controls are always re-enabled here, even when the car
            // before it was locked.
            CarLockImage.SetActive(false);
            CarUnlockContainer.SetActive(false);
            UpgradeButton.SetActive(true);
            ModShopButton.SetActive(true);
            MaintainButton.SetActive(true);
            PlayButton.GetComponent<Button>().interactable = true;

            CarTypeButtons[0].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.blue;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;
        }

    }
    /// <summary>
    /// Mirror of MainCanvasNextCarButton in the other direction (0 wraps to 6), with the same name,
    /// targets, lock check and tab highlight for each landing index, so either button gives the
    /// same screen for a given car.
    /// </summary>
    public void MainCanvasPreviousCarButton()
    {
        //MAIN CANVAS CAR PREVIOUS BUTTON METHOD

        if (Cars[0].activeSelf)
        {
            CarNameText.text = "MINI";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 96;
            currentAcc = 85;
            currentNos = 94;
            currentHandle = 85;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[0].SetActive(false);
            // Cars[6] is activated before its lock key is read, so the model shows even when
            // locked; only the controls and price reflect the lock.
            Cars[6].SetActive(true);

            if (PlayerPrefs.GetInt("car6") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[6].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 6);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = SelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.blue;


        }
        else if (Cars[6].activeSelf)
        {

            CarNameText.text = "SPYKER";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 85;
            currentAcc = 78;
            currentNos = 90;
            currentHandle = 80;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[6].SetActive(false);
            Cars[5].SetActive(true);

            if (PlayerPrefs.GetInt("car5") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[5].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 5);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;


            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.blue;
            CarTypeTexts[3].color = Color.white;
        }

        else if (Cars[5].activeSelf)
        {

            CarNameText.text = "LAGONDA";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 75;
            currentAcc = 60;
            currentNos = 80;
            currentHandle = 75;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[5].SetActive(false);
            Cars[4].SetActive(true);

            if (PlayerPrefs.GetInt("car4") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[4].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 4);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.blue;
            CarTypeTexts[3].color = Color.white;

        }
        else if (Cars[4].activeSelf)
        {

            CarNameText.text = "CHRYSLER";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 60;
            currentAcc = 50;
            currentNos = 75;
            currentHandle = 70;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[4].SetActive(false);
            Cars[3].SetActive(true);

            if (PlayerPrefs.GetInt("car3") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[3].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 3);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.blue;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;
        }
        else if (Cars[3].activeSelf)
        {

            CarNameText.text = "DATSUN";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 50;
            currentAcc = 60;
            currentNos = 65;
            currentHandle = 55;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[3].SetActive(false);
            Cars[2].SetActive(true);

            if (PlayerPrefs.GetInt("car2") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[2].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 2);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
            }
            CarTypeButtons[0].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.white;
            CarTypeTexts[1].color = Color.blue;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;

        }
        else if (Cars[2].activeSelf)
        {

            CarNameText.text = "POLSKI FLAT";
            CancelInvoke("cardetailsliderController");
            currentTopSpeed = 40;
            currentAcc = 45;
            currentNos = 50;
            currentHandle = 40;
            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[2].SetActive(false);
            Cars[1].SetActive(true);

            if (PlayerPrefs.GetInt("car1") == 0)
            {
                CarLockImage.SetActive(true);
                CarUnlockContainer.SetActive(true);
                UpgradeButton.SetActive(false);
                ModShopButton.SetActive(false);
                MaintainButton.SetActive(false);
                PlayButton.GetComponent<Button>().interactable = false;
                unlockCarPriceText.text = carPrices[1].ToString();
            }
            else
            {
                PlayerPrefs.SetInt("Vehicle Number", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;

            }

            CarTypeButtons[0].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.blue;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;


        }
        else if (Cars[1].activeSelf)
        {
            // Landing on car 0 recomputes its targets from the upgrade levels, as the forward wrap
            // does.
            PlayerPrefs.SetInt("Vehicle Number", 0);
            CarNameText.text = "A45";
            CancelInvoke("cardetailsliderController");


            if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 0)
            {
                currentTopSpeed = 23;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 1)
            {
                currentTopSpeed = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 2)
            {
                currentTopSpeed = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeSpeedCar1") == 3)
            {
                currentTopSpeed = 44;
            }

            if (PlayerPrefs.GetInt("UpgradeAccCar1") == 0)
            {
                currentAcc = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 1)
            {
                currentAcc = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 2)
            {
                currentAcc = 44;
            }
            else if (PlayerPrefs.GetInt("UpgradeAccCar1") == 3)
            {
                currentAcc = 51;
            }


            if (PlayerPrefs.GetInt("UpgradeNosCar1") == 0)
            {
                currentNos = 40;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 1)
            {
                currentNos = 47;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 2)
            {
                currentNos = 54;
            }
            else if (PlayerPrefs.GetInt("UpgradeNosCar1") == 3)
            {
                currentNos = 61;
            }


            if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 0)
            {
                currentHandle = 30;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 1)
            {
                currentHandle = 37;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 2)
            {
                currentHandle = 44;
            }
            else if (PlayerPrefs.GetInt("UpgradeHandlingCar1") == 3)
            {
                currentHandle = 51;
            }

            InvokeRepeating("cardetailsliderController", carDetailSliderTime, carDetailSliderRepeatRate);
            Cars[1].SetActive(false);
            Cars[0].SetActive(true);

            CarLockImage.SetActive(false);
            CarUnlockContainer.SetActive(false);
            UpgradeButton.SetActive(true);
            ModShopButton.SetActive(true);
            MaintainButton.SetActive(true);
            PlayButton.GetComponent<Button>().interactable = true;

            CarTypeButtons[0].sprite = SelectedSpriteButtonCarType;
            CarTypeButtons[1].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[2].sprite = UnSelectedSpriteButtonCarType;
            CarTypeButtons[3].sprite = UnSelectedSpriteButtonCarType;

            CarTypeTexts[0].color = Color.blue;
            CarTypeTexts[1].color = Color.white;
            CarTypeTexts[2].color = Color.white;
            CarTypeTexts[3].color = Color.white;

        }

    }

    /// <summary>
    /// Play opens the career canvas rather than starting a race; the round methods on the career
    /// sub canvas are what hand over a scene name.
    /// </summary>
    public void MainCanvasPlayGame()
    {
        MainCanvas.enabled = false;
        backUpper.sprite = backBlue;
        CarrerCanvas.enabled = true;
        DViewScene.SetActive(false);
        ridCamera.SetActive(true);
    }

    /// <summary>
    /// Buys the locked car whose name is shown, matched against the names the browse methods set:
    /// car 6 costs 40,000, car 5 35,000, car 4 31,000, car 3 26,000, car 2 22,000 and car 1 15,000.
    /// Each test is more than the price minus one, so exactly the price is enough. Car 0's name
    /// matches no branch, so nothing happens for it.
    /// </summary>
    public void MainCanvasUnlockCar()
    {

        if (CarNameText.text == "MINI")
        {
            if (PlayerPrefs.GetInt("coins") > 39999)
            {
                // A stored 40,000 passes and drops to 0; the unlock key, the unlocked controls and
                // the selected vehicle are written together, so the car is playable at once and
                // stays unlocked on later browsing.
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 40000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car6", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 6);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

        else if (CarNameText.text == "SPYKER")
        {
            if (PlayerPrefs.GetInt("coins") > 34999)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 35000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car5", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 5);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

        else if (CarNameText.text == "LAGONDA")
        {
            if (PlayerPrefs.GetInt("coins") > 30999)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 31000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car4", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 4);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

        else if (CarNameText.text == "CHRYSLER")
        {
            if (PlayerPrefs.GetInt("coins") > 25999)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 26000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car3", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 3);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

        else if (CarNameText.text == "DATSUN")
        {
            if (PlayerPrefs.GetInt("coins") > 21999)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 22000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car2", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 2);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

        else if (CarNameText.text == "POLSKI FLAT")
        {
            if (PlayerPrefs.GetInt("coins") > 14999)
            {
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 15000);
                TotalCoinsText.text = PlayerPrefs.GetInt("coins").ToString();
                PlayerPrefs.SetInt("car1", 1);
                CarLockImage.SetActive(false);
                CarUnlockContainer.SetActive(false);
                UpgradeButton.SetActive(true);
                ModShopButton.SetActive(true);
                MaintainButton.SetActive(true);
                PlayButton.GetComponent<Button>().interactable = true;
                PlayerPrefs.SetInt("Vehicle Number", 1);
            }

            else
            {
                UpperBarCanvasShopButton();
            }
        }

    }

    /// <summary>
    /// Per call, moves each main stat slider one unit toward its target and rewrites the percent
    /// label; once all four match, it cancels its own repeat. Going from car 0 at level 0 (speed
    /// 23) to car 1 (speed 40) takes 17 calls for the speed bar.
    /// </summary>
    public void cardetailsliderController()
    {
        if (CarTopSpeedSlider.value > currentTopSpeed)
        {
            CarTopSpeedSlider.value = CarTopSpeedSlider.value - 1;
            topspeedText.text = CarTopSpeedSlider.value.ToString() + "%";
        }

        else if (CarTopSpeedSlider.value < currentTopSpeed)
        {
            CarTopSpeedSlider.value = CarTopSpeedSlider.value + 1;
            topspeedText.text = CarTopSpeedSlider.value.ToString() + "%";
        }

        if (CarAccSlider.value > currentAcc)
        {
            CarAccSlider.value = CarAccSlider.value - 1;
            AccText.text = CarAccSlider.value.ToString() + "%";
        }

        else if (CarAccSlider.value < currentAcc)
        {
            CarAccSlider.value = CarAccSlider.value + 1;
            AccText.text = CarAccSlider.value.ToString() + "%";
        }

        if (CarNosSlider.value > currentNos)
        {
            CarNosSlider.value = CarNosSlider.value - 1;
            NosText.text = CarNosSlider.value.ToString() + "%";
        }

        else if (CarNosSlider.value < currentNos)
        {
            CarNosSlider.value = CarNosSlider.value + 1;
            NosText.text = CarNosSlider.value.ToString() + "%";
        }


        if (CarHandleSlider.value > currentHandle)
        {
            CarHandleSlider.value = CarHandleSlider.value - 1;
            HandleText.text = CarHandleSlider.value.ToString() + "%";
        }

        else if (CarHandleSlider.value < currentHandle)
        {
            CarHandleSlider.value = CarHandleSlider.value + 1;
            HandleText.text = CarHandleSlider.value.ToString() + "%";
        }

        // A bar already on its target has its label left as is, so labels change only while their
        // own bar is moving.
        if (CarTopSpeedSlider.value == currentTopSpeed && CarAccSlider.value == currentAcc && CarNosSlider.value == currentNos && CarHandleSlider.value == currentHandle)
        {
            CancelInvoke("cardetailsliderController");
        }
    }

    //DAILY LOGIN REWARD FUNCTIONS
    public void DailyLoginRewardClaimReward()
    {
        // Pays 2 diamonds through PlayerPrefs, stores firstdayLogin as 1 so Start redraws the
        // claimed state next time, and disables the claim button now. Nothing here resets the
        // flag, so another claim needs the key cleared, for example through resetPlayerPrefs.
        GreenTickOneLarge.enabled = true;
        PlayerPrefs.SetInt("diamonds", PlayerPrefs.GetInt("diamonds") + 2);
        TotalDiamondsText.text = PlayerPrefs.GetInt("diamonds").ToString();
        PlayerPrefs.SetInt("firstdayLogin", 1);
        ClaimButton.GetComponent<Button>().interactable = false;
        DailyLoginbackground1.color = new Color(1f, 1f, 1f, 0.1f);
    }

    /// <summary>
    /// Returns from the daily login screen to the main canvas and brings the upper bar back,
    /// undoing MainCanvasDailyBonus.
    /// </summary>
    public void DailyLoginBack()
    {
        DailyLoginCanvas.enabled = false;
        MainCanvas.enabled = true;
        backUpper.sprite = backRed;
        UpperBarCanvas.enabled = true;
    }

    //Carrer Canvas function

    public void CarrerCanvasAmateurChallenge()
    {
        // Shows an ad if one is ready, then switches to the round list; the switch happens either
        // way, because ShowAd returns without waiting for the ad.
        ShowAd();
        CarrerCanvas.enabled = false;
        CarrerSubCanvas.enabled = true;
    }
    public void CarrerCanvasUrbanRivals()
    {

    }
    public void CarrerCanvasClubLeague()
    {

    }
    public void CarrerCanvasProfessionalChampionship()
    {

    }
    public void CarrerCanvasClassicMasters()
    {

    }

    public void CarrerCanvasUnlockButton()
    {

    }

    //CARRER SUB CANVAS FUNCTION

    public void CarrerScrollDotController()
    {

        // Fills dots 2 to 4 as the scrollbar passes 0.25, 0.5 and 0.75 and empties them below
        // those marks: at 0.6 dots 2 and 3 are filled and dot 4 empty. A value exactly on a mark
        // matches neither test and keeps that dot as it was.
        if (scrollcontainer.value > 0.25f)
        {
            dot2.sprite = FillDot;
        }

        if (scrollcontainer.value > 0.5f)
        {
            dot3.sprite = FillDot;
        }

        if (scrollcontainer.value > 0.75)
        {
            dot4.sprite = FillDot;
        }

        //Empty
        if (scrollcontainer.value < 0.25f)
        {
            dot2.sprite = EmptyDot;
        }

        if (scrollcontainer.value < 0.5f)
        {
            dot3.sprite = EmptyDot;
        }

        if (scrollcontainer.value < 0.75)
        {
            dot4.sprite = EmptyDot;
        }

    }

    public void RaceButton()
    {

    }

    public void Unlock()
    {

    }


    //ROUND FUNCTION STARTED HERE
    public void RoundOneAmateur()
    {
        // Every round method follows this order: show an ad if ready, mark single-player mode,
        // swap the career sub canvas and upper bar for the loading canvas, store the waypoint
        // count, level number and three reward amounts, then pass a scene name to
        // loadlevelScript.loadingLevel. All keys are written before that call.
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        // Waypoint counts for levels 1 to 13 are 8, 8, 10, 10, 12, 10, 14, 14, 16, 16, 18, 18 and
        // 20.
        PlayerPrefs.SetInt("waypoint", 8);
        PlayerPrefs.SetInt("level", 1);
        // The three rewards are 500, 300 and 150 in every round except the sixth, which stores
        // 500, 350 and 100.
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        // The scene name is the only per-round input handed to loadlevelScript; several rounds
        // reuse the same scene and differ only in the keys written above.
        loadlevelScript.loadingLevel("0Circuit Hills");
    }

    /// <summary>
    /// Level 2: same steps as round one, with its own scene name and the same waypoint count of 8.
    /// </summary>
    public void RoundTwoAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 8);
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    public void RoundThreeAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 10);
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("0Circuit Hills 1");
    }

    public void RoundFourAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 10);
        PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London 1");
    }

    public void RoundFiveAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 12);
        PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London 2");
    }

    public void RoundSixAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 10);
        PlayerPrefs.SetInt("level", 6);
        PlayerPrefs.SetInt("Race Reward1", 500);
        // The sixth round's reward split is the exception noted in round one: 500, 350 and 100.
        PlayerPrefs.SetInt("Race Reward2", 350);
        PlayerPrefs.SetInt("Race Reward3", 100);
        loadlevelScript.loadingLevel("0Circuit Hills 2");
    }

    public void RoundSevenAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 14);
        PlayerPrefs.SetInt("level", 7);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    public void RoundEightAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 14);
        PlayerPrefs.SetInt("level", 8);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("0Circuit Hills");
    }

    public void RoundNineAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 16);
        PlayerPrefs.SetInt("level", 9);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    public void RoundTenAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 16);
        PlayerPrefs.SetInt("level", 10);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("0Circuit Hills");
    }

    public void RoundElevenAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 18);
        PlayerPrefs.SetInt("level", 11);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    public void RoundTwelevrAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 18);
        PlayerPrefs.SetInt("level", 12);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    /// <summary>
    /// Level 13 is the highest level any round method writes, matching the thirteen star keys Start
    /// adds up; it stores 20 waypoints, the most of any round.
    /// </summary>
    public void RoundThirteenAmateur()
    {
        ShowAd();
        PlayerPrefs.SetString("Game Mode", "SINGLE PLAYER");
        CarrerSubCanvas.enabled = false;
        UpperBarCanvas.enabled = false;
        loadingCanvas.enabled = true;
        PlayerPrefs.SetInt("waypoint", 20);
        PlayerPrefs.SetInt("level", 13);
        PlayerPrefs.SetInt("Race Reward1", 500);
        PlayerPrefs.SetInt("Race Reward2", 300);
        PlayerPrefs.SetInt("Race Reward3", 150);
        loadlevelScript.loadingLevel("1London");
    }

    public void RoundForteenAmateur()
    {

    }

    public void RoundFifteenAmateur()
    {

    }

    public void RoundSixteenAmateur()
    {

    }

    public void RoundSeventeenAmateur()
    {

    }

    public void RoundEighteenAmateur()
    {

    }

    public void RoundNinteenAmateur()
    {

    }

    public void RoundTwentyAmateur()
    {

    }

    public void RoundTwentyOneAmateur()
    {

    }

    public void RoundTwentytwoAmateur()
    {

    }

    public void RoundTwentyThreeAmateur()
    {

    }


    public void RoundTwentyFourAmateur()
    {

    }

    public void RoundTwentyFiveAmateur()
    {

    }

    public void RoundTwentySixAmateur()
    {

    }

    public void RoundTwentySevenAmateur()
    {

    }

    public void RoundTwentyEightAmateur()
    {

    }

    public void RoundTwentyNineAmateur()
    {

    }

    public void RoundThirtyAmateur()
    {

    }



}
