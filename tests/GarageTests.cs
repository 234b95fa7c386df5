/*
 * Drives the gerrage scene through its three scripts, Garage, gerrage and gerragecontrol. It
 * checks that saved PlayerPrefs values come back as text, rank badges and upgrade marks, and that
 * presses spend Score or scoree and write each purchase back. Every test starts from the empty
 * save and reset statics that Play gives it. It then seeds keys with Save, loads the scene and
 * presses buttons, each press followed by one frame.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Play
{
    [Fact]
    public void Opening_shows_the_saved_progress()
    {
        Save("xp", 12500);
        Save("scoree", 40);
        Save("Score", 2600);
        Save("refillInergy", 7);
        // Upgrade keys are built from gun number, upgrade and tier, and the arrays are indexed by
        // gun minus one: Gun1Damage1 shows in Gdamage1[0], Gun2ClipSize2 in Gclipsize2[1] and
        // Gun3Scope1 in Gsocpe1[2].
        Save("Gun1Damage1", 1);
        Save("Gun2ClipSize2", 1);
        Save("Gun3Scope1", 1);
        // Gun2 at 1 makes gun 2 owned; the select and unlock arrays start at gun 2, so index 0 is
        // gun 2 and index 1 is gun 3, which stays locked here.
        Save("Gun2", 1);
        Save("levelUnlocked", 2);

        var garage = Load<Garage>("gerrage");

        Assert.Equal("12500", garage.xpcoin.text);
        // 12500 xp shows the lvl7 badge while lvl6 stays hidden.
        Assert.True(garage.lvl7.activeSelf);
        Assert.False(garage.lvl6.activeSelf);
        Assert.Equal("40", garage.gold.text);
        Assert.Equal("2600", garage.score.text);
        Assert.Equal("7", garage.refilltext.text);
        Assert.True(garage.Gdamage1[0].activeSelf);
        Assert.False(garage.Gdamage2[0].activeSelf);
        Assert.True(garage.Gclipsize2[1].activeSelf);
        Assert.True(garage.Gsocpe1[2].activeSelf);
        Assert.False(garage.Gscope2[2].activeSelf);
        Assert.True(garage.SelectBtn[0].interactable);
        Assert.False(garage.Unlockbtn[0].gameObject.activeSelf);
        Assert.False(garage.SelectBtn[1].interactable);
        Assert.True(garage.Unlockbtn[1].gameObject.activeSelf);
        Assert.Contains("banner defaultBanner: SmartBanner BOTTOM_CENTER", screen);
    }

    [Fact]
    public void A_new_player_has_no_rank_badge_and_no_banner()
    {
        var garage = Load<Garage>("gerrage");

        Assert.DoesNotContain(new[] { garage.lvl1, garage.lvl2, garage.lvl10 }, badge => badge.activeSelf);
        Assert.Equal("0", garage.xpcoin.text);
        Assert.DoesNotContain("banner defaultBanner: SmartBanner BOTTOM_CENTER", screen);
    }

    [Fact]
    public void Rank_badges_replace_each_other_from_2000_xp_on()
    {
        // At exactly 2000 xp lvl2 shows and both neighbours are hidden, so only one badge is on at
        // a time.
        Save("xp", 2000);

        var garage = Load<Garage>("gerrage");

        Assert.True(garage.lvl2.activeSelf);
        Assert.False(garage.lvl1.activeSelf);
        Assert.False(garage.lvl3.activeSelf);
    }

    [Fact]
    public void Unlocking_a_gun_costs_Score_and_too_little_changes_nothing()
    {
        Save("Score", 2500);
        var garage = Load<Garage>("gerrage");

        // Gun 2 costs 2000 here: 2500 drops to 500, which is too little for gun 3, so the second
        // press leaves Gun3 at 0 and its select button locked.
        Press(garage.UnlockCar2);
        Press(garage.UnlockCar3);

        Assert.Equal(500, Saved("Score"));
        Assert.Equal(1, Saved("Gun2"));
        Assert.True(garage.SelectBtn[0].interactable);
        Assert.False(garage.Unlockbtn[0].gameObject.activeSelf);
        Assert.Equal(0, Saved("Gun3"));
        Assert.False(garage.SelectBtn[1].interactable);
        Assert.Equal("500", garage.score.text);
    }

    [Fact]
    public void Clip_size_is_bought_with_gold_two_tiers_at_most()
    {
        Save("scoree", 3500);
        Save("Score", 5000);
        var garage = Load<Garage>("gerrage");

        // Three presses on 3500 scoree spend 2000 and stop at tier 2, so the third press changes
        // nothing; Score is never touched by clip size.
        Press(garage.clipsize3);
        Press(garage.clipsize3);
        Press(garage.clipsize3);

        Assert.Equal(1500, Saved("scoree"));
        Assert.Equal(5000, Saved("Score"));
        Assert.Equal("1500", garage.gold.text);
        Assert.True(garage.Gclipsize1[2].activeSelf);
        Assert.True(garage.Gclipsize2[2].activeSelf);
        Assert.Equal(1, Saved("Gun3ClipSize2"));
    }

    [Fact]
    public void Other_upgrades_are_bought_with_Score_tier_by_tier()
    {
        Save("Score", 2500);
        Save("scoree", 5000);
        var garage = Load<Garage>("gerrage");

        // The damage press and the first range2 press together spend 2000 of 2500 Score; the
        // second range2 press leaves Gun2Range2 at 0, and scoree stays at 5000.
        Press(garage.damage);
        Press(garage.range2);
        Press(garage.range2);

        Assert.Equal(500, Saved("Score"));
        Assert.Equal(5000, Saved("scoree"));
        Assert.True(garage.Gdamage1[0].activeSelf);
        Assert.True(garage.Grange1[1].activeSelf);
        Assert.False(garage.Grange2[1].activeSelf);
        Assert.Equal(1, Saved("Gun2Range1"));
        Assert.Equal(0, Saved("Gun2Range2"));
    }

    [Fact]
    public void The_chosen_gun_goes_into_the_stage()
    {
        Save("refillInergy", 10);
        var garage = Load<Garage>("gerrage");

        // Choosing gun 3 goes through level selection; with 10 energy the level 1 start loads the
        // stage after about 5 seconds, and its PlayerWeapons starts on weapon 3.
        Press(garage.selectgun3);
        Wait(0.1f);
        Assert.Equal("levelselection", Engine.SceneName);
        Press(Script<levelselection>().level1continue);
        Wait(5.1f);

        Assert.Equal("FPS Prefab Sandbox", Engine.SceneName);
        Assert.Equal(3, Script<PlayerWeapons>().firstWeapon);
    }

    [Fact]
    public void Gun_panels_open_and_close_and_the_buttons_leave()
    {
        Save("Score", 300);
        var panels = Load<gerrage>("gerrage");

        Assert.Equal("300", panels.score.text);
        Press(panels.gun2);
        Press(panels.gun2wapis);
        Assert.Equal(new[] { "gun2panel: gun2=True", "gun2panel: gun2=False" }, screen.FindAll(line => line.StartsWith("gun2panel")));

        Press(panels.back);
        Assert.Equal("mainmenu", Engine.SceneName);
        // backof is a static that Play resets before each test, so the 1 here comes from the back
        // press alone.
        Assert.Equal(1, gerrage.backof);

        Press(Load<gerrage>("gerrage").select);
        Assert.Equal("levelselection", Engine.SceneName);
    }

    [Fact]
    public void A_car_is_bought_with_Score_earned_on_stages()
    {
        Save("Score", 600);
        var cars = Load<gerragecontrol>("gerrage");
        Assert.Equal("600", cars.score.text);

        // Car buttons are offset by one: Clickcar2 shows Cars[1], saves under Car1 and shows
        // LockImage[0]; next stays disabled until that car is owned.
        Press(cars.Clickcar2);
        Assert.True(cars.Cars[1].activeSelf);
        Assert.True(cars.PurchaseItem.activeSelf);
        Assert.True(cars.LockImage[0].activeSelf);
        Assert.False(cars.nextBtn.interactable);

        // The purchase costs 500: 600 drops to 100 and the Score text follows.
        Press(cars.purchaseItem);
        Assert.Equal(100, Saved("Score"));
        Assert.Equal(1, Saved("Car1"));
        Assert.Equal("100", cars.score.text);
        Assert.False(cars.PurchaseItem.activeSelf);
        Assert.True(cars.nextBtn.interactable);

        // Car 3 with 100 Score opens LessCashPanel and leaves Car2 at 0; OK_lessCash only hides
        // that panel.
        Press(cars.Clickcar3);
        Press(cars.purchaseItem);
        Assert.True(cars.LessCashPanel.activeSelf);
        Assert.Equal(0, Saved("Car2"));
        Press(cars.OK_lessCash);
        Assert.False(cars.LessCashPanel.activeSelf);

        Press(cars.Clickcar2);
        Assert.False(cars.PurchaseItem.activeSelf);
        Press(cars.next);
        Assert.Equal("levelselection", Engine.SceneName);
        // This back button expects the scene named MAINMENU in capitals, while gerrage's back
        // expects mainmenu.
        Press(Load<gerragecontrol>("gerrage").back);
        Assert.Equal("MAINMENU", Engine.SceneName);
    }
}
