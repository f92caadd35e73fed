/*
 * Checks the menu's unlocks, navigation, purchases, repair timer, scroll dots and saved settings
 * by writing PlayerPrefs keys, opening a freshly built menu through the inherited Open and reading
 * its widgets and stored values. Open rebuilds the scene each time, so a key must be written
 * before Open to count at opening, while Scene.Run keeps driving the scene opened last.
 * PlayerPrefs survive across Open calls within a test and are cleared only by the base constructor
 * or an explicit DeleteAll. Commands are plain strings, some in name=value form.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules that the menu's jobs rest on.</summary>
public class RuleTests : MenuTest
{
    /// <summary>
    /// Spreads a star total over rounds 1 to 13 in order, three per round, leaving later rounds at
    /// zero: 7 gives 3, 3, 1 and then 0s, and 39 fills every round.
    /// </summary>
    static void SetStars(int total)
    {
        for (int round = 1; round <= 13; round++)
        {
            // All 13 keys are written on each call, so a smaller total overwrites stars left by an
            // earlier call without clearing the profile.
            PlayerPrefs.SetInt("around" + round, Math.Clamp(total - 3 * (round - 1), 0, 3));
        }
    }

    /// <summary>
    /// Returns whether the button can be pressed, and also asserts that its lock child at the given
    /// index is shown exactly when it cannot, so every unlock check covers the lock icon too.
    /// </summary>
    static bool Unlocked(GameObject button, int lockChild)
    {
        bool open = button.GetComponent<Button>().interactable;
        Assert.Equal(open, !button.transform.GetChild(lockChild).gameObject.activeSelf);
        return open;
    }

    [Fact]
    public void StarsOpenEachAmateurRoundTheSecondChallengeAndTask2PastTheirThresholds()
    {
        // Entry i is the most stars that still keep round i+2 shut: with 1 star round 1 is open
        // and round 2 locked, and 2 stars open round 2.
        int[] thresholds = { 1, 2, 4, 7, 9, 11, 15, 18, 21, 25, 28, 30 };
        for (int round = 1; round <= thresholds.Length; round++)
        {
            SetStars(thresholds[round - 1]);
            ManagerNew menu = Open();
            Assert.True(Unlocked(menu.AmeatuerButtons[round - 1], 4), "round " + round);
            Assert.False(Unlocked(menu.AmeatuerButtons[round], 4), "round " + (round + 1));

            // One star above the threshold is enough to open the next round.
            SetStars(thresholds[round - 1] + 1);
            Assert.True(Unlocked(Open().AmeatuerButtons[round], 4), "round " + (round + 1));
        }

        // At 9 stars the first challenge is open, but task2 is not yet.
        SetStars(9);
        ManagerNew nine = Open();
        Assert.False(nine.task2.interactable);
        Assert.True(Unlocked(nine.AllChallangesButtons[0], 3));

        // At 20 stars task2 and its red sign are on, but the second challenge stays locked.
        SetStars(20);
        ManagerNew twenty = Open();
        Assert.True(twenty.task2.interactable && twenty.RedDitSignTask.activeSelf);
        Assert.False(Unlocked(twenty.AllChallangesButtons[1], 3));

        // 39 stars fills the career with 3 in every round, which opens the second challenge but
        // not the third.
        SetStars(39);
        ManagerNew all = Open();
        Assert.Equal("39/39", all.TotalNumberOfStarCarrer.text);
        Assert.True(Unlocked(all.AllChallangesButtons[1], 3));
        Assert.False(Unlocked(all.AllChallangesButtons[2], 3));
    }

    [Fact]
    public void EachRoundFillsAsManyStarsAsItStoresAndAnyStarInRoundThreeOpensTask1()
    {
        // Rounds 3 and 13 get the same count from 0 to 3, and that many leading star images in
        // each must use the filled sprite.
        for (int stars = 0; stars <= 3; stars++)
        {
            // Clears what the previous pass stored, so only these two keys hold stars.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("around3", stars);
            PlayerPrefs.SetInt("around13", stars);
            ManagerNew menu = Open();
            foreach (GameObject[] round in new[] { menu.AmateurLevelThreeStars, menu.AmateurLevelThirteenStars })
            {
                Assert.Equal(Enumerable.Range(0, 3).Select(star => star < stars), round.Select(star => star.GetComponent<Image>().sprite == menu.FillStarImage));
            }
            Assert.Equal(stars > 0, menu.task1.interactable);
            Assert.Equal(stars > 0 ? menu.tickImage : menu.untickImage, menu.TaskImage1.sprite);
        }

        // The last pass left 3 stars in rounds 3 and 13, so task1 would be open; the stored claim
        // alone turns it into a disabled Completed button and hides the red sign.
        PlayerPrefs.SetInt("task1", 1);
        ManagerNew claimed = Open();
        Assert.False(claimed.task1.interactable);
        Assert.Equal("Completed", claimed.task1.transform.GetChild(0).GetComponent<Text>().text);
        Assert.False(claimed.RedDitSignTask.activeSelf);
    }

    [Fact]
    public void EachBackHandlerReturnsToTheCanvasItCameFrom()
    {
        // Each entry is the commands that reach a canvas from the main one, paired with that
        // canvas; the empty setup stays on the main canvas.
        var origins = new (string[] setup, Func<ManagerNew, Canvas> canvas)[]
        {
            (new string[0], menu => menu.MainCanvas),
            (new[] { "MainCanvasDailyBonus" }, menu => menu.DailyLoginCanvas),
            (new[] { "UpperBarCanvasShopButton" }, menu => menu.ShopCanvas),
            (new[] { "MainCanvasPlayGame" }, menu => menu.CarrerCanvas),
            (new[] { "MainCanvasPlayGame", "CarrerCanvasAmateurChallenge" }, menu => menu.CarrerSubCanvas),
            (new[] { "UpperBarCanvasTaskButton" }, menu => menu.DailyTaskCanvas),
            (new[] { "MainCanvasUpgrade" }, menu => menu.UpgradeCanvas),
            (new[] { "MainCanvasModButton" }, menu => menu.ModCanvas),
        };
        // Each overlay is its opening command, its closing command and its canvas; every overlay
        // is tried from every origin, 24 runs in all.
        var overlays = new (string open, string back, Func<ManagerNew, Canvas> canvas)[]
        {
            ("UpperBarCanvasTaskButton", "TaskBackButton", menu => menu.DailyTaskCanvas),
            ("UpperBarCanvasShopButton", "UpperBarCanvasBackButton", menu => menu.ShopCanvas),
            ("UpperBarCanvasSettings", "SettingCanvasBack", menu => menu.SettingCnavas),
        };
        foreach (var origin in origins)
        {
            foreach (var overlay in overlays)
            {
                // Used as the assertion message, so a failure names the command sequence that
                // produced it.
                string path = string.Join(" ", origin.setup) + " " + overlay.open + " " + overlay.back;
                ManagerNew menu = Open(origin.setup.Concat(new[] { overlay.open, overlay.back }).ToArray());
                Canvas from = origin.canvas(menu), over = overlay.canvas(menu);
                // The shop opened over itself is remembered as the main canvas's code.
                Assert.True((from == menu.ShopCanvas && over == from ? menu.MainCanvas : from).enabled, path);
                // The overlay must be closed after going back, unless it was also the origin, as
                // with the shop opened from the shop.
                Assert.True(over == from || !over.enabled, path);
            }
        }

        // The same back command steps up one level at a time: from the sub canvas to the career
        // canvas, then to the main canvas with DViewScene shown again.
        ManagerNew career = Open("MainCanvasPlayGame", "CarrerCanvasAmateurChallenge", "UpperBarCanvasBackButton");
        Assert.True(career.CarrerCanvas.enabled && !career.CarrerSubCanvas.enabled);
        Scene.Run("UpperBarCanvasBackButton");
        Assert.True(career.MainCanvas.enabled && !career.CarrerCanvas.enabled && career.DViewScene.activeSelf);

        // Going back from the upgrade canvas after the wait=4 command leaves TopSpeedSlider at 0
        // on an empty profile.
        ManagerNew upgrade = Open("MainCanvasUpgrade", "wait=4", "UpperBarCanvasBackButton");
        Assert.True(upgrade.MainCanvas.enabled && !upgrade.UpgradeCanvas.enabled);
        Assert.Equal(0, upgrade.TopSpeedSlider.value);
    }

    [Fact]
    public void OneStatUpgradesFromLv1ToMaxAndStopsThere()
    {
        ManagerNew menu = Open("MainCanvasUpgrade");
        // Coins are stored after opening, so each press reads them from PlayerPrefs at that
        // moment, not from what was shown at launch.
        PlayerPrefs.SetInt("coins", 2300);
        // The three presses cost 600, 800 and 800, taking 2300 to 1700, 900 and 100; the price
        // shown after each press is the next one, and 0 once MAX is reached.
        string[] levels = { "Lv2", "Lv3", "MAX" }, prices = { "800", "800", "0" }, coins = { "1700", "900", "100" };
        for (int press = 0; press < 3; press++)
        {
            Scene.Run("UpgradeCanvasUnlockHandling");
            Assert.Equal(levels[press], menu.HandlingLevelText.text);
            Assert.Equal(prices[press], menu.HandlingPriceText.text);
            Assert.Equal(coins[press], menu.TotalCoinsText.text);
            Assert.Equal(press + 1, PlayerPrefs.GetInt("UpgradeHandlingCar1"));
        }

        // A fourth press at MAX takes nothing and does not open the shop, unlike a short balance.
        Scene.Run("UpgradeCanvasUnlockHandling", "wait=3");
        Assert.Equal(100, PlayerPrefs.GetInt("coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("UpgradeHandlingCar1"));
        Assert.True(menu.UpgradeCanvas.enabled && !menu.ShopCanvas.enabled);
        // At level 3 the handling slider and its previous-value text both read 350.
        Assert.Equal(350, menu.HandlingSlider.value);
        Assert.Equal("350", menu.HandlingPreviosText.text);
    }

    [Fact]
    public void TooFewCoinsForAnUpgradeOpenTheShopAndChangeNothing()
    {
        // 499 coins is short of the first speed price, so the press opens the shop in place of the
        // upgrade canvas and leaves coins, level key and level text untouched.
        ManagerNew menu = Open("CoinstoAdd=499", "MainCanvasUpgrade", "UpgradeCanvasUnlockSpeed");

        Assert.True(menu.ShopCanvas.enabled && !menu.UpgradeCanvas.enabled);
        Assert.Equal(499, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("UpgradeSpeedCar1"));
        Assert.Equal("Lv1", menu.TopSpeedLevelText.text);
    }

    [Fact]
    public void TheFirstPriceShownForEachStatIsThePriceTaken()
    {
        var stats = new (string button, string key, Func<ManagerNew, Text> price)[]
        {
            ("UpgradeCanvasUnlockSpeed", "UpgradeSpeedCar1", menu => menu.TopSpeedPriceText),
            ("UpgradeCanvasUnlockAcc", "UpgradeAccCar1", menu => menu.AccPriceText),
            ("UpgradeCanvasUnlockNos", "UpgradeNosCar1", menu => menu.NosPriceText),
            ("UpgradeCanvasUnlockHandling", "UpgradeHandlingCar1", menu => menu.HandlingPriceText),
        };
        foreach (var stat in stats)
        {
            PlayerPrefs.DeleteAll();
            ManagerNew menu = Open("MainCanvasUpgrade");
            // Stores exactly the price shown on a fresh profile; one press must then set the level
            // key to 1 and leave 0 coins, so the shown price is the one charged and an exact
            // balance is enough.
            PlayerPrefs.SetInt("coins", int.Parse(stat.price(menu).text));
            Scene.Run(stat.button);
            Assert.True(PlayerPrefs.GetInt(stat.key) == 1, stat.button);
            Assert.True(PlayerPrefs.GetInt("coins") == 0, stat.button);
        }
    }

    [Fact]
    public void CarsCycleBothWaysWithTheirLocksPricesAndTypes()
    {
        // Only car 3 is bought; car 0 counts as open on an empty profile.
        PlayerPrefs.SetInt("car3", 1);
        string[] names = { "A45", "POLSKI FLAT", "DATSUN", "CHRYSLER", "LAGONDA", "SPYKER", "MINI" };
        int[] types = { 0, 0, 1, 1, 2, 2, 3 };
        foreach ((string button, int step) in new[] { ("MainCanvasNextCarButton", 1), ("MainCanvasPreviousCarButton", 6) })
        {
            ManagerNew menu = Open();
            for (int press = 1; press <= 7; press++)
            {
                // Next visits cars 1 to 6 and wraps to 0; a step of 6 is one back modulo 7, so
                // previous visits 6, 5, 4, 3, 2, 1 and then 0.
                int car = press * step % 7;
                Scene.Run(button);
                string at = button + " to " + names[car];
                Assert.True(menu.CarNameText.text == names[car], at);
                Assert.True(menu.Cars.Select((item, index) => item.activeSelf == (index == car)).All(match => match), at);
                // Locked cars show the lock and their price and hide upgrade and play; open cars
                // are stored as the chosen Vehicle Number.
                bool locked = car != 0 && car != 3;
                Assert.True(menu.CarLockImage.activeSelf == locked && menu.UpgradeButton.activeSelf == !locked, at);
                Assert.True(menu.PlayButton.GetComponent<Button>().interactable == !locked, at);
                Assert.True(!locked || menu.unlockCarPriceText.text == menu.carPrices[car].ToString(), at);
                Assert.True(locked || PlayerPrefs.GetInt("Vehicle Number") == car, at);
                // Cars pair off into types 0, 0, 1, 1, 2, 2, 3, and only the current type's button
                // has the selected sprite, with exactly one type text, the current one, in blue.
                Assert.True(menu.CarTypeButtons[types[car]].sprite == menu.SelectedSpriteButtonCarType, at);
                Assert.True(menu.CarTypeTexts.Count(text => text.color.Equals(Color.blue)) == 1 && menu.CarTypeTexts[types[car]].color.Equals(Color.blue), at);
            }
        }
    }

    [Fact]
    public void BuyingACarNeedsAtLeastItsPrice()
    {
        // Two presses of next reach car 2, DATSUN; 21999 coins is one short, so the shop opens and
        // the lock, the coins and the car2 key stay as they were.
        ManagerNew menu = Open("CoinstoAdd=21999", "MainCanvasNextCarButton", "MainCanvasNextCarButton", "MainCanvasUnlockCar");
        Assert.True(menu.ShopCanvas.enabled && menu.CarLockImage.activeSelf);
        Assert.Equal(21999, PlayerPrefs.GetInt("coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("car2"));

        // At exactly 22000 the purchase goes through, leaving 0 coins, setting car2 and selecting
        // car 2 as the Vehicle Number.
        PlayerPrefs.SetInt("coins", 22000);
        Scene.Run("MainCanvasUnlockCar");
        Assert.Equal("0", menu.TotalCoinsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.Equal(2, PlayerPrefs.GetInt("Vehicle Number"));
    }

    [Fact]
    public void RepairShowsTwoDigitThenOneDigitMinutesThenStops()
    {
        ManagerNew menu = Open("MaintainCanvasOpen");
        string[] shown = { "00:10:00", "00:09:00" };
        // With the slider at 20, two calls in a row show 00:10:00 and then 00:09:00, so the
        // countdown keeps state between calls.
        menu.maintainSlider.value = 20;
        foreach (string text in shown)
        {
            menu.maintainslidercontroller();
            Assert.Equal(text, menu.CarRepairText.text);
        }

        // At 0 the status reports full health and, after the wait=1 command, the slider stays 0
        // while the time text keeps its last value.
        menu.maintainSlider.value = 0;
        menu.maintainslidercontroller();
        Scene.Run("wait=1");
        Assert.Equal("Max Health , no need to Repair", menu.CarRepairStatus.text);
        Assert.Equal(0, menu.maintainSlider.value);
        Assert.Equal("00:09:00", menu.CarRepairText.text);
    }

    [Fact]
    public void ScrollDotsFillPastEachQuarterAndEmptyBelowIt()
    {
        ManagerNew menu = Open("MainCanvasPlayGame", "CarrerCanvasAmateurChallenge");
        // Each value lies past 0.25, 0.5 or 0.75, or below all three, and sets how many of dot2 to
        // dot4 are filled; the final 0.1 after 0.8 checks that the dots empty again.
        foreach ((float value, int filled) in new[] { (0.3f, 1), (0.6f, 2), (0.8f, 3), (0.1f, 0) })
        {
            menu.scrollcontainer.value = value;
            Scene.Run("CarrerScrollDotController");
            Image[] dots = { menu.dot2, menu.dot3, menu.dot4 };
            Assert.Equal(Enumerable.Range(0, 3).Select(dot => dot < filled ? menu.FillDot : menu.EmptyDot), dots.Select(dot => dot.sprite));
            Assert.Equal(menu.FillDot, menu.dot1.sprite);
        }
    }

    [Fact]
    public void ASecondOpeningAppliesTheStoredVolumesAndKeepsProgress()
    {
        // The first run adds 700 coins and buys one handling level for 600, leaving 100; moving
        // the sound slider to 40 does not by itself change the volume from 1 or the stored sound
        // from 100.
        ManagerNew first = Open("SoundSlider=40", "CoinstoAdd=700", "MainCanvasUpgrade", "UpgradeCanvasUnlockHandling");
        Assert.Equal(1f, first.SoundsAudioSource.volume);
        Assert.Equal(100, PlayerPrefs.GetInt("sound"));
        Scene.Run("SettingSoundChange", "MusicSlider=70", "SettingMusicChange", "DailyLoginRewardClaimReward");

        // Adding 700 again gives 100 + 700 = 800 coins; the volumes come back as 40/100 and
        // 70/100, the reward stays claimed and handling stays at Lv2.
        ManagerNew second = Open("CoinstoAdd=700");
        Assert.Equal(40, second.SoundSlider.value);
        Assert.Equal(0.4f, second.SoundsAudioSource.volume, 5);
        Assert.Equal(0.7f, second.MusicAudioSource.volume, 5);
        Assert.False(second.ClaimButton.GetComponent<Button>().interactable);
        Assert.True(second.GreenTickOneLarge.enabled);
        Assert.Equal(second.TickImage, second.GreenTickTwoSmall.sprite);
        Assert.Equal(0.1f, second.DailyLoginbackground1.color.a, 5);
        Assert.Equal("Lv2", second.HandlingLevelText.text);
        Assert.Equal("800", second.HandlingPriceText.text);
        Assert.Equal("800", second.TotalCoinsText.text);
        Assert.Equal("2", second.TotalDiamondsText.text);

        // Opening with the reset flag wipes the profile: coins 0, Lv1, the reward claimable again
        // and the stored sound back at 100.
        ManagerNew reset = Open("resetPlayerPrefs=true");
        Assert.Equal("0", reset.TotalCoinsText.text);
        Assert.Equal("Lv1", reset.HandlingLevelText.text);
        Assert.True(reset.ClaimButton.GetComponent<Button>().interactable);
        Assert.Equal(100, PlayerPrefs.GetInt("sound"));
    }
}
