/*
 * Plays each job of the game end to end through the title, level select, levels, tutorial,
 * cinematic and wardrobe, then checks the world, the drawn text, the logged output or the save.
 * Each test object has a save folder of its own, so the play calls within one test share progress,
 * and a later call sees what an earlier one saved. Calls to more continue the running game, while
 * a new play call starts the program again from the title.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job, played from the start command's title screen.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void Title_play_opens_level_select_and_escape_quits()
	{
		// The show command prints the title labels at the default 1280 by 720 screen, and the tap
		// then loads the level select.
		string output = play("show", toLevels);
		Assert.Contains("label \"PLAY\" 689.6 518.4 288 144", output);
		Assert.EndsWith("scene levels\n", output);
		// A fresh run on the title, where escape ends in the quit line that Application.Quit logs.
		Assert.EndsWith("quit\n", play("key escape"));
	}

	[Fact]
	public void Level_select_browses_plays_and_goes_back()
	{
		// The tap steps from the tutorial to level 01, and the 60 frames give the camera time to
		// reach it, near x 3.
		play(toLevels, "tap 1130 580", "frames 60");
		Assert.Contains("Level 01", drawn());
		Assert.Contains("Coins: 0 / 10", drawn());
		Assert.InRange(Camera.main.transform.position.x, 2.9f, 3.1f);
		Assert.Contains("scene level001", more("tap 640 590"));
		// A new run: tapping the left side of the tutorial entry goes to the wardrobe entry.
		play(toLevels, "tap 140 580", "frames 1");
		Assert.Contains("WARDROBE", drawn());
		Assert.Contains("scene wardrobe", more("tap 640 590"));
		Assert.Contains("scene title", play(toLevels, "key space"));
	}

	[Fact]
	public void Walking_moves_turns_runs_and_stops_at_an_edge()
	{
		play(playLevel1, "hold right 12");
		float walked = player.x;
		// Twelve frames of running must carry the pirate farther than twelve frames of walking.
		play(playLevel1, "hold Run+right 12");
		Assert.True(player.x > walked && walked > 0.5f);
		// Dashing first takes the platform, so walking right stops at the gap's edge near x 0.1,
		// and holding up leaves the pirate facing y 0.
		play(playLevel1, "press Dash", "hold right 60", "hold up 30");
		Assert.InRange(player.x, 0.05f, 0.15f);
		Assert.InRange(player.z, 0.05f, 0.15f);
		Assert.Equal(0, GameObject.FindGameObjectWithTag("Player").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void A_stone_is_taken_and_placed_over_the_gap()
	{
		// The dash takes the stone: the platform goes, and gem slot 1 shows it.
		play(playLevel1, "press Dash", "frames 1");
		Assert.Null(named("platform"));
		Assert.True(named("gem1").activeSelf);
		more("press Jump", "frames 1");
		Assert.Equal(new Vector3(1, 0, 0), named("platform").transform.position);
		Assert.Equal(2, named("platform").GetComponent<SummonableObject>().times);
		Assert.False(named("gem1").activeSelf);
		// Walking over the placed platform reaches the gem, which makes two gems.
		more("hold right 41");
		Assert.Null(named("gem"));
		Assert.Equal(2, find<ChibiVars>("Player").gems);
	}

	[Fact]
	public void The_vulture_lifts_and_is_taken_as_stone_3()
	{
		// At 60 frames a second, the vulture is still at y 0 after 5 s, and at y 2 after 400
		// frames, about 6.7 s.
		play(playLevel1, "frames 300");
		Assert.Equal(0, named("vulture").transform.position.y);
		more("frames 100");
		Assert.Equal(2, named("vulture").transform.position.y);
		// At the chest, the pirate walks 44 frames on and waits 240 frames before the dash takes
		// the vulture.
		play(playLevel1, pastStones, toChest, "hold right 44", "frames 240", "press Dash", "frames 1");
		Assert.Null(named("vulture"));
		// After it is placed and the pirate walks onto it, the pirate rides at y 2.9.
		more("press Jump", "frames 1", "hold right 20", "frames 300");
		Assert.Equal(4, named("vulture").GetComponent<Vulture>().times);
		Assert.Equal(2.9f, player.y, 3);
	}

	[Fact]
	public void The_cube_rises_by_the_foot_and_sinks_by_the_front()
	{
		// One dash lifts the cube to y 1, and a second dash sinks it back to 0.
		play(playLevel1, pastStones, "hold right 80", "press Dash", "frames 1");
		Assert.Equal(1, named("cube").transform.position.y);
		more("press Dash", "frames 1");
		Assert.Equal(0, named("cube").transform.position.y);
		Assert.Equal(3, named("cube").GetComponent<TopDownCube>().times);
	}

	[Fact]
	public void Crystals_count_on_the_hud_sound_and_reveal_the_chest()
	{
		// Opening the pause menu with the same taps that the progress test later finds saved as
		// sound 1, then collecting all ten crystals, which must log ten pickup sounds.
		string output = play(playLevel1, "tap 1000 50", "tap 640 403", "tap 640 576", pastStones, toChest);
		Assert.Equal(10, output.Split('\n').Count(l => l == "sound pickupCoinSound"));
		Assert.Contains("X 10", drawn());
		Assert.True(named("chest").activeSelf);
	}

	[Fact]
	public void A_key_opens_a_door_once()
	{
		// Fifty-six frames past the stones reach the key; 24 more reach the door, which spends the
		// key and turns to 90 degrees.
		play(playLevel1, pastStones, "hold right 56");
		Assert.Equal(1, find<ChibiVars>("Player").keys);
		Assert.Contains("X 1", drawn());
		more("hold right 24");
		Assert.Equal(0, find<ChibiVars>("Player").keys);
		Assert.Equal(90, named("door").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void The_chest_gives_its_costume_once()
	{
		// The dash on the chest gives costume 21 and shows its name.
		play(playLevel1, pastStones, toChest, "press Dash", "frames 1");
		Assert.Contains("BLUE VEST", drawn());
		Assert.True(LoadSave.checkCostumes(21));
		// Dash again while the name shows: the message still goes 3 s after the first.
		more("frames 60", "press Dash", "frames 140");
		// By now 200 frames, about 3.3 s, have passed since the first dash, and the chest is gone.
		Assert.Null(named("chest"));
		// A new run on the same save: the opened chest does not come back.
		play(playLevel1, pastStones, toChest);
		Assert.Null(named("chest"));
	}

	[Fact]
	public void The_final_point_shows_the_result_and_saves_it()
	{
		// Dashing at the final point shows the result and stops time, since timeScale is 0.
		play(playLevel1, pastStones, toChest, "hold right 22", "press Dash", "frames 1");
		Assert.Contains("X 10 / 10", drawn());
		Assert.Equal(0, Time.timeScale);
		// The result's top button plays the level again, after the count and the last level are
		// saved.
		Assert.Contains("scene level001", more("tap 640 230"));
		Assert.Equal(10, LoadSave.loadCrystalsFromLevel("level001"));
		Assert.Equal(1, LoadSave.loadGame().lastLevel);
	}

	[Fact]
	public void The_pause_menu_sets_the_grid_and_sound_resets_and_leaves()
	{
		// Escape in a level, then this tap, reloads it, so the output holds one scene line for the
		// start and one for the reload.
		Assert.EndsWith("scene level001\nscene level001\n", play(playLevel1, "key escape", "tap 640 230"));
		more("tap 1000 50", "frames 1");
		Assert.True(find<ChibiController>("Player").onPause);
		Assert.Contains("RESET", drawn());
		// These taps set the grid and the sound on and resume, which puts timeScale back to 1.
		more("tap 640 316", "tap 640 403", "tap 640 576", "frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(named("grid").GetComponent<Renderer>().enabled);
		Assert.Equal(1, find<ChibiVars>("Player").sound);
		// Leaving through the pause menu must have saved the last level, the sound and the grid.
		Assert.Contains("scene levels", more("key escape", "tap 640 490"));
		Variables saved = LoadSave.loadGame();
		Assert.Equal((1, 1, 1), (saved.lastLevel, saved.sound, saved.grid));
	}

	[Fact]
	public void The_camera_follows_and_looks_freely()
	{
		play(playLevel1, "hold right 20", "frames 60");
		Assert.Equal(player.x, Camera.main.transform.position.x, 1);
		// A tap in the middle of the screen starts free look after 40 frames, and a tap on the
		// right then pans the camera right.
		more("tap 640 300", "frames 40");
		FreeLookCameraMobile look = find<FreeLookCameraMobile>("MainCamera");
		Assert.True(look.onView);
		float x = look.transform.position.x;
		more("tap 1150 360");
		Assert.True(look.transform.position.x > x);
		// Any movement input ends free look.
		more("hold right 1");
		Assert.False(look.onView);
		// Left alone, free look is still on 470 frames after the tap and off by 490.
		more("tap 640 300", "frames 470");
		Assert.True(look.onView);
		more("frames 20");
		Assert.False(look.onView);
	}

	[Fact]
	public void Ice_breaks_when_touched()
	{
		// Walking right 120 frames from the stones breaks the ice and carries the pirate past x 8.
		play(playLevel1, pastStones, "hold right 120");
		Assert.Null(named("ice"));
		Assert.Null(named("inner"));
		Assert.True(player.x > 8);
	}

	[Fact]
	public void The_tutorial_walks_its_steps_with_the_pointer()
	{
		// Each instruction shows after its step is done, and the pointer moves on to the next
		// place.
		play(playTutorial, "frames 1");
		Assert.Contains("First, take the stone.", drawn());
		more("press Dash", "hold right 40");
		Assert.Contains("Place the stone, to pass.", drawn());
		Assert.Equal(new Vector3(3, 1, 0), named("pointer").transform.position);
		more("press Jump", "frames 2", "hold right 60");
		Assert.Contains("Take de Coin!", drawn());
		more("hold right 100");
		Assert.Contains("Good! Go to another level.", drawn());
		Assert.Equal(new Vector3(-1, 1000, -2), named("pointer").transform.position);
	}

	[Fact]
	public void The_cinematic_shows_its_images_and_skips()
	{
		// Finishing the tutorial and leaving its result starts the cinematic.
		play(playTutorial, "press Dash", "hold right 40", "press Jump", "frames 2", "hold right 200", "press Dash", "tap 640 490", "frames 1");
		Assert.Equal("cinematic", Engine.scene);
		Assert.Contains("image1", drawn());
		// Three hundred frames, 5 s, later, the second subtitle shows; a tap skips to the end,
		// whose button goes to the level select.
		more("frames 300");
		Assert.Contains("subtitle 2", drawn());
		more("tap 640 360", "frames 1");
		Assert.Contains("retur", drawn());
		Assert.Contains("scene levels", more("tap 960 172"));
	}

	[Fact]
	public void The_wardrobe_dresses_and_saves_the_costume()
	{
		// An empty run starts the program on this test's save before LoadSave is called directly.
		play();
		LoadSave.addCostume(21);
		// Opening the wardrobe from the level select, choosing a part and stepping on dresses the
		// vest in the blue material.
		play(toLevels, "tap 90 55", "tap 330 90", "tap 1120 360");
		Assert.Equal("material_blue", named("vest").GetComponent<SkinnedMeshRenderer>().materials[0].name);
		Assert.Contains("scene levels", more("tap 890 590"));
		// The saved costume has one slot for each part, in the order hats, shirts, belts, swords,
		// pants, shoes, so 21 lands in the shirt slot.
		Assert.Equal(new List<int> { 0, 21, 0, 0, 0, 0 }, LoadSave.loadCostume());
		play(playLevel1);
		Assert.True(named("vest").activeSelf);
	}

	[Fact]
	public void Progress_settings_and_costumes_last_between_runs()
	{
		// A full run with the sound on, left from the result screen, whose progress the next runs
		// read back.
		play(playLevel1, "tap 1000 50", "tap 640 403", "tap 640 576", pastStones, toChest, "hold right 22", "press Dash", "tap 640 490");
		play(toLevels, "frames 1");
		Assert.Contains("Coins: 10 / 10", drawn());
		Assert.Contains("Total Coins: 10 / 301", drawn());
		play(playLevel1, "frames 1");
		Assert.Equal(1, find<ChibiVars>("Player").sound);
		Assert.Null(named("chest"));
		Assert.Equal(new List<int> { 21 }, LoadSave.loadCostumes());
	}
}
