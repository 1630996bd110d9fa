/*
 * Checks the rules under the jobs directly, often by calling the game's methods or LoadSave
 * between runs. These rules cover screen layout, unlocking levels, the demo limit, the stone
 * slots, placing stones, the best crystal count, costume sorting, the order of tutorial steps,
 * free-look bounds and the save record. Screen is static, so a test that changes its size puts it
 * back in a finally block for the tests after it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void A_narrow_screen_pulls_the_title_camera_back_and_moves_play()
	{
		Screen.width = 1024;
		Screen.height = 768;
		try
		{
			// At 1024 by 768, the PLAY label is laid out again, and the title camera moves back to
			// z -10.46.
			Assert.Contains("label \"PLAY\" 552.8 547.2 304 152", play("show"));
			Assert.Equal(-10.46f, Camera.main.transform.position.z, 3);
		}
		finally
		{
			Screen.width = 1280;
			Screen.height = 720;
		}
	}

	[Fact]
	public void A_level_unlocks_at_its_coin_total_and_the_lock_shows_the_coins_needed()
	{
		play();
		// With the last level at 2 and no coins, level 02 stays locked, so tapping play loads
		// nothing.
		LoadSave.saveLastLevel(new Variables { lastLevel = 2 });
		play(toLevels, "frames 1");
		Assert.Contains("01", drawn());
		Assert.DoesNotContain("scene level002", more("tap 640 590"));
		// Four coins from level 001 unlock level 02, and the lock on level 03 shows the total it
		// needs, 05, rather than the one coin still missing.
		LoadSave.saveGame(LoadSave.loadGame(), 4, "level001");
		play(toLevels, "frames 1");
		Assert.Contains("PLAY LEVEL 02", drawn());
		more("tap 1130 580", "frames 1");
		Assert.Contains("05", drawn());
		Assert.Contains("COINS TO", drawn());
		// One tutorial coin makes 4 + 1 = 5, which unlocks level 03, and the next lock shows 10.
		LoadSave.saveGame(LoadSave.loadGame(), 1, "tutorial");
		play(toLevels, "tap 1130 580", "frames 1");
		Assert.Contains("PLAY LEVEL 03", drawn());
		more("tap 1130 580", "frames 1");
		Assert.Contains("10", drawn());
	}

	[Fact]
	public void The_demo_stops_at_level_11_with_the_store_panel()
	{
		play();
		LoadSave.saveLastLevel(new Variables { lastLevel = 10 });
		// Stepping on to level 11 and tapping play shows the store panel and opens a link instead
		// of loading the level.
		string output = play(toLevels, "tap 1130 580", "tap 1130 580", "tap 640 590", "frames 1");
		Assert.Equal(11, find<LevelsGUI>("MainCamera").level);
		Assert.Contains("SORRY!", drawn());
		Assert.Contains("\nurl http", output);
		Assert.DoesNotContain("scene level011", output);
	}

	[Fact]
	public void Stone_slots_need_gems_and_move_down_when_slot_1_is_placed()
	{
		play(playLevel1, "press Dash", "frames 1");
		ChibiController controller = find<ChibiController>("Player");
		// Slot 2 refuses a stone while the pirate has no gem; after one gem it is accepted, but
		// slot 3 is still refused.
		Assert.False(controller.OnPickupStone(2, 3));
		find<ChibiVars>("Player").OnPickupGem();
		Assert.True(controller.OnPickupStone(2, 3));
		Assert.False(controller.OnPickupStone(3, 3));
		// Placing slot 1's stone moves slot 2's stone down, so gem 1 still shows and gem 2 is
		// hidden.
		more("press Jump", "frames 1");
		Assert.NotNull(named("platform"));
		Assert.True(named("gem1").activeSelf);
		Assert.False(named("gem2").activeSelf);
	}

	[Fact]
	public void A_stone_is_not_placed_where_there_is_ground_ahead()
	{
		// Dashing and then jumping at once, with ground ahead, places nothing, and the stone stays
		// in slot 1.
		play(playTutorial, "press Dash", "frames 1", "press Jump", "frames 1");
		Assert.Null(named("platform"));
		Assert.True(named("gem1").activeSelf);
		play(playTutorial, "hold right 40");
		Assert.True(find<ChibiController>("Player").OnPickupStone(2, 3));
		more("press Jump", "frames 1");
		Assert.Null(named("snake"));
		Assert.True(named("gem1").activeSelf);
	}

	[Fact]
	public void Finishing_keeps_the_best_crystal_count()
	{
		// Counts of 7 and then 3 keep 7; a later 9 replaces it.
		play(playLevel1);
		ChibiVars vars = find<ChibiVars>("Player");
		vars.crystals = 7;
		vars.FinishLevel();
		vars.crystals = 3;
		vars.FinishLevel();
		Assert.Equal(7, LoadSave.loadCrystalsFromLevel("level001"));
		vars.crystals = 9;
		vars.FinishLevel();
		Assert.Equal(9, LoadSave.loadCrystalsFromLevel("level001"));
	}

	[Fact]
	public void The_wardrobe_sorts_owned_codes_by_range_and_wraps_back()
	{
		play();
		// Each list starts with 0 and gets only the owned codes it takes: 72 joins the swords, and
		// 71 and 80 join no list.
		foreach (int code in new[] { 5, 21, 35, 45, 55, 65, 72, 71, 80 }) LoadSave.addCostume(code);
		play(toLevels, "tap 90 55", "frames 1");
		WardrobeGUI wardrobe = find<WardrobeGUI>("MainCamera");
		List<int>[] lists = { wardrobe.lhats, wardrobe.lshirts, wardrobe.lbelts, wardrobe.lswords, wardrobe.lpants, wardrobe.lshoes };
		Assert.Equal(new[] { "0 5", "0 21", "0 35", "0 45 72", "0 55", "0 65" }, System.Array.ConvertAll(lists, l => string.Join(" ", l)));
		// Stepping back from hat 0 wraps round to the last owned hat, 5.
		more("tap 150 360");
		Assert.Equal(5, wardrobe.costumeC.cHats);
		Assert.True(named("hat02").activeSelf);
	}

	[Fact]
	public void The_tutorial_refuses_a_step_out_of_order()
	{
		play(playTutorial);
		Tutorial tutorial = find<Tutorial>("Player");
		// Points 4 and 7 come early and are refused, point 3 is accepted once, and a repeat of it
		// is refused.
		Assert.False(tutorial.OnReachPoint(4));
		Assert.False(tutorial.OnReachPoint(7));
		Assert.True(tutorial.OnReachPoint(3));
		Assert.False(tutorial.OnReachPoint(3));
		Assert.Equal(new Vector3(3, 1, 0), named("pointer").transform.position);
	}

	[Fact]
	public void Free_look_pans_stop_past_the_bounds()
	{
		play(playLevel1, "tap 640 300", "frames 40");
		// Ten pans left stop between x -2.7 and -2.
		for (int i = 0; i < 10; i++) more("tap 100 360");
		Assert.InRange(Camera.main.transform.position.x, -2.7f, -2);
	}

	[Fact]
	public void A_fresh_save_is_zeroed_in_the_demo_with_no_costumes()
	{
		// A fresh save is in the demo, with every checked count zero and no costumes.
		play();
		Variables fresh = LoadSave.loadGame();
		Assert.True(fresh.isdemo);
		Assert.Equal(0, fresh.sound + fresh.grid + fresh.lastLevel + fresh.l000 + fresh.l035);
		Assert.Equal(0, LoadSave.loadCrystalsFromLevel("level030"));
		Assert.Equal(new List<int> { 0, 0, 0, 0, 0, 0 }, LoadSave.loadCostume());
		Assert.Empty(LoadSave.loadCostumes());
	}

	[Fact]
	public void The_save_record_round_trips_each_level_to_its_field()
	{
		play();
		// The tutorial's count goes to l000 and level030's to l030, while the other fields stay as
		// saved, and a costume added twice is kept once.
		LoadSave.saveGame(new Variables { sound = 1, lastLevel = 30 }, 4, "tutorial");
		LoadSave.saveGame(LoadSave.loadGame(), 9, "level030");
		Variables saved = LoadSave.loadGame();
		Assert.Equal((4, 9, 1, 30, true), (saved.l000, saved.l030, saved.sound, saved.lastLevel, saved.isdemo));
		LoadSave.addCostume(21);
		LoadSave.addCostume(21);
		Assert.Equal(new List<int> { 21 }, LoadSave.loadCostumes());
		LoadSave.saveCostume(1, 22, 33, 72, 55, 66);
		Assert.Equal(new List<int> { 1, 22, 33, 72, 55, 66 }, LoadSave.loadCostume());
	}
}
