/*
 * Tests the menu's jobs one by one. Each test may seed PlayerPrefs, then opens the menu with
 * commands in MenuScene.Run's syntax and gets the ManagerNew back. It presses further buttons
 * through Scene.Run, and checks fields, stored preferences and the console text in Output. Values
 * stored before Open are visible to the menu's Start, because that frame runs only at the first
 * command that is not a field write.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each job of the menu (../shared/JOBS.md), in its order.</summary>
public class JobTests : MenuTest
{
    [Fact]
    public void OpeningTheMenuShowsProgressAndAnimatesTheA45Bars()
    {
        // These stored values come back as the diamond and star counts asserted below.
        PlayerPrefs.SetInt("diamonds", 7);
        PlayerPrefs.SetInt("around1", 2);
        // "wait=3" runs 150 frames of 0.02 seconds, giving the stat bars time to reach their final
        // values.
        ManagerNew menu = Open("CoinstoAdd=500", "wait=3");

        Assert.True(menu.MainCanvas.enabled && menu.UpperBarCanvas.enabled);
        Assert.Equal("500", menu.TotalCoinsText.text);
        Assert.Equal("7", menu.TotalDiamondsText.text);
        Assert.Equal("2", menu.TotalStarsTexts.text);
        Assert.Equal("2/39", menu.TotalNumberOfStarCarrerSub.text);
        Assert.Equal("Lv1", menu.TopSpeedLevelText.text);
        Assert.Equal("240", menu.TopSpeedNextText.text);
        Assert.Equal(menu.TickImage, menu.GreenTickOneSmall.sprite);
        Assert.True(menu.AmeatuerButtons[1].GetComponent<Button>().interactable);
        Assert.Equal(menu.FillStarImage, menu.AmateurLevelOneStars[1].GetComponent<Image>().sprite);
        // The expected values are the A45's, the car named by Build's CarNameText and shown as
        // Cars[0].
        Assert.Equal(new float[] { 23, 30, 40, 30 }, new[] { menu.CarTopSpeedSlider.value, menu.CarAccSlider.value, menu.CarNosSlider.value, menu.CarHandleSlider.value });
        Assert.Equal("23%", menu.topspeedText.text);
        // Build starts SoundSlider at 100, the stored value expected here.
        Assert.Equal(100, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void FreeCoinsShowOnceTheAdIsReadyAndPay150()
    {
        ManagerNew menu = Open();
        // FreeCoins starts inactive in Build, so being active here means the menu turned it on
        // once the ad stub reported ready.
        Assert.True(menu.FreeCoins.activeSelf);

        Scene.Run("FreeCoinsGet");

        // The ad stub prints the placement and calls back with Finished during the same press, so
        // the reward is already counted.
        Assert.Contains("Ad shown: rewardedVideo", Output);
        Assert.Equal("150", menu.TotalCoinsText.text);
        Assert.Equal(150, PlayerPrefs.GetInt("coins"));
        Assert.False(menu.FreeCoins.activeSelf);
    }

    [Fact]
    public void InterstitialAdsStartWithTheGameIdAndShowWhenReady()
    {
        // The field write comes before the first press, so Start sees this id instead of Build's
        // "menu-game-id".
        Open("UnityAdsID=race-menu-id", "ShowAd");

        Assert.Contains("Ads initialised with game id race-menu-id", Output);
        // The ad stub prints "default placement" for a Show call without a placement id.
        Assert.Contains("Ad shown: default placement", Output);
    }

    [Fact]
    public void DailyLoginRewardPaysTwoDiamondsOnce()
    {
        ManagerNew menu = Open("MainCanvasDailyBonus");
        Assert.True(menu.DailyLoginCanvas.enabled);
        Assert.False(menu.UpperBarCanvas.enabled);

        // Each press in one Run is followed by its own frame.
        Scene.Run("DailyLoginRewardClaimReward", "DailyLoginBack");

        Assert.Equal("2", menu.TotalDiamondsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("firstdayLogin"));
        // Build gave ClaimButton a Button, which starts interactable, so false here means the
        // claim disabled it.
        Assert.False(menu.ClaimButton.GetComponent<Button>().interactable);
        Assert.True(menu.GreenTickOneLarge.enabled);
        Assert.True(menu.MainCanvas.enabled && menu.UpperBarCanvas.enabled && !menu.DailyLoginCanvas.enabled);
    }

    [Fact]
    public void DailyTasksPayCoinsAndDiamonds()
    {
        PlayerPrefs.SetInt("around1", 3);
        PlayerPrefs.SetInt("around2", 3);
        PlayerPrefs.SetInt("around3", 1);
        PlayerPrefs.SetInt("around4", 3);
        ManagerNew menu = Open("MainCanvasPlayGame", "UpperBarCanvasTaskButton");
        Assert.True(menu.DailyTaskCanvas.enabled);
        Assert.True(menu.RedDitSignTask.activeSelf);
        Assert.True(menu.task1.interactable && menu.task2.interactable);

        Scene.Run("Task1", "Task2", "TaskBackButton");

        Assert.Equal("1000", menu.TotalCoinsText.text);
        Assert.Equal("5", menu.TotalDiamondsText.text);
        // task1's child 0 is the label Build created with the text "Claim"; the press has replaced
        // that text.
        Assert.Equal("Completed", menu.task1.transform.GetChild(0).GetComponent<Text>().text);
        Assert.False(menu.task2.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("task2"));
        Assert.True(menu.CarrerCanvas.enabled && !menu.DailyTaskCanvas.enabled);
    }

    [Fact]
    public void ShopSwitchesTabsAndGoesBack()
    {
        ManagerNew menu = Open("UpperBarCanvasShopButton", "BundlesButton");
        Assert.True(menu.ShopCanvas.enabled && menu.BundleContainer.activeSelf && !menu.GemsContainer.activeSelf);
        Assert.Equal(menu.ShopSelectedSprite, menu.ShopBundleButton.sprite);

        Scene.Run("GemsButton", "UpperBarCanvasBackButton");

        Assert.True(menu.GemsContainer.activeSelf && !menu.BundleContainer.activeSelf);
        Assert.True(menu.MainCanvas.enabled && !menu.ShopCanvas.enabled);
        Assert.Equal(menu.backRed, menu.backUpper.sprite);
    }

    [Fact]
    public void SettingsToggleAndStoreVolumes()
    {
        ManagerNew menu = Open("UpperBarCanvasSettings", "SettingBlurOnOFf", "SettingQualityLevelButton");
        Assert.True(menu.SettingCnavas.enabled && !menu.UpperBarCanvas.enabled);
        Assert.Equal(menu.blurLow, menu.blurImage.sprite);
        Assert.Equal(menu.QualityLow, menu.QualityImage.sprite);

        // Because SoundSlider and MusicSlider are Slider fields, these writes set the sliders'
        // values, so 40 becomes a volume of 0.4 and 70 becomes 0.7.
        Scene.Run("SoundSlider=40", "SettingSoundChange", "MusicSlider=70", "SettingMusicChange", "SettingCanvasBack");

        // The last argument compares the floats to five decimal places.
        Assert.Equal(0.4f, menu.SoundsAudioSource.volume, 5);
        Assert.Equal(0.7f, menu.MusicAudioSource.volume, 5);
        Assert.Equal(40, PlayerPrefs.GetInt("sound"));
        Assert.Equal(70, PlayerPrefs.GetInt("music"));
        Assert.True(menu.MainCanvas.enabled && menu.UpperBarCanvas.enabled && !menu.SettingCnavas.enabled);
    }

    [Fact]
    public void BackFromTheMainCanvasAsksBeforeQuitting()
    {
        ManagerNew menu = Open("UpperBarCanvasBackButton");
        Assert.True(menu.ExitGameCanvas.enabled && !menu.MainCanvas.enabled);

        Scene.Run("ExitGameDecline");
        Assert.True(menu.MainCanvas.enabled && menu.UpperBarCanvas.enabled && !menu.ExitGameCanvas.enabled);

        Scene.Run("UpperBarCanvasBackButton", "ExitGameConfirm");
        string output = Output;
        // The quit stub only prints, so output continues after it; the ad must come before the
        // quit line, and none may follow it.
        Assert.True(output.IndexOf("Ad shown: default placement") < output.IndexOf("Application.Quit"));
        Assert.DoesNotContain("Ad shown", output.Substring(output.IndexOf("Application.Quit")));
    }

    [Fact]
    public void BrowsingShowsTheNextCarLockedWithItsPrice()
    {
        // "wait=4" runs 200 frames, enough for the bars to settle at the next car's values.
        ManagerNew menu = Open("MainCanvasNextCarButton", "wait=4");

        Assert.Equal("POLSKI FLAT", menu.CarNameText.text);
        Assert.True(menu.Cars[1].activeSelf && !menu.Cars[0].activeSelf);
        Assert.True(menu.CarLockImage.activeSelf && !menu.UpgradeButton.activeSelf);
        Assert.False(menu.PlayButton.GetComponent<Button>().interactable);
        // The price comes from carPrices[1], set to 15000 in Build.
        Assert.Equal("15000", menu.unlockCarPriceText.text);
        Assert.Equal(new float[] { 40, 45, 50, 40 }, new[] { menu.CarTopSpeedSlider.value, menu.CarAccSlider.value, menu.CarNosSlider.value, menu.CarHandleSlider.value });
        // Browsing to a locked car leaves the stored vehicle at index 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Vehicle Number"));
    }

    [Fact]
    public void BuyingACarTakesItsPriceAndKeepsItUnlocked()
    {
        // 15000 coins is exactly carPrices[1], so buying the second car leaves 0.
        ManagerNew menu = Open("CoinstoAdd=15000", "MainCanvasNextCarButton", "MainCanvasUnlockCar");

        Assert.Equal("0", menu.TotalCoinsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("car1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle Number"));
        Assert.True(!menu.CarLockImage.activeSelf && menu.UpgradeButton.activeSelf);
        Assert.True(menu.PlayButton.GetComponent<Button>().interactable);
    }

    [Fact]
    public void UpgradingTheA45TakesThePriceAndMovesTheSlider()
    {
        // 500 coins drop to 0, so the first speed upgrade costs exactly 500 here.
        ManagerNew menu = Open("CoinstoAdd=500", "MainCanvasUpgrade", "UpgradeCanvasUnlockSpeed", "wait=4");

        Assert.True(menu.UpgradeCanvas.enabled);
        Assert.Equal("0", menu.TotalCoinsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("UpgradeSpeedCar1"));
        Assert.Equal("Lv2", menu.TopSpeedLevelText.text);
        Assert.Equal("750", menu.TopSpeedPriceText.text);
        Assert.Equal(240, menu.TopSpeedSlider.value);
    }

    [Fact]
    public void ModShopOpensPaintThenBacksOutInTwoSteps()
    {
        ManagerNew menu = Open("MainCanvasModButton", "PaintButtonMethod");
        // The paint sub-buttons and OuterBoundy4 all started inactive in Build, so these checks
        // show what the paint press turned on.
        Assert.True(menu.ModCanvas.enabled && !menu.PaintButton.activeSelf && menu.SubPaintButtons[3].activeSelf);
        Assert.True(!menu.Lock4.activeSelf && menu.OuterBoundy4.activeSelf);

        Scene.Run("UpperBarCanvasBackButton");
        Assert.True(menu.ModCanvas.enabled && menu.PaintButton.activeSelf && !menu.SubPaintButtons[0].activeSelf);

        Scene.Run("UpperBarCanvasBackButton");
        Assert.True(menu.MainCanvas.enabled && !menu.ModCanvas.enabled);
    }

    [Fact]
    public void RepairCountsDownToMaxHealth()
    {
        ManagerNew menu = Open("MaintainCanvasOpen");
        Assert.True(menu.MaintainCanvas.enabled && !menu.UpperBarCanvas.enabled);
        Assert.Equal("00:50:00", menu.CarRepairText.text);

        HashSet<string> statuses = new HashSet<string>();
        // Each "wait=0.02" is one frame, since 0.02 / 0.02 rounds to 1, so the loop samples the
        // status text over 40 frames, or 0.8 seconds.
        for (int frame = 0; frame < 40; frame++)
        {
            Scene.Run("wait=0.02");
            statuses.Add(menu.CarRepairStatus.text);
        }
        Assert.Contains("Checking Health...", statuses);
        Assert.True(menu.maintainSlider.value < 100);

        // "wait=2" runs 100 more frames before the close press.
        Scene.Run("wait=2", "MaintainCanvasClose");
        Assert.Equal("00:00:00", menu.CarRepairText.text);
        Assert.Equal("Max Health , no need to Repair", menu.CarRepairStatus.text);
        Assert.True(menu.MainCanvas.enabled && menu.UpperBarCanvas.enabled && !menu.MaintainCanvas.enabled);
    }

    [Fact]
    public void CareerOpensTheAmateurRoundsAndTheDotsFollowTheScroll()
    {
        ManagerNew menu = Open("MainCanvasPlayGame");
        Assert.True(menu.CarrerCanvas.enabled && menu.ridCamera.activeSelf && !menu.DViewScene.activeSelf);

        // The scroll position goes through Set, which writes a Slider's or Scrollbar's value, or
        // else converts the text to the field's type.
        Scene.Run("CarrerCanvasAmateurChallenge", "scrollcontainer=0.6", "CarrerScrollDotController");

        Assert.Contains("Ad shown", Output);
        Assert.True(menu.CarrerSubCanvas.enabled && !menu.CarrerCanvas.enabled);
        // dot1 is not checked; the position of 0.6 fills the second and third dots and leaves the
        // fourth empty.
        Assert.Equal(new[] { menu.FillDot, menu.FillDot, menu.EmptyDot }, new[] { menu.dot2.sprite, menu.dot3.sprite, menu.dot4.sprite });
    }

    [Fact]
    public void RoundThreeStoresItsSettingsAndLoadsItsScene()
    {
        PlayerPrefs.SetInt("around1", 3);
        ManagerNew menu = Open("MainCanvasPlayGame", "CarrerCanvasAmateurChallenge", "RoundThreeAmateur");

        Assert.Equal("SINGLE PLAYER", PlayerPrefs.GetString("Game Mode"));
        Assert.Equal(10, PlayerPrefs.GetInt("waypoint"));
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(new[] { 500, 300, 150 }, new[] { PlayerPrefs.GetInt("Race Reward1"), PlayerPrefs.GetInt("Race Reward2"), PlayerPrefs.GetInt("Race Reward3") });
        Assert.True(menu.loadingCanvas.enabled && !menu.CarrerSubCanvas.enabled && !menu.UpperBarCanvas.enabled);
        // The stub's LoadScene also clears the engine's behaviours, so the menu stops receiving
        // frames after this.
        Assert.Equal("0Circuit Hills 1", SceneManager.GetActiveScene().name);
    }
}
