/*
 * Plays the game through Host's load and command calls and checks the resulting scene, PlayerPrefs
 * and console output. Helpers rebuild the menu with a chosen stored level and then look objects up
 * by name. levels lists the active lvl1 to lvl20 objects, clones counts Instantiate copies, and
 * saves fetches the Save_score component. PlayerPrefs writes prefs.txt beside the program, so its
 * values carry from one test to the next. For that reason, tests set or read a value before
 * relying on it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share the scene and PlayerPrefs, so the tests live in one class and run one at a time.
public class GameTests {
	// The menu with a new Save_score and the stored level; with play, start_game opens the level.
	static void start(int lvl_num, bool play = true) {
		// Clearing also drops kept objects, so each start begins from an empty scene.
		GameObject.scene.Clear();
		// Stored before the load, so the menu's Awake and Start see it.
		PlayerPrefs.SetInt("lvl_num", lvl_num);
		Host.load(1);
		// Calls the first script with a public start_game, searching scene objects before kept
		// ones.
		if (play) Host.command("click start_game");
	}

	static bool shown(string name) {
		GameObject found = Host.find(name);
		return found != null && found.activeSelf;
	}

	static string[] levels() {
		// Inactive or missing level objects are left out, so exactly one entry means exactly one
		// level is shown.
		return Enumerable.Range(1, 20).Select(i => "lvl" + i).Where(shown).ToArray();
	}

	static Save_score saves() {
		// wire names the object it makes after the type, here Save_score.
		return Host.find("Save_score").GetComponent<Save_score>();
	}

	static int clones(string name) {
		return GameObject.scene.Count(g => g.name == name + "(Clone)");
	}

	[Fact]
	public void loading_screen_opens_the_menu_after_five_and_a_third_seconds() {
		GameObject.scene.Clear();
		Host.load(0);
		// 5.2 s is 260 frames and 0.2 s adds 10 more, so the menu must open after frame 260 and by
		// frame 270.
		Assert.StartsWith("Loading:", Host.command("wait 5.2"));
		Assert.StartsWith("Menu:", Host.command("wait 0.2"));
	}

	[Fact]
	public void menu_loads_a_stored_level_above_one_and_start_game_shows_it() {
		start(7);
		Assert.Equal(new[] { "lvl7" }, levels());
		PlayerPrefs.SetInt("lvl_num", 1);
		Host.load(1);
		// Save_score still holds 7 after the menu reloads with a stored 1.
		Assert.Equal(7, saves().lvl_num);
		Host.command("click start_game");
		Assert.Equal(new[] { "lvl7" }, levels());
	}

	[Fact]
	public void maps_wrap_and_lock_outside_the_stored_band() {
		string[] maps = { "map1", "map2", "map3", "map4", "locky" };
		start(12, false);
		Host.command("click prev_map");
		// With a stored level of 12, the menu starts on map1, and going back wraps to map4 behind
		// the lock.
		Assert.Equal(new[] { "map4", "locky" }, maps.Where(shown));
		Host.command("click next_map");
		Assert.Equal(new[] { "map1" }, maps.Where(shown));
		Host.command("click next_map");
		Assert.Equal(new[] { "map2", "locky" }, maps.Where(shown));
		Host.command("click next_map");
		Assert.Equal(new[] { "map3" }, maps.Where(shown));
	}

	[Fact]
	public void select_map_opens_the_first_level_of_an_open_map_only() {
		start(12, false);
		Host.command("click next_map");
		// map2 is locked, so selecting it stays in the menu, while the open map3 starts at lvl11.
		Assert.StartsWith("Menu:", Host.command("click select_map"));
		Host.command("click next_map");
		Assert.StartsWith("Levels:", Host.command("click select_map"));
		Assert.Equal(new[] { "lvl11" }, levels());
	}

	[Fact]
	public void finish_completes_the_level_once_or_the_game_at_level_twenty_unless_failed() {
		start(3);
		Host.command("touch finish trigger");
		// The second touch must add no second panel or ad clone.
		Host.command("touch finish trigger");
		Assert.True(shown("complete"));
		Assert.Equal(1, clones("housead"));
		start(20);
		Host.command("touch finish trigger");
		Assert.True(shown("game_c"));
		Assert.False(shown("complete"));
		start(3);
		PlayerPrefs.SetInt("fail", 1);
		Host.command("touch finish trigger");
		// One frame passes so the fail flag is seen before the ball touches the finish again.
		Host.command("wait 0.1");
		Host.command("touch finish trigger");
		Assert.False(shown("complete"));
	}

	[Fact]
	public void fail_flag_opens_the_failed_panel_once_and_is_cleared_on_start() {
		start(3);
		PlayerPrefs.SetInt("fail", 1);
		Host.command("wait 0.1");
		Assert.True(shown("failed"));
		Assert.Equal(1, clones("housead"));
		// Showing the panel clears the flag, and retry_level clears it again.
		Assert.Equal(0, PlayerPrefs.GetInt("fail"));
		PlayerPrefs.SetInt("fail", 1);
		Host.command("click retry_level");
		Assert.Equal(0, PlayerPrefs.GetInt("fail"));
	}

	[Fact]
	public void next_retry_and_replay_store_and_show_the_level() {
		start(4);
		Host.command("click next_level");
		Assert.Equal(new[] { "lvl5" }, levels());
		Assert.Equal(5, PlayerPrefs.GetInt("lvl_num"));
		Host.command("click retry_level");
		Assert.Equal(new[] { "lvl5" }, levels());
		Host.command("click game_replay");
		// Replay returns to level 1 and stores it.
		Assert.Equal(new[] { "lvl1" }, levels());
		Assert.Equal(1, PlayerPrefs.GetInt("lvl_num"));
	}

	[Fact]
	public void gravity_zones_turn_gravity_until_the_next_zone() {
		start(1);
		Host.command("touch Rot_up");
		Assert.Equal(new Vector3(0, -15, 0), Physics.gravity);
		Host.command("touch Rot_down");
		Assert.Equal(new Vector3(0, 15, 0), Physics.gravity);
		Host.command("touch Rot_left");
		Assert.Equal(new Vector3(15, 0, 0), Physics.gravity);
		Host.command("touch Rot_right");
		// The right zone's gravity is checked only after a frame has passed.
		Host.command("wait 0.1");
		Assert.Equal(new Vector3(-15, 0, 0), Physics.gravity);
	}

	[Fact]
	public void star_hides_leaves_particles_and_adds_one_coin_once() {
		start(1);
		int coins = PlayerPrefs.GetInt("coins");
		GameObject star = Host.find("star");
		Host.command("touch star");
		Host.command("touch star");
		Assert.False(star.GetComponent<Renderer>().enabled);
		Assert.False(star.GetComponent<Collider>().enabled);
		Assert.Equal(star.transform.position, Host.find("particles(Clone)").transform.position);
		Assert.Equal(1, clones("particles"));
		Assert.Equal(coins + 1, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void star_and_loop_spin_at_their_speeds() {
		start(1);
		Host.command("wait 1");
		// 50 frames of 0.02 s give 50 degrees about y for the star, and the loop turns by -speed
		// about z in one second.
		Assert.Equal(50, Host.find("star").transform.eulerAngles.y, 3);
		Loop_rotate loop = Host.find("loop").GetComponent<Loop_rotate>();
		Assert.Equal(-loop.speed, loop.transform.eulerAngles.z, 3);
	}

	[Fact]
	public void more_games_opens_the_store_from_the_menu_and_a_level() {
		StringWriter output = new StringWriter();
		// Redirecting the console captures the lines Application.OpenURL prints.
		Console.SetOut(output);
		start(1, false);
		Host.command("click more_games");
		Host.command("click start_game");
		Host.command("click more_games");
		// Two store openings: one from the menu and one from the level.
		Assert.Equal(2, output.ToString().Split("open market://search?q=").Length - 1);
	}

	[Fact]
	public void level_seven_gives_the_ball_the_second_material() {
		start(7);
		GameObject ball = Host.find("ball");
		// Level 7 puts materials[1], named map2, on the ball.
		Assert.Same(ball.GetComponent<textureChange>().materials[1], ball.GetComponent<Renderer>().material);
	}

	[Fact]
	public void assign_vars_resets_only_the_stored_level() {
		start(9);
		Host.command("click assign_vars");
		Assert.Equal(1, PlayerPrefs.GetInt("lvl_num"));
		// Only the stored value resets, and Save_score keeps 9.
		Assert.Equal(9, saves().lvl_num);
	}
}
