/*
 * Plays each job of the game end to end through the Game base class. A test loads a scene or calls
 * Begin or Hunt, feeds lines through Keys, then checks two things: the printed log (Seen, or a
 * slice taken with From) and the live state of objects found by name. All engine state is static,
 * so the tests depend on the base class's fresh preferences file and on the assembly setting that
 * runs tests one at a time. Random events are pinned by setting RandomRange before their trigger:
 * 0 takes the safe roll and 1 the scare.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, played through the start's scenes.</summary>
public class Jobs : Game
{
	[Fact]
	public void Intro_starts_its_animations_after_delay1_and_loads_Casque_after_delay2()
	{
		Engine.LoadScene(Intro);
		// The two batches bracket delay1: nothing has started after the first and the logo clip
		// and jingle have after the second. Shortening delay1 below the first batch, or past the
		// second, fails here.
		Keys("x55");
		Assert.DoesNotContain("anim: Logo plays logo", Seen);
		Keys("x10");
		Assert.Contains("anim: Logo plays logo", Seen);
		Assert.Contains("sound: Logo plays jingle", Seen);
		// The same bracketing for delay2: the Casque scene is loaded only after the last batch.
		Keys("x290");
		Assert.DoesNotContain("scene: Casque", Seen);
		Keys("x15");
		Assert.Contains("scene: Casque", Seen);
	}

	[Fact]
	public void Headphones_notice_fades_in_from_transparent_white_then_loads_House()
	{
		Engine.LoadScene(Casque);
		Keys("x60");
		Color c = Get<GUIText>("Headphones text").color;
		// A red channel of exactly 1 while alpha is still partway shows the text fades from
		// transparent white, not from black.
		Assert.Equal(1, c.r);
		Assert.InRange(c.a, .1f, .5f);
		// The background texture must carry the text's alpha, so both fade as one.
		Assert.Equal(c.a, Get<GUITexture>("Headphones").color.a);
		Keys("x235");
		Assert.DoesNotContain("scene: House", Seen);
		Keys("x10");
		Assert.Contains("scene: House", Seen);
		Assert.Equal(House, Application.loadedLevel);
	}

	[Fact]
	public void Menu_moves_the_red_highlight_wrapping_both_ways_once_per_press_with_a_beep()
	{
		Engine.LoadScene(House);
		MainScreen menu = Get<MainScreen>("Menu");
		Keys("");
		// This is the line Engine.ShowGui prints for a visible text: quoted text, then its colour,
		// and (1.00, 0.00, 0.00, 1.00) is red. So Begin starts highlighted.
		Assert.Contains("text Begin: \"Begin\" (1.00, 0.00, 0.00, 1.00)", Seen);
		// Holding UpArrow over many lines must move only once. Input.GetKeyDown is true only on
		// the first held frame, so one step up from Begin wraps to Quit.
		Keys("UpArrow x20");
		Assert.Equal(MainScreen.MainScreenEnum.Quit, menu.bouton);
		Assert.Contains("text Quit: \"Quit\" (1.00, 0.00, 0.00, 1.00)", Seen);
		Assert.Contains("sound: Menu plays beep", Seen);
		Assert.StartsWith("quit_noise", Get<Renderer>("TV").material.mainTexture.name);
		Assert.Contains("sound: TV plays tv_quit", Seen);
		// Each "" releases the key so the next press is a new key-down. DownArrow wraps Quit to
		// Begin, then S moves to How to play, giving three beeps in all: split gives 4 pieces.
		Keys("", "DownArrow", "x20", "S", "x2");
		Assert.Equal(MainScreen.MainScreenEnum.howToPlayer, menu.bouton);
		Assert.StartsWith("how_noise", Get<Renderer>("TV").material.mainTexture.name);
		Assert.Equal(4, Seen.Split("sound: Menu plays beep").Length);
	}

	[Fact]
	public void How_to_play_shows_its_screen_and_a_confirm_key_goes_back_with_the_entry_selected()
	{
		Engine.LoadScene(House);
		// DownArrow selects How to play and Return confirms it; the empty lines between are
		// releases.
		Keys("", "DownArrow", "", "Return", "");
		Assert.True(Obj("How to play screen").activeSelf);
		Assert.False(Obj("Main menu").activeSelf);
		Assert.Contains("text Back: \"Back\" (1.00, 0.00, 0.00, 1.00)", Seen);
		// LeftControl acts as the confirm key here and returns to the menu, keeping How to play
		// selected.
		Keys("LeftControl", "");
		Assert.False(Obj("How to play screen").activeSelf);
		Assert.True(Obj("Main menu").activeSelf && Obj("Title").activeSelf);
		Assert.Equal(MainScreen.MainScreenEnum.howToPlayer, Get<MainScreen>("Menu").bouton);
		Assert.Equal(Color.red, Get<GUIText>("How to play").color);
	}

	[Fact]
	public void Difficulty_steps_between_its_ends_and_is_read_back_at_the_next_start()
	{
		Engine.LoadScene(House);
		EventSlender tracked = Get<EventTeleportSlender>("Hall teleport zone");
		PlayerControl control = Get<PlayerControl>("Player");
		// The levels run Easy, Hard, Harder. Three RightArrow presses make two steps and one press
		// that stops at the end; the three LeftArrow presses below do the same in reverse.
		Keys("", "RightArrow", "", "RightArrow", "", "RightArrow", "");
		Assert.Equal("< Harder >", Get<GUIText>("Difficulty").text);
		Assert.False(control.canRun);
		Assert.Equal(1f, tracked.RandomRange);
		Keys("LeftArrow", "", "LeftArrow", "", "LeftArrow", "");
		Assert.Equal("< Easy >", Get<GUIText>("Difficulty").text);
		Assert.True(control.canRun);
		// Easy gives the tracked event 0.5 and allows running; Harder gives 1 and forbids it.
		Assert.Equal(.5f, tracked.RandomRange);
		Keys("RightArrow", "");
		// One step up from Easy is saved as Hard. LoadScene rebuilds every object, so the value
		// can only come back through the preferences file.
		Engine.LoadScene(House);
		Assert.Equal("< Hard >", Get<GUIText>("Difficulty").text);
		Assert.False(Get<PlayerControl>("Player").canRun);
	}

	[Fact]
	public void Quit_raises_the_TV_noise_for_maxLerpToLeave_over_lerpSpeed_seconds_then_ends()
	{
		Engine.LoadScene(House);
		// Quitting is not immediate: the TV noise is at full volume while the game still runs, and
		// the quit comes only after the next batch.
		Keys("", "UpArrow", "", "Return", "x170");
		Assert.False(Engine.quit);
		Assert.Equal(1f, Get<AudioSource>("TV").volume);
		Assert.Contains("sound: TV plays tv_quit", Seen);
		Keys("x20");
		Assert.True(Engine.quit);
		// The game prints Quitter just before Application.Quit prints quit; \r is stripped so the
		// check holds with Windows line ends.
		Assert.EndsWith("Quitter\nquit\n", Seen.Replace("\r", ""));
	}

	[Fact]
	public void Begin_hides_the_menu_shuts_the_TV_and_gives_control_at_the_end_of_the_stand_up_clip()
	{
		Engine.LoadScene(House);
		MainScreen menu = Get<MainScreen>("Menu");
		Keys("", "Return", "x60");
		Assert.False(Obj("Main menu").activeSelf || Obj("How to play screen").activeSelf || Obj("Title").activeSelf);
		Assert.False(Get<EcranTV>("TV").enabled || Get<Projector>("TV light").enabled || Get<Light>("TV light").enabled);
		// The TV material is dimmed to a red of 0.1 rather than turned off.
		Assert.Equal(.1f, Get<Renderer>("TV").material.color.r);
		Assert.Contains("anim: Player plays stand_up", Seen);
		Assert.Contains("text Help controls: \"Arrows", Seen);
		Assert.False(Get<Light>("Home light").enabled);
		Assert.True(Obj("Pursuer agent").activeSelf);
		Assert.False(Get<PlayerControl>("Player").enabled);
		// By now the stand-up clip has ended and control is given. The UpArrow press checks that
		// the disabled menu no longer reacts: bouton stays on begin.
		Keys("x65", "UpArrow");
		Assert.True(Get<PlayerControl>("Player").enabled && View.GetComponent<ClicToDo>().enabled);
		Assert.False(menu.enabled);
		Assert.Equal(MainScreen.MainScreenEnum.begin, menu.bouton);
	}

	[Fact]
	public void Move_walks_runs_jumps_from_the_ground_with_footsteps_and_the_head_animation()
	{
		Begin();
		// Sixty lines of W walk about 3 units. The same count with LeftShift adds about 6 more,
		// reaching 9, so running covers twice the walking distance.
		Keys("W x60");
		Assert.InRange(Player.position.z, 2.9f, 3.1f);
		Assert.Contains("sound: Footsteps plays step", Seen);
		Assert.Contains("plays head_walk", Seen);
		Keys("W LeftShift x60");
		Assert.InRange(Player.position.z, 8.9f, 9.1f);
		Assert.True(Get<runTorche>("Torch").run);
		Assert.Contains("anim: Torch plays torch_run", Seen);
		// The second Space comes while the player is still in the air. The final batch lets the
		// player land back at exactly y 0.
		Keys("", "Space", "x10", "Space", "x10");
		Assert.InRange(Player.position.y, .1f, .85f);
		Keys("x60");
		Assert.Equal(0, Player.position.y);
	}

	[Fact]
	public void Look_highlights_a_Selectable_and_use_toggles_the_radio()
	{
		Begin();
		Renderer radio = Get<Renderer>("Radio");
		// The highlight is the material float _Selection: 1 while the radio is looked at, 0 once
		// the view turns to the TV.
		Keys("look Radio", "", "");
		Assert.Equal(1, radio.material.GetFloat("_Selection"));
		Keys("look TV", "", "");
		Assert.Equal(0, radio.material.GetFloat("_Selection"));
		Use("Radio");
		Assert.True(radio.GetComponent<AudioSource>().isPlaying);
		// LeftControl also uses the looked-at object, so it switches the radio off again.
		Keys("LeftControl", "");
		Assert.False(radio.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void Doors_open_and_close_ignoring_uses_while_moving_and_the_scare_blocks_both_sides()
	{
		Begin();
		Porte porte = Get<Porte>("Bathroom door");
		EventPorte scare = Get<EventPorte>("Door scare");
		// A roll of 0 keeps the door scare from firing while the door's own open and close are
		// checked.
		scare.RandomRange = 0;
		Use("Bathroom door front");
		Assert.True(porte.isOpen);
		Assert.Equal(Porte.DoorState.moving, porte.doorState);
		// A click while the door is still moving must be ignored: it stays open and settles in the
		// open state.
		Keys("Mouse0", "x60");
		Assert.True(porte.isOpen);
		Assert.Equal(Porte.DoorState.open, porte.doorState);
		Use("Bathroom door front");
		Keys("x60");
		Assert.False(porte.isOpen);
		Assert.Contains("sound: Bathroom door plays door_slam", Seen);

		scare.RandomRange = 1;
		// A roll of 1 shows the pursuer behind the door, and the back side records that he is
		// there.
		Use("Bathroom door front");
		Assert.Contains("on: Pursuer behind the door", Seen);
		Assert.True(Get<SideDoor>("Bathroom door back").SlenderIsBehind);
		Keys("x60");
		Use("Bathroom door front");
		Assert.True(porte.isOpen);

		// A door that the pursuer shut stays shut to him until the player opens it.
		SideDoor side = Get<SideDoor>("Bathroom door front");
		// The third argument names who opens the door. When the pursuer opens it, it shuts on its
		// own after the next batch; he cannot open it again until the player does.
		porte.OpenDoor(side.animOpen, side.animClose, "Slender");
		Keys("x65");
		Assert.False(porte.isOpen);
		porte.OpenDoor(side.animOpen, side.animClose, "Slender");
		Assert.False(porte.isOpen);
		porte.OpenDoor(side.animOpen, side.animClose, "Player");
		Assert.True(porte.isOpen);
	}

	[Fact]
	public void Curtain_safe_roll_starts_the_hunt_and_a_slender_roll_shows_him_in_the_shower()
	{
		Hunt();
		MasterScript master = Master;
		foreach (GameObject[] set in new[] { master.clothe1, master.clothe2, master.clothe3, master.clothe4 })
			Assert.Single(set, g => g.activeSelf);
		Assert.Single(master.eventChats, g => g.activeSelf);
		Assert.Contains("text Help hunt: \"Find", Seen);
		// Starting the hunt raises the second music track's target to 0.2.
		Assert.Equal(.2f, master.music.volumeTrack2);
		Assert.True(master.follower.enabled && Obj("Pursuer").activeSelf && Obj("Duck").activeSelf);
		Assert.Contains("sound: Shower plays duck", Seen);
		Assert.False(Get<ParticleEmitter>("Shower").emit);
		Keys("x60");
		Assert.InRange(Get<AudioSource>("Shower").volume, .1f, .9f);
		Use("Shower curtain");
		// Using the curtain a second time must not replay its opening clip: the log holds that
		// line exactly once.
		Assert.Single(Seen.Split('\n'), l => l == "anim: Shower curtain plays curtain_open");

		// Begin reloads the scene, so the second half starts from a closed curtain; this time the
		// roll of 1 puts the pursuer in the shower.
		Begin();
		Get<EventRideau>("Shower").RandomRange = 1;
		Use("Shower curtain");
		Assert.True(Obj("Pursuer in the shower").activeSelf);
		Assert.False(Obj("Pursuer").activeSelf);
	}

	[Fact]
	public void Each_piece_speeds_the_pursuer_and_the_fourth_makes_the_player_the_pursuer()
	{
		Hunt();
		MasterScript master = Master;
		EventSlender tracked = Get<EventTeleportSlender>("Hall teleport zone");
		GameObject[][] sets = { master.clothe1, master.clothe2, master.clothe3, master.clothe4 };
		GameObject last = null;
		for (int i = 0; i < 4; i++)
		{
			// The one visible piece of each set is found again on every pass, because pieces are
			// placed at random.
			last = sets[i].Single(g => g.activeSelf);
			Use(last.name);
			Assert.False(last.activeSelf);
			if (i < 3)
				Assert.Contains("text Help " + (i + 1) + ":", Seen);
			Assert.Equal(i == 3, master.weakSlender.activeSelf);
			if (i == 0)
			{
				// The first piece multiplies the agent's speed: 3.5 × 1.5 = 5.25. It also raises
				// the tracked event's odds from the easy 0.5 to 0.6.
				Assert.Equal(3.5f * 1.5f, master.SlenderAgent.speed, 3);
				Assert.Equal(1f, master.follower.follow.delay);
				Assert.Equal(.6f, tracked.RandomRange, 3);
				Assert.Equal(.2f, master.music.volumeTrack3);
			}
		}
		// After the fourth piece, the pursuer and his agent are gone, and the weak pursuer stands
		// where the last piece lay.
		Assert.Equal(.2f, master.music.volumeTrack1);
		Assert.False(Obj("Pursuer").activeSelf || Obj("Pursuer agent").activeSelf);
		Assert.Equal(last.transform.position, master.weakSlender.transform.position);
		Assert.True(master.weakSlender.activeSelf);
		Assert.Contains("text Win help:", Seen);
		Assert.False(tracked.canStartEvent);
		// The player, now the hunter, moves at a forward speed of 6.
		Assert.Equal(6f, master.control.ForwardSpeed);
		Keys("x60");
		// The view is raised and the torch and field of view change; the bounds only check that
		// these values have moved away from their starting values.
		Assert.InRange(View.transform.position.y, 1.7f, 2.5f);
		Assert.InRange(Get<Light>("Torch").intensity, .3f, .9f);
		Assert.InRange(View.GetComponent<Camera>().fieldOfView, 61, 89);
	}

	[Fact]
	public void Pursuit_the_body_catches_up_every_delay_and_zones_summon_him()
	{
		Hunt();
		MasterScript master = Master;
		Transform body = master.SlenderTransform, agent = master.SlenderAgentTransform;
		Vector3 start = body.position;
		Keys("x60");
		// For the first batch the body stays where it was while the agent walks on. After the next
		// batch it has jumped to within 0.5 of the agent.
		Assert.Equal(start, body.position);
		Assert.NotEqual(start, agent.position);
		Keys("x65");
		Assert.True(Vector3.Distance(body.position, agent.position) < .5f);

		// With a roll of 1, reaching the hall zone sends the body to the hall teleporter. It stays
		// there for 150 lines while the agent moves more than 1 unit away.
		Get<EventTeleportSlender>("Hall teleport zone").RandomRange = 1;
		WalkTo("Hall teleport zone");
		Vector3 teleporter = Obj("Hall teleporter").transform.position;
		Assert.True(Vector3.Distance(teleporter, body.position) < .1f);
		Keys("x150");
		Assert.True(Vector3.Distance(teleporter, body.position) < .1f);
		Assert.True(Vector3.Distance(teleporter, agent.position) > 1);

		Vector3 far = new Vector3(30, 0, 30);
		// TeleportSlender acts only when the agent is away from the player. With the agent 20
		// units off, the body goes to far. With the agent on the player, the second call leaves
		// the body at far.
		agent.position = Player.position + new Vector3(20, 0, 0);
		master.TeleportSlender(far);
		Assert.Equal(far, body.position);
		agent.position = Player.position;
		master.TeleportSlender(Vector3.zero);
		Assert.Equal(far, body.position);
	}

	[Fact]
	public void Death_the_monster_fades_in_and_kills_on_a_slender_roll_then_the_level_reloads()
	{
		Begin();
		Get<EventMonstreQuiVient>("Monster").RandomRange = 1;
		// WalkTo stops 2.05 units short, outside the kill range; the five W lines then step into
		// it.
		WalkTo("Monster", 2.05f);
		Keys("W x5");
		Assert.Contains("Game over", Seen);
		Assert.True(View.GetComponent<LookAtSlenderHead>().enabled);
		Assert.False(Get<PlayerControl>("Player").enabled);
		// From records the log length now, so after() returns only what is printed later.
		var after = From();
		Keys("x70");
		Assert.Contains("sound: Neck plays neck_crack", after());
		// The death screen fades to half black, and the reload comes only after the next batch.
		Assert.Equal(.5f, Master.fade.alphaTarget);
		Assert.DoesNotContain("scene: House", after());
		Keys("x60");
		Assert.Contains("scene: House", after());

		Begin();
		Get<EventMonstreQuiVient>("Monster").RandomRange = 0;
		// On the safe roll the monster is half faded in at 2.5 units. Walking closer switches it
		// off instead of killing.
		WalkTo("Monster", 2.5f);
		Assert.InRange(Get<Renderer>("Monster").material.GetFloat("_Alpha"), .45f, .55f);
		Assert.DoesNotContain("off: Monster", Seen);
		Keys("W x20");
		Assert.Contains("off: Monster", Seen);
	}

	[Fact]
	public void Restart_by_Escape_falling_below_the_level_or_a_resetting_Help()
	{
		Begin();
		var after = From();
		Keys("Escape");
		Assert.Contains("scene: House", after());
		Begin();
		after = From();
		// A height of -19 is below the level, and a single frame is enough to print the fall and
		// reload.
		Player.position = new Vector3(0, -19, 0);
		Keys("");
		Assert.Contains("the player fall back", after());
		Assert.Contains("scene: House", after());
		Begin();
		after = From();
		Help help = Master.helpObject1;
		// A Help text flagged to reset reloads the scene once it has shown for the batch.
		help.resetGameAfter = true;
		help.enabled = true;
		Keys("x245");
		Assert.Contains("scene: House", after());
	}

	[Fact]
	public void Push_zone_pushes_with_a_force_that_dies_down_and_the_drawer_is_thrown_once()
	{
		Begin();
		EventPush push = Get<EventPush>("Push zone");
		push.RandomRange = 1;
		WalkTo("Push zone");
		Assert.True(push.isPush);
		Assert.Contains("sound: Push zone plays whoosh", Seen);
		// The push force dies down within 140 lines and isPush clears.
		Keys("x140");
		Assert.False(push.isPush);

		Begin();
		Get<EventTiroir>("Drawer zone").RandomRange = 1;
		WalkTo("Drawer zone");
		Assert.True(Get<Rigidbody>("Drawer").useGravity);
		Assert.Contains("sound: Chest of drawers plays drawer_slide", Seen);
		Keys("x60");
		// The thrown drawer falls to y 0 and its landing sound is heard exactly once.
		// canStartEvent turns false so the event cannot repeat.
		Assert.Equal(0, Obj("Drawer").transform.position.y);
		Assert.Single(Seen.Split('\n'), l => l == "sound: Drawer plays drawer_land");
		Assert.False(Get<EventTiroir>("Drawer zone").canStartEvent);
	}

	[Fact]
	public void Silhouette_and_behind_show_only_while_their_target_is_seen()
	{
		Begin();
		EventSilhouette silhouette = Get<EventSilhouette>("Silhouette zone");
		silhouette.RandomRange = 1;
		// Backing away while facing the TV never sees the target, so the silhouette must not
		// appear and the event stays open.
		Keys("look TV", "S x240");
		Assert.False(Obj("Silhouette").activeSelf);
		Assert.False(silhouette.end);
		Keys("look Silhouette target", "W x40", "S x40");
		Assert.True(Obj("Silhouette").activeSelf);
		Assert.True(silhouette.end);

		Begin();
		Get<EventSlenderBehind>("Behind zone").RandomRange = 1;
		WalkTo("Behind zone");
		Assert.True(Obj("Pursuer behind").activeSelf);
		Assert.True(Master.SlenderExist);
	}

	[Fact]
	public void Radio_event_opens_the_kitchen_or_shows_the_cat_and_makes_tracked_events_likelier()
	{
		Begin();
		EventRadio radio = Get<EventRadio>("Kitchen zone");
		radio.RandomRange = 1;
		WalkTo("Kitchen zone");
		Assert.Contains("anim: Kitchen door left plays kitchen_door_open", Seen);
		Assert.Contains("sound: Kitchen door right plays kitchen_door", Seen);
		Assert.True(Obj("Pursuer in the kitchen").activeSelf && Obj("Kitchen teleport zone").activeSelf);
		// The radio scare raises the tracked event's odds by 0.1, from 0.5 to 0.6, as a found
		// piece does.
		Assert.Equal(.6f, Get<EventTeleportSlender>("Hall teleport zone").RandomRange, 3);

		Begin();
		Get<EventRadio>("Kitchen zone").RandomRange = 0;
		WalkTo("Kitchen zone");
		Assert.True(Obj("Kitchen cat").activeSelf);
		Assert.False(Obj("Pursuer in the kitchen").activeSelf);
	}

	[Fact]
	public void Cats_hiss_and_summon_or_meow_then_leave_unseen_and_the_next_cat_starts()
	{
		Hunt();
		MasterScript master = Master;
		GameObject group = master.eventChats.Single(g => g.activeSelf);
		// The cat's objects share the active group's name without its " event" suffix: a group "X
		// event" gives "X", "X zone", "X hissing" and so on.
		string cat = group.name.Replace(" event", "");
		EventChatTeleporter zone = Get<EventChatTeleporter>(cat + " zone");
		zone.RandomRange = 1;
		WalkTo(cat + " zone");
		Assert.True(Obj(cat + " hissing").activeSelf);
		Assert.False(Obj(cat + " calm").activeSelf);
		Assert.Contains("sound: " + cat + " plays hiss", Seen);
		// The hiss also sends the pursuer's body to this cat's teleporter.
		Assert.Equal(Obj(cat + " teleporter").transform.position, master.SlenderTransform.position);
		Assert.False(zone.canStartEvent);
		// Looking at the cat and then away lets it leave unseen. Its group is removed from
		// eventChats, and the one group left must be on.
		Keys("look " + cat, "", "look TV", "");
		Assert.False(Obj(cat).activeSelf);
		Assert.Single(master.eventChats);
		Assert.True(master.eventChats[0].activeSelf);
	}

	[Fact]
	public void Kitchen_cat_meows_only_while_seen_and_its_end_zone_closes_it()
	{
		Begin();
		Get<EventRadio>("Kitchen zone").RandomRange = 0;
		WalkTo("Kitchen zone");
		Assert.Contains("sound: Kitchen cat plays influence", Seen);
		Event_Chat chat = Get<Event_Chat>("Kitchen cat zone");
		chat.RandomRange = 0;
		// A roll of 0 gives the meowing cat instead of a summon.
		WalkTo("Kitchen cat zone");
		Assert.True(chat.end);
		Assert.Contains("sound: Cat looking plays meow", Seen);
		// Reaching the end zone removes the kitchen cat and silences its influence sound.
		WalkTo("Kitchen cat end");
		Assert.False(Obj("Kitchen cat").activeSelf);
		Assert.False(Get<SlenderInfluence>("Kitchen cat").enabled);
		Assert.False(Get<AudioSource>("Kitchen cat").isPlaying);
	}

	[Fact]
	public void Haunted_objects_react_near_the_pursuer_again_after_their_cooldown_and_each_fuse_worsens_them()
	{
		Begin();
		GameObject pursuer = Obj("Pursuer");
		Vector3 amongObjects = new Vector3(30, 0, -30);
		pursuer.transform.position = amongObjects;
		// The pursuer is placed among the haunted objects and switched on, so every one of them
		// reacts during the batch.
		pursuer.SetActive(true);
		Keys("x90");
		string seen = Seen;
		Assert.Contains("anim: Kitchen pan plays pan_shake", seen);
		Assert.Contains("anim: Painting frame plays painting_swing", seen);
		Assert.Contains("sound: Old radio plays old radio_sound", seen);
		Assert.Contains("anim: Rocking horse plays rocking", seen);
		Assert.True(Get<Rigidbody>("Vase").useGravity && Get<Rigidbody>("Book").useGravity && Get<Rigidbody>("Chair").useGravity);
		Assert.Contains("sound: Vase plays vase_sound", seen);
		pursuer.transform.position = Vector3.zero;
		// Moving him away for two frames must not cut the rocking horse's clip short.
		Keys("x2");
		Assert.True(Get<Animation>("Rocking horse").isPlaying);
		pursuer.transform.position = amongObjects;

		GameObject fuse = Get<RandomFusible>("Fuses").fusibles.First(f => f.gameObject.activeSelf).gameObject;
		// A found fuse puts SlenderOverlap in its active state. After a long wait the pan reacts
		// with its stronger clip.
		Use(fuse.name);
		Assert.Equal(SlenderOverlap.State.active, Master.slenderOverlap.state);
		Keys("x600");
		Assert.Contains("anim: Kitchen pan plays pan_spin", Seen);
	}

	[Fact]
	public void Fuses_three_of_four_are_shown_and_the_box_lights_up_once_they_are_found()
	{
		Begin();
		Fusible[] shown = Get<RandomFusible>("Fuses").fusibles.Where(f => f.gameObject.activeSelf).ToArray();
		// Three of the four fuses are placed.
		Assert.Equal(3, shown.Length);
		Obj("Pursuer").SetActive(true);
		// The box used before the fuses are found gives no win.
		Use("Fuse box");
		Assert.DoesNotContain("you won", Seen);
		foreach (Fusible f in shown)
			Use(f.name);
		Assert.Equal(3, Master.fusibles);
		Assert.All(shown, f => Assert.False(f.gameObject.activeSelf));
		Use("Fuse box");
		Assert.Contains("you won", Seen);
		Assert.Contains("anim: Fuse box plays fuse_box", Seen);
		Assert.Contains("sound: Fuse box plays power_on", Seen);
		Assert.True(Get<Light>("Fuse box light").enabled);
		Assert.False(Obj("Pursuer").activeSelf);
	}

	[Fact]
	public void Trapped_darkens_and_glitches_and_the_end_zone_clears_it()
	{
		Begin();
		MasterScript master = Master;
		master.Trapped();
		// Trapped is called directly. After the batch: the glitch pursuer shows, the wall swaps
		// texture ranges, the screen borders rise above 0.3 and the player's sound plays at half
		// volume.
		Keys("x30");
		Assert.True(master.bugSlender.activeSelf);
		Assert.Equal(0, master.wall.GetFloat("_RangeTex1"));
		Assert.Equal(1, master.wall.GetFloat("_RangeTex2"));
		Assert.True(master.bords.guiTexture.color.a > .3f);
		Assert.Equal(.5f, master.control.audio.volume);
		// The end zone undoes each of these: borders back to 0, sound muted, pursuer gone, and the
		// push event disabled.
		WalkTo("End zone");
		Assert.False(master.bugSlender.activeSelf);
		Assert.Equal(1, master.wall.GetFloat("_RangeTex1"));
		Assert.Equal(0, master.bords.norm);
		Assert.Equal(0, master.control.audio.volume);
		Assert.False(master.SlenderExist);
		Assert.False(Get<EventPush>("Push zone").enabled);
	}

	[Fact]
	public void Music_raises_one_track_and_eases_the_volumes_toward_their_targets()
	{
		Engine.LoadScene(House);
		MusicMaster music = Get<MusicMaster>("Music");
		Keys("x60");
		Assert.InRange(music.audios.track1.volume, .1f, .2f);
		// PlayTrack4 sets track 1's target to 0 at once. Its volume only eases down, so it is
		// still between 0.01 and 0.1 a batch later.
		music.PlayTrack4();
		Assert.Equal(0, music.volumeTrack1);
		Keys("x60");
		Assert.InRange(music.audios.track4.volume, .1f, .2f);
		Assert.InRange(music.audios.track1.volume, .01f, .1f);
	}

	[Fact]
	public void Cinematic_restores_the_fog_and_steps_through_its_clip_events_to_a_restart()
	{
		Engine.LoadScene(House);
		Keys("");
		// The fog is set to red first, so the check below proves that enabling the cinematic puts
		// it back to gray.
		RenderSettings.fogColor = Color.red;
		Cinematique cinematique = Get<Cinematique>("Cinematic");
		cinematique.enabled = true;
		Assert.Equal(Color.gray, RenderSettings.fogColor);
		Assert.Equal(cinematique.ambientLight, RenderSettings.ambientLight);
		Assert.True(Get<Camera>("Cinematic").enabled && Obj("Cinematic pursuer").activeSelf);
		// The clip events are reached in order by the batch sizes: the flash and the second
		// pursuer spot, then the flash ends, the door turns and the fade goes out, and finally the
		// scene reloads.
		Keys("x121");
		Assert.Equal(0, cinematique.fade.alphaTarget);
		Assert.True(Obj("Flash").activeSelf && cinematique.pattes.enabled);
		Assert.Equal(Obj("Cinematic spot 2").transform.position, cinematique.newSlender.position);
		Keys("x20");
		Assert.False(Obj("Flash").activeSelf);
		Keys("x240");
		// Quaternion equality here is the struct's exact field comparison, so the door must be set
		// to exactly this Euler rotation.
		Assert.Equal(Quaternion.Euler(cinematique.doorRotation1), cinematique.door.rotation);
		Keys("x180");
		Assert.Equal(.5f, cinematique.fade.alphaTarget);
		var after = From();
		Keys("x60");
		Assert.Contains("scene: House", after());
	}

	[Fact]
	public void Screen_effects_help_borders_fade_flicker_light_cursor_and_control_switch()
	{
		Begin();
		MasterScript master = Master;
		Assert.False(Screen.showCursor);
		Assert.False(Get<Light>("Hall light").enabled);
		Keys("x200");
		Assert.Contains("text Help controls: hidden", Seen);
		master.bords.norm = .5f;
		// A border norm of 0.5 and a fade target of 1 are eased toward. After the batch both
		// alphas lie partway.
		master.fade.alphaTarget = 1;
		Vector2 offset = Get<Renderer>("TV").material.mainTextureOffset;
		Keys("x60");
		Assert.InRange(master.bords.guiTexture.color.a, .35f, .69f);
		Assert.InRange(master.fade.guiTexture.color.a, .5f, .99f);
		Assert.NotEqual(offset.x, Get<Renderer>("TV").material.mainTextureOffset.x);
		// SetMonoToControl(false) turns off both the movement and the click scripts; monoActive
		// turns movement back on.
		Get<MonoToControlPlayer>("Player").SetMonoToControl(false);
		Assert.False(master.control.enabled || View.GetComponent<ClicToDo>().enabled);
		Get<MonoToControlPlayer>("Player").monoActive();
		Assert.True(master.control.enabled);
	}
}
