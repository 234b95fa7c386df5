/*
 * Exercises the levelselection scene. It checks how saved unlock and star keys set its buttons and
 * percentages, how static flags choose the opening panel, and how starting a level, buying energy
 * and watching ads change refillInergy, scoree and Score. Ad outcomes are steered through the
 * Advertisement and Admob statics. Play sets these to ready and Finished before each test, so a
 * test changes them only when it wants a failure.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class LevelSelectionTests : Play
{
    [Fact]
    public void Opening_shows_locks_levels_stars_and_progress()
    {
        // levelUnlocked 12 opens the first 13 level buttons, indices 0 to 12, while the second
        // mode lock stays shut.
        Save("levelUnlocked", 12);
        Save("L1Time", 1);
        Save("1star", 1);
        Save("L2Head", 1);
        Save("11star", 1);
        Save("L14Time", 1);

        var menu = Load<levelselection>("levelselection");

        Assert.True(menu.modelock1.interactable);
        Assert.False(menu.modelock2.interactable);
        Assert.True(menu.modepanel.activeSelf);
        Assert.False(menu.levelselectionpanel.activeSelf);
        Assert.All(menu.Levels.Take(13), level => Assert.True(level.interactable));
        Assert.False(menu.Levels[13].interactable);
        Assert.True(menu.stars[0].activeSelf);
        Assert.True(menu.star2[0].activeSelf);
        Assert.True(menu.star3[1].activeSelf);
        Assert.True(menu.star2[10].activeSelf);
        Assert.False(menu.stars[13].activeSelf);
        Assert.Equal("10%", menu.text10.text);
        Assert.Equal(0.1f, menu.percntimgstar.fillAmount, 3);
        Assert.Equal("100%", menu.leveltext10.text);
        Assert.Equal("3%", menu.text20.text);
        Assert.Equal("30%", menu.leveltext20.text);
        Assert.Equal("0%", menu.leveltext30.text);
    }

    [Fact]
    public void After_next_the_level_list_opens_straight_unless_a_mode_was_just_finished()
    {
        // Setting the statics mode and nextlevel before loading makes the level list open at once,
        // scrolled to 0.5, with the mode panel hidden.
        levelselection.mode = 2;
        gamemanag.nextlevel = 1;
        var menu = Load<levelselection>("levelselection");
        Assert.True(menu.levelselectionpanel.activeSelf);
        Assert.False(menu.modepanel.activeSelf);
        Assert.Equal(0.5f, menu.scroller.horizontalScrollbar.value);

        // levlset 2 overrides them and brings back the mode panel, and the load resets levlset to
        // 0 so it acts only once.
        levelselection.levlset = 2;
        menu = Load<levelselection>("levelselection");
        Assert.True(menu.modepanel.activeSelf);
        Assert.False(menu.levelselectionpanel.activeSelf);
        Assert.Equal(0, levelselection.levlset);
    }

    [Fact]
    public void A_mode_plays_its_intro_the_first_time_only()
    {
        Save("levelUnlocked", 12);
        var menu = Load<levelselection>("levelselection");

        // The first navy press plays navalcam for about 25 seconds before the list shows; after a
        // reload the same press goes straight to the list and sets mode to 2, so the first-time
        // mark outlives the scene.
        Press(menu.navy);
        Assert.True(menu.navalcam.activeSelf);
        Wait(24.9f);
        Assert.False(menu.levelselectionpanel.activeSelf);
        Wait(0.2f);
        Assert.False(menu.navalcam.activeSelf);
        Assert.True(menu.levelselectionpanel.activeSelf);
        Assert.Equal("30%", menu.leveltext20.text);

        menu = Load<levelselection>("levelselection");
        Press(menu.navy);
        Assert.False(menu.navalcam.activeSelf);
        Assert.True(menu.levelselectionpanel.activeSelf);
        Assert.Equal(2f, levelselection.mode);
    }

    [Fact]
    public void Starting_a_level_spends_energy_and_loads_the_stage_with_ads_from_level_3()
    {
        Save("refillInergy", 12);
        var menu = Load<levelselection>("levelselection");

        // Level 3 costs 5 of 12 energy. anim plays for 2 seconds, then the loading panel, an
        // interstitial and a top-right medium rectangle banner appear, and the stage loads 3
        // seconds later with level saved as 3.
        Press(menu.level3);
        Assert.True(menu.level3image.activeSelf);
        Press(menu.level3continue);
        Assert.Equal(7, Saved("refillInergy"));
        Assert.Equal("7", menu.refilltext.text);
        Assert.True(menu.anim.activeSelf);
        Wait(2);
        Assert.True(menu.loadingpanel.activeSelf);
        Assert.False(menu.anim.activeSelf);
        Assert.Contains("ad: interstitial", screen);
        Assert.Equal("MediumRectangle TOP_RIGHT", Admob.Instance().banners["defaultBanner"]);
        Wait(3);

        Assert.Equal("FPS Prefab Sandbox", Engine.SceneName);
        Assert.Equal(3, Saved("level"));
    }

    [Fact]
    public void Levels_1_and_2_load_without_ads_and_no_energy_opens_the_refill_panel()
    {
        var menu = Load<levelselection>("levelselection");
        // The empty save has no energy, so the press opens the refill panel and the scene stays. 5
        // energy, one start's cost, is enough for level 2, which loads with neither interstitial
        // nor banner.
        Press(menu.level2continue);
        Assert.True(menu.refillpanel.activeSelf);
        Assert.Equal("levelselection", Engine.SceneName);

        Save("refillInergy", 5);
        Press(menu.level2continue);
        Wait(5.1f);

        Assert.Equal("FPS Prefab Sandbox", Engine.SceneName);
        Assert.DoesNotContain("ad: interstitial", screen);
        Assert.DoesNotContain("banner defaultBanner: MediumRectangle TOP_RIGHT", screen);
    }

    [Fact]
    public void Energy_is_bought_with_gold_and_the_menu_goes_back()
    {
        Save("scoree", 40);
        Save("refillInergy", 2);
        var menu = Load<levelselection>("levelselection");

        // Three presses turn 40 scoree and 2 energy into 10 and 22, that is 30 gold for 20 energy,
        // and both texts follow.
        Press(menu.goldbuyrefuill);
        Press(menu.goldbuyrefuill);
        Press(menu.goldbuyrefuill);
        Assert.Equal(10, Saved("scoree"));
        Assert.Equal(22, Saved("refillInergy"));
        Assert.Equal("10", menu.gold.text);
        Assert.Equal("22", menu.refilltext.text);

        menu.refillpanel.SetActive(true);
        // of only closes the refill panel; back returns from the list to the mode panel, and back1
        // leaves for gerrage and removes the banner.
        Press(menu.of);
        Assert.False(menu.refillpanel.activeSelf);
        Press(menu.back);
        Assert.True(menu.modepanel.activeSelf);
        Press(menu.back1);
        Assert.Equal("gerrage", Engine.SceneName);
        Assert.Contains("banner defaultBanner: removed", screen);
    }

    [Fact]
    public void A_watched_video_gives_energy_or_Score()
    {
        var menu = Load<levelselection>("levelselection");
        var video = Script<RewardedVideo>();

        // With the default Finished result, ShowRewardedAd1 pays 10 energy and ShowRewardedAd2
        // pays 500 Score.
        Press(video.ShowRewardedAd1);
        Press(video.ShowRewardedAd2);

        Assert.Equal(10, Saved("refillInergy"));
        Assert.Equal(500, Saved("Score"));
        Assert.Equal("10", menu.refilltext.text);
        Assert.Equal("500", menu.score.text);
    }

    [Fact]
    public void A_video_not_ready_skipped_or_failed_gives_nothing()
    {
        Load<levelselection>("levelselection");
        var video = Script<RewardedVideo>();

        // A skipped video pays nothing and shows no error, while a video that is not ready or
        // fails shows NetWorkError; a failure also leaves Time.timeScale at 0.
        Advertisement.result = ShowResult.Skipped;
        Press(video.ShowRewardedAd1);
        Assert.False(video.NetWorkError.activeSelf);

        Advertisement.ready = false;
        Press(video.ShowRewardedAd2);
        Assert.True(video.NetWorkError.activeSelf);

        video.NetWorkError.SetActive(false);
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Failed;
        Press(video.ShowRewardedAd1);
        Assert.True(video.NetWorkError.activeSelf);
        Assert.Equal(0, Time.timeScale);

        Assert.Equal(0, Saved("refillInergy"));
        Assert.Equal(0, Saved("Score"));
    }

    [Fact]
    public void An_interstitial_gives_5_energy_when_one_is_ready()
    {
        var menu = Load<levelselection>("levelselection");
        var interstitial = Script<admobon>();

        Press(interstitial.adint);
        // Only the first press, with an interstitial ready, pays 5 energy; with Admob not ready
        // the second adds nothing.
        Admob.ready = false;
        Press(interstitial.adint);

        Assert.Equal(5, Saved("refillInergy"));
        Assert.Equal("5", menu.refilltext.text);
    }
}
