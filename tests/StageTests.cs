/*
 * Plays the FPS Prefab Sandbox stage through gamemanag, loaded by Play's Stage helper after saving
 * the level number. Most tests raise one of gamemanag's static flags, such as levelcomplete,
 * levelfailed, rewarded, killstatus or headshotstatus. They then wait simulated seconds and check
 * panels, saved rewards and the countdown in timecontrol.timeofEach. Statics and the save are
 * reset only when a test starts, so a test that loads the stage twice carries both over.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class StageTests : Play
{
    /// <summary>
    /// Each row gives the level, the object group shown after 61 seconds, the skybox name and the
    /// first and last soldier indices spawned. For level 15, 0 and -1 give Range(0, 0), so no
    /// soldier may show.
    /// </summary>
    [Theory]
    [InlineData(1, "levl1object", "one", 0, 3)]
    [InlineData(2, "level2object", "one", 4, 8)]
    [InlineData(3, "level3object", "one", 9, 14)]
    [InlineData(4, "level4object", "one", 15, 19)]
    [InlineData(5, "level5object", "one", 20, 23)]
    [InlineData(6, "level6object", "one", 24, 29)]
    [InlineData(7, "level7object", "one", 4, 8)]
    [InlineData(8, "level8object", "one", 0, 3)]
    [InlineData(9, "level9object", "one", 24, 29)]
    [InlineData(10, "level10object", "one", 9, 14)]
    [InlineData(11, "level11object", "two", 30, 32)]
    [InlineData(12, "level12object", "two", 33, 38)]
    [InlineData(13, "level13object", "two", 39, 43)]
    [InlineData(14, "level14object", "two", 44, 49)]
    [InlineData(15, "level15object", "two", 0, -1)]
    [InlineData(16, "level16object", "two", 74, 78)]
    [InlineData(17, "level16object", "two", 79, 83)]
    [InlineData(18, "level16object", "two", 84, 88)]
    [InlineData(19, "level16object", "two", 89, 93)]
    [InlineData(20, "level16object", "two", 94, 98)]
    [InlineData(21, "level21object", "two", 99, 103)]
    [InlineData(22, "level22object", "two", 104, 108)]
    [InlineData(23, "level23object", "two", 109, 113)]
    [InlineData(24, "level24object", "two", 114, 118)]
    [InlineData(25, "level25object", "two", 119, 123)]
    [InlineData(26, "level26object", "two", 124, 128)]
    [InlineData(27, "level27object", "two", 129, 133)]
    [InlineData(28, "level28object", "two", 132, 136)]
    [InlineData(29, "level29object", "two", 137, 141)]
    [InlineData(30, "level30objects", "two", 142, 146)]
    public void A_stage_starts_with_its_objects_and_spawns_its_enemies(int level, string objects, string sky, int first, int last)
    {
        var stage = Stage(level);
        Assert.Equal(sky, RenderSettings.skybox.name);
        Assert.DoesNotContain(stage.soldiers, soldier => soldier.activeSelf);
        // Rain is expected for levels 6 to 10, 16 to 20 and 26 to 30, and off for every other
        // level.
        Assert.Equal(level >= 6 && level <= 10 || level >= 16 && level <= 20 || level >= 26, stage.rain.activeSelf);

        Wait(61);

        Assert.True(GameObject.Find(objects) != null, objects + " shown");
        var shown = Enumerable.Range(0, stage.soldiers.Length).Where(i => stage.soldiers[i].activeSelf);
        // The shown soldiers must equal the range exactly, not just include it. Level 3, for
        // example, expects Range(9, 6), indices 9 to 14 and nothing else.
        Assert.Equal(Enumerable.Range(first, last - first + 1), shown);
    }

    [Fact]
    public void The_first_tutorial_steps_through_its_texts()
    {
        // Level 1 opens with its first text showing and with input and the cf2canvas controls off.
        var stage = Stage(1);
        var input = stage.player.GetComponent<InputControl>();
        Assert.True(stage.level1textone.activeSelf);
        Assert.False(input.enabled);
        Assert.False(stage.cf2canvas.activeSelf);

        // Each text lasts 10 seconds; after the second one the level 1 objects, controls and input
        // come on.
        Wait(10.1f);
        Assert.False(stage.level1textone.activeSelf);
        Assert.True(stage.levl1texttwo.activeSelf);
        Wait(10);

        Assert.False(stage.levl1texttwo.activeSelf);
        Assert.True(stage.levl1object.activeSelf);
        Assert.True(stage.cf2canvas.activeSelf);
        Assert.True(input.enabled);
    }

    [Theory]
    [InlineData(1, "bnd", "levl1object", 0)]
    [InlineData(11, "bnd1", "level11object", 30)]
    [InlineData(21, "bnnd2", "level21object", 100)]
    public void A_skip_button_starts_the_tutorial_stage_at_once(int level, string skip, string objects, int soldier)
    {
        var stage = Stage(level);

        // The skip methods are looked up by name on gamemanag and invoked on the stage, so bnd,
        // bnd1 and bnnd2 must stay public under these names.
        Press(() => typeof(gamemanag).GetMethod(skip).Invoke(stage, null));
        Assert.True(GameObject.Find(objects) != null);
        Assert.True(stage.player.GetComponent<InputControl>().enabled);
        Assert.False(stage.main.activeSelf);
        // About 5 seconds after the skip, the stage's first soldier (index 0, 30 or 100) is
        // active.
        Wait(5.1f);
        Assert.True(stage.soldiers[soldier].activeSelf);
    }

    [Fact]
    public void Kills_and_headshots_are_counted_on_screen()
    {
        var stage = Stage(2);

        // Each raised flag counts once: one killstatus gives 1, and two headshotstatus raises a
        // frame apart give 2.
        gamemanag.killstatus = 1;
        Wait(0.1f);
        gamemanag.headshotstatus = 1;
        Wait(0.1f);
        gamemanag.headshotstatus = 1;
        Wait(0.1f);

        Assert.Equal("1", stage.died.text);
        Assert.Equal("2", stage.headd.text);
    }

    [Fact]
    public void The_last_shot_releases_the_bullets_and_clears_the_stage()
    {
        var stage = Stage(2);
        var bullet = Script<collisionn>();
        // One second in, the three bullets of collisionn have no parent and no Rigidbody
        // constraints.
        Wait(1);
        Assert.All(new[] { bullet.firstbullet, bullet.secondbullet, bullet.last }, shot =>
        {
            Assert.Null(shot.transform.parent);
            Assert.Equal(RigidbodyConstraints.None, shot.GetComponent<Rigidbody>().constraints);
        });

        // Scenes.Hit reports the final hit. After it the soldier's ragdoll is on, the action
        // camera stops, the kill counts and 250 Score is saved. The collisionn is then gone, so a
        // second hit finds nothing.
        Assert.True(Scenes.Hit());
        Wait(0.1f);

        Assert.True(GameObject.Find("SoldierBadNPCColliders").GetComponent<CharacterDamage>().ragdollActive);
        Assert.False(bullet.camee.GetComponent<ActionCamMover>().enabled);
        Assert.Equal("1", stage.died.text);
        Assert.Equal(250, Saved("Score"));
        Assert.Empty(Engine.Behaviours.OfType<collisionn>());
        Assert.False(Scenes.Hit());
    }

    [Fact]
    public void A_clear_gives_its_rewards_stars_and_result_panel()
    {
        var stage = Stage(2);
        Wait(5);

        // The clear pays in two steps. At once it pays 250 Score, 15 scoree and 250 xp, unlocks
        // level 2, saves 2star and removes the Timer-tagged object.
        gamemanag.levelcomplete = 1;
        Wait(0.1f);
        Assert.Equal(250, Saved("Score"));
        Assert.Equal(15, Saved("scoree"));
        Assert.Equal(250, Saved("xp"));
        Assert.Equal(2, Saved("levelUnlocked"));
        Assert.Equal(1, Saved("2star"));
        Assert.Null(GameObject.FindGameObjectWithTag("Timer"));
        Assert.False(stage.levelcompletePanel.activeSelf);

        // Three seconds later the result panel opens with its first tick and exactly one ad line.
        Wait(3);
        Assert.True(stage.levelcompletePanel.activeSelf);
        Assert.True(stage.tick.activeSelf);
        Assert.Single(screen, line => line.StartsWith("ad: "));
        Wait(3);

        // Three more seconds add the time and head stars and their pay: 250 Score and xp for each
        // star and 40 scoree in all. This reaches 750, 55 and 750, and the 750 also goes to the
        // leaderboard.
        Assert.Equal(1, Saved("L2Time"));
        Assert.Equal(1, Saved("L2Head"));
        Assert.True(stage.secondtick.activeSelf);
        Assert.True(stage.thirdtick.activeSelf);
        Assert.True(stage.star1[0].GetComponent<AudioSource>().enabled);
        Assert.Equal(750, Saved("Score"));
        Assert.Equal(55, Saved("scoree"));
        Assert.Equal(750, Saved("xp"));
        Assert.True(stage.awsome.activeSelf);
        Assert.True(stage.levelcompletePanel.GetComponent<Animator>().enabled);
        Assert.Equal(750, Social.scores["YOUR_LEADERBOARD_ID"]);
    }

    [Theory]
    [InlineData(61, true)]
    [InlineData(60, false)]
    public void The_time_star_needs_more_than_60_seconds_left(float left, bool earned)
    {
        var stage = Stage(4);
        // timeofEach is the countdown left at the clear: 61 earns the time star and 250 more
        // Score, 60 does not, so the rule is strictly more than 60.
        timecontrol.timeofEach = left;
        gamemanag.levelcomplete = 1;
        Wait(7);

        Assert.Equal(earned ? 1 : 0, Saved("L4Time"));
        Assert.Equal(earned, stage.awsome.activeSelf);
        Assert.Equal(earned ? 750 : 500, Saved("Score"));
    }

    [Fact]
    public void The_head_star_needs_health_or_headshots_by_stage()
    {
        var stage = Stage(3);
        // Level 3 judges health, and 299 is too little; level 5 judges headshots, where none gives
        // no head star and one gives it.
        stage.health1.value = 299;
        gamemanag.levelcomplete = 1;
        Wait(6);
        Assert.Equal(0, Saved("L3Head"));

        stage = Stage(5);
        gamemanag.levelcomplete = 1;
        Wait(6);
        Assert.Equal(0, Saved("L5Head"));

        stage = Stage(5);
        gamemanag.headshotstatus = 1;
        Wait(0.1f);
        gamemanag.levelcomplete = 1;
        Wait(6);
        Assert.Equal(1, Saved("L5Head"));
    }

    [Fact]
    public void Only_a_new_level_is_unlocked_and_stage_30_congratulates()
    {
        // levelUnlocked only grows: clearing 3 or 30 with 29 saved leaves it at 29.
        Save("levelUnlocked", 29);
        var stage = Stage(3);
        gamemanag.levelcomplete = 1;
        Wait(0.1f);
        Assert.Equal(29, Saved("levelUnlocked"));

        stage = Stage(30);
        gamemanag.levelcomplete = 1;
        // About 3 seconds after clearing 30 the congratulations panel shows; congmor writes a url
        // line and congoffs closes the panel.
        Wait(3.1f);
        Assert.Equal(29, Saved("levelUnlocked"));
        Assert.True(stage.congrtaspanel.activeSelf);
        Press(stage.congmor);
        Assert.Contains(screen, line => line.StartsWith("url: "));
        Press(stage.congoffs);
        Assert.False(stage.congrtaspanel.activeSelf);
    }

    [Fact]
    public void A_failed_stage_shows_the_fail_panel_2_seconds_later()
    {
        var stage = Stage(2);

        gamemanag.levelfailed = 1;
        // The fail panel waits 2 seconds: it is hidden at 1.9 and shown at 2.1.
        Wait(1.9f);
        Assert.False(stage.levelfailedpanel.activeSelf);
        Wait(0.2f);

        Assert.True(stage.levelfailedpanel.activeSelf);
    }

    [Fact]
    public void Out_of_health_a_watched_video_revives_the_player()
    {
        var stage = Stage(2);

        // rewarded marks the player as out of health; a finished video hides the offer, turns
        // maincame on and sets hit points to 500.
        gamemanag.rewarded = 1;
        Wait(0.1f);
        Assert.True(stage.rewardedpanelshow.activeSelf);
        Press(stage.ShowRewardedAd1);

        Assert.False(stage.rewardedpanelshow.activeSelf);
        Assert.True(stage.maincame.activeSelf);
        Assert.Equal(500, stage.player.GetComponent<FPSPlayer>().hitPoints);
    }

    [Fact]
    public void Without_a_video_the_notice_shows_and_no_fails_the_stage()
    {
        var stage = Stage(2);
        gamemanag.rewarded = 1;
        Wait(0.1f);

        // With no video ready the tryagain notice shows. okk closes only the notice and the offer
        // stays, while no fails the stage with hit points at 0.
        Advertisement.ready = false;
        Press(stage.ShowRewardedAd1);
        Assert.True(stage.tryagain.activeSelf);
        Press(stage.okk);
        Assert.False(stage.tryagain.activeSelf);
        Assert.True(stage.rewardedpanelshow.activeSelf);

        Press(stage.no);
        Assert.True(stage.levelfailedpanel.activeSelf);
        Assert.Equal(0, stage.player.GetComponent<FPSPlayer>().hitPoints);
    }

    [Fact]
    public void The_clock_runs_out_once_and_a_video_puts_50_seconds_back()
    {
        var stage = Stage(2);
        // Stage 2's clock starts at 120 seconds: the offer is hidden at 119.9 and shown at 120.1,
        // with timeofEach at 0.
        Wait(119.9f);
        Assert.False(stage.rewardedpanelshow2.activeSelf);
        Wait(0.2f);
        Assert.True(stage.rewardedpanelshow2.activeSelf);
        Assert.Equal(0, timecontrol.timeofEach);

        stage.rewardedpanelshow2.SetActive(false);
        // After the offer is hidden by hand it stays hidden for 5 more seconds, so the clock runs
        // out only once.
        Wait(5);
        Assert.False(stage.rewardedpanelshow2.activeSelf);

        stage.rewardedpanelshow2.SetActive(true);
        // The video adds 50 seconds: 10 seconds later 40 remain, and 40.1 more run the clock out
        // again.
        Press(stage.ShowRewardedAd2);
        Assert.False(stage.rewardedpanelshow2.activeSelf);
        Wait(10);
        Assert.InRange(timecontrol.timeofEach, 39.9f, 40.1f);
        Wait(40.1f);
        Assert.True(stage.rewardedpanelshow2.activeSelf);
    }

    [Fact]
    public void Pause_stops_the_stage_and_resume_goes_on()
    {
        var stage = Stage(4);
        // Pause stops spawning and the clock: stage 4's first soldier, index 15, stays off and 120
        // seconds remain after 10 seconds.
        Press(stage.pause);
        Assert.True(stage.resumePanel.activeSelf);
        Assert.False(stage.player.GetComponent<InputControl>().enabled);
        Wait(10);
        Assert.False(stage.soldiers[15].activeSelf);
        Assert.Equal(120, timecontrol.timeofEach, 1);

        // A second after resume, input returns, soldier 15 spawns and the banner moves to
        // TOP_CENTER.
        Press(stage.onresume);
        Assert.False(stage.resumePanel.activeSelf);
        Wait(1);
        Assert.True(stage.player.GetComponent<InputControl>().enabled);
        Assert.True(stage.soldiers[15].activeSelf);
        Assert.Equal("Banner TOP_CENTER", Admob.Instance().banners["defaultBanner"]);
    }

    [Fact]
    public void Restart_plays_the_same_stage_again_and_next_opens_the_level_list()
    {
        Save("refillInergy", 10);
        levelselection.mode = 1;
        var stage = Stage(7);

        // Restart passes through level selection and back to stage 7 after about 5 seconds, and
        // the restart static is 0 again once the stage has loaded.
        Press(stage.onrestart);
        Assert.Equal("levelselection", Engine.SceneName);
        Wait(5.1f);
        Assert.Equal("FPS Prefab Sandbox", Engine.SceneName);
        Assert.Equal(7, Saved("level"));
        Assert.Equal(0, gamemanag.restart);

        // next opens the level list directly rather than the loading panel, and home goes to
        // mainmenu.
        Press(Script<gamemanag>().onnext);
        Assert.True(Script<levelselection>().levelselectionpanel.activeSelf);
        Assert.False(Script<levelselection>().loadingpanel.activeSelf);

        Stage(7);
        Press(Script<gamemanag>().home);
        Assert.Equal("mainmenu", Engine.SceneName);
    }
}
