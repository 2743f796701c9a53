/*
 * Builds each scene in code for Host.Register to hand to Engine.AddScene: Intro and Casque are
 * short screens whose nextScene names the next registered scene, and House builds the whole level.
 * The small helpers create a GameObject with its components already set up. The scene methods then
 * connect scripts by assigning one object's fields to another's components. Layers decide what the
 * view's ray can hit. Objects made with on set to false start inactive and stay hidden until
 * something activates them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code the way the scene files would hold them. Art is a blank
/// placeholder: clips and textures are names, with a length where timing matters.
/// </summary>
public static partial class Host
{
	/// <summary>
	/// Layer indices, not masks. Usable is shifted into the view's mask as 1 &lt;&lt; 8 = 256,
	/// while IgnoreRaycast (Unity's built-in layer 2) is left out of it, so objects on layer 2
	/// never stop the ray.
	/// </summary>
	const int IgnoreRaycast = 2, Usable = 8;

	/// <summary>
	/// The parent is assigned before the position, so x, y, z is a world position. For example,
	/// Head at (0, 1.6, 0) under a player at the origin ends up 1.6 above him. SetActive comes
	/// last, so an object made inactive still gets its parent and position first.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z, GameObject parent = null, bool on = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(on);
		return g;
	}

	/// <summary>
	/// Returns the new component so callers can set its fields in the same expression.
	/// </summary>
	static T Add<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

	/// <summary>A trigger zone, out of the way of the view's ray.</summary>
	static GameObject Zone(string name, float x, float z, GameObject parent = null, bool on = true)
	{
		// At y = 1 with a 2×2×2 box, a zone spans y 0 to 2. That covers the player's controller
		// box (center 1, size 2) while he stands at y = 0.
		GameObject g = Obj(name, x, 1, z, parent, on);
		// Layer 2 keeps the trigger out of ClicToDo's mask, so the view's ray passes through zones
		// to the objects behind them.
		g.layer = IgnoreRaycast;
		Add<BoxCollider>(g).isTrigger = true;
		// GetComponent finds the same BoxCollider added just above, since the object has no other.
		g.GetComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		return g;
	}

	/// <summary>A visible object that the view's ray can hit; usable ones sit on layer 8.</summary>
	static Renderer Solid(GameObject g, bool usable = true)
	{
		// With usable false the object keeps layer 0, which is still in the view's mask, so it
		// blocks the ray without being on the usable layer.
		if (usable)
			g.layer = Usable;
		Add<BoxCollider>(g);
		// The Renderer is returned so callers can store it in their rend fields.
		return Add<Renderer>(g);
	}

	static AudioSource Sound(GameObject g, string clip, float length, bool loop = false, bool onAwake = false)
	{
		AudioSource a = Add<AudioSource>(g);
		// Clips have no audio, only a length in seconds, and that length decides how long the
		// source reports isPlaying.
		a.clip = new AudioClip(clip, length);
		a.loop = loop;
		a.playOnAwake = onAwake;
		return a;
	}

	static Animation Anim(GameObject g, AnimationClip clip)
	{
		Animation a = Add<Animation>(g);
		a.clip = clip;
		// The clip is both the default and an entry in clips, so callers can add further clips
		// beside it (the door's close clip, the pan's active clip).
		a.clips.Add(clip);
		return a;
	}

	static GUIText Text(string name, string text, GameObject parent = null, bool on = true)
	{
		// Every text sits at the origin; the parent only groups texts, so activating or
		// deactivating the parent shows or hides them together.
		GUIText t = Add<GUIText>(Obj(name, 0, 0, 0, parent));
		t.text = text;
		t.enabled = on;
		return t;
	}

	static Help Help(string name, string text, float delay)
	{
		// The text object stays active but its GUIText and the Help component both start disabled,
		// so nothing shows until they are enabled.
		Help h = Add<Help>(Text(name, text, null, false).gameObject);
		h.enabled = false;
		h.delay = delay;
		return h;
	}

	static Texture[] Noise(string name)
	{
		// Four textures named with the suffixes 1 to 4, for example begin_noise1 through
		// begin_noise4.
		return Enumerable.Range(1, 4).Select(i => new Texture(name + i)).ToArray();
	}

	static void Intro()
	{
		// The logo's animation and jingle both last 3 seconds.
		Add<Camera>(Obj("Camera", 0, 0, -10));
		GameObject logo = Obj("Logo", 0, 0, 0);
		Alineaire_intro intro = Add<Alineaire_intro>(logo);
		intro.anims = new[] { Anim(logo, new AnimationClip("logo", 3)) };
		intro.audioS = Sound(logo, "jingle", 3);
		intro.nextScene = "Casque";
	}

	static void Casque()
	{
		GameObject g = Obj("Headphones", 0, 0, 0);
		CasqueScene casque = Add<CasqueScene>(g);
		casque.texts = new[] { Text("Headphones text", "Play with headphones") };
		casque.textures = new[] { Add<GUITexture>(g) };
		casque.nextScene = "House";
	}

	static void House()
	{
		// Gray fog and black ambient light are global render settings, so they apply to the whole
		// scene.
		RenderSettings.fogColor = Color.gray;
		RenderSettings.ambientLight = Color.black;

		// The master comes first: Difficulty's Awake needs its saved ranges.
		GameObject masterObject = Obj("Master", 0, 0, 0);
		masterObject.tag = "Master";
		MasterScript master = Add<MasterScript>(masterObject);
		// The list starts empty, so no EventSlender is in it yet.
		master.slenders = new List<EventSlender>();

		// The player sits on the sofa, facing the TV; he has no control until he stands up.
		GameObject player = Obj("Player", 0, 0, 0);
		player.tag = "Player";
		// Layer 2 keeps the player's own body out of the ray. The view sits at y 1.6, inside his
		// controller box spanning y 0 to 2, and would otherwise hit it first.
		player.layer = IgnoreRaycast;
		Add<CharacterController>(player);
		// Heartbeat loops and plays on awake, so it is heard from the start.
		Sound(player, "heartbeat", 1, true, true);
		PlayerControl control = Add<PlayerControl>(player);
		control.enabled = false;
		control.ForwardSpeed = 3;
		control.runFactor = 2;
		control.sideWalkSpeed = 2;
		control.jumpSpeed = 4;
		control.gravity = 9.81f;
		Add<Player>(player);
		GameObject head = Obj("Head", 0, 1.6f, 0, player);
		Camera view = Add<Camera>(head);
		Add<AudioListener>(head);
		control.headAnimation = Anim(head, new AnimationClip("head_walk", .5f));
		ClicToDo clic = Add<ClicToDo>(head);
		clic.enabled = false;
		// 1 | 256 = 257, so the ray hits layer 0 and layer 8 only.
		clic.mask = 1 << 0 | 1 << Usable;
		MonoToControlPlayer toControl = Add<MonoToControlPlayer>(player);
		// Both scripts listed here were created disabled just above.
		toControl.monoToControl = new MonoBehaviour[] { control, clic };
		// The stand_up clip is 2 seconds long and sends monoActive to the player object's scripts
		// at its very end.
		Animation standUp = Anim(player, new AnimationClip("stand_up", 2).At(2, "monoActive"));
		GameObject footsteps = Obj("Footsteps", 0, 0, 0, player);
		// The footsteps source lives on its own child object and is later reused as the pursuer's
		// walkSource.
		control.pas = Sound(footsteps, "step", .3f);
		GameObject torch = Obj("Torch", .3f, 1.4f, 0, head);
		Light torchLight = Add<Light>(torch);
		Anim(torch, new AnimationClip("torch_run", .5f));
		// runTorche plays or stops the torch's default clip, torch_run, depending on its run flag.
		control.runScript = Add<runTorche>(torch);
		master.control = control;
		master.playerTransform = player.transform;

		BeTheSlender become = Add<BeTheSlender>(head);
		become.enabled = false;
		// The new head position is 1 unit above the current view (2.6 against 1.6).
		become.newHeadPosition = Obj("Pursuer head height", 0, 2.6f, 0, player).transform;
		become.torche = torchLight;
		become.slenderLight = Add<Light>(Obj("Pursuer light", 0, 3, 0, player));
		// The pursuer light starts dark at intensity 0.
		become.slenderLight.intensity = 0;
		become.walkSource = control.pas;
		become.runSound = new AudioClip("pursuer_step", .3f);
		become.control = control;
		Sound(head, "become_pursuer", 3);
		master.become = become;

		// Screen effects.
		GameObject borders = Obj("Black borders", 0, 0, 0);
		// The borders are black at alpha 0.2. The fade texture starts fully transparent, and
		// FadeOnGuiTexture keeps it there while its alphaTarget stays at 0.
		Add<GUITexture>(borders).color = new Color(0, 0, 0, .2f);
		master.bords = Add<BordsNoirs>(borders);
		GameObject fade = Obj("Fade", 0, 0, 0);
		Add<GUITexture>(fade).color = new Color(0, 0, 0, 0);
		master.fade = Add<FadeOnGuiTexture>(fade);
		GameObject walls = Obj("Walls", 0, 1.5f, 0);
		master.wall = Add<Renderer>(walls).material;
		// The hall light object carries both ShutOffLight and a Light.
		Add<ShutOffLight>(Obj("Hall light", 5, 2.5f, 5)).gameObject.AddComponent<Light>();
		GameObject neck = Obj("Neck", 0, 1.6f, 0, player);
		master.nuqueSound = Sound(neck, "neck_crack", 1);
		Add<DeadSound>(neck);

		// Music: five tracks that ease toward their targets.
		MusicMaster music = Add<MusicMaster>(Obj("Music", 0, 0, 0));
		// Five looping 60-second tracks play on awake as children of the music object, each named
		// trackN. The loop below mutes them all at once so they start silent.
		AudioSource[] tracks = Enumerable.Range(1, 5).Select(i => Sound(Obj("Track " + i, 0, 0, 0, music.gameObject), "track" + i, 60, true, true)).ToArray();
		foreach (AudioSource t in tracks)
			t.volume = 0;
		// tracks[0] holds track1, so each field gets the track of the same number.
		music.audios.track1 = tracks[0];
		music.audios.track2 = tracks[1];
		music.audios.track3 = tracks[2];
		music.audios.track4 = tracks[3];
		music.audios.track5 = tracks[4];
		master.music = music;

		// The last argument is the Help delay in seconds: 5 for the controls and hunt help, 4 for
		// the piece counts and 6 for the win help.
		Help controlsHelp = Help("Help controls", "Arrows or WASD to walk, Mouse0 or LeftControl to use", 5);
		Add<FirstHelp>(controlsHelp.gameObject);
		Help huntHelp = Help("Help hunt", "Find his four clothes", 5);
		master.helpObject1 = Help("Help 1", "One piece found", 4);
		master.helpObject2 = Help("Help 2", "Two pieces found", 4);
		master.helpObject3 = Help("Help 3", "One more", 4);
		master.winHelp = Help("Win help", "Now you are him", 6);

		// The pursuer: his agent, his body, the glitch and weak figures.
		GameObject agent = Obj("Pursuer agent", 15, 0, -15, null, false);
		master.SlenderAgent = Add<NavMeshAgent>(agent);
		master.SlenderAgentTransform = agent.transform;
		GameObject pursuer = Obj("Pursuer", 15, 0, -15, null, false);
		// Not usable, so the pursuer stays on layer 0: he blocks the view's ray but is not on the
		// usable layer.
		Solid(pursuer, false);
		SlenderFollower follower = Add<SlenderFollower>(pursuer);
		follower.enabled = false;
		// While following, the body jumps to the agent every 2 seconds. After a summon it holds
		// still for 3 seconds and then returns to following.
		follower.follow.delay = 2;
		follower.S_Summon.delay = 3;
		follower.agent = master.SlenderAgent;
		follower.player = player.transform;
		master.follower = follower;
		master.SlenderTransform = pursuer.transform;
		master.slenderOverlap = Add<SlenderOverlap>(pursuer);
		// Presences whose box comes within 2 units of the pursuer's position react to him.
		master.slenderOverlap.radius = 2;
		LookAtSlenderHead look = Add<LookAtSlenderHead>(head);
		look.enabled = false;
		// The target for LookAtSlenderHead is a child of the pursuer, 2.5 above the ground.
		look.head = Obj("Pursuer head", 15, 2.5f, -15, pursuer).transform;
		master.look = look;
		master.bugSlender = Obj("Glitch pursuer", 2, 0, 2);
		master.weakSlender = Obj("Weak pursuer", 0, 0, 0, null, false);
		// Two teleport points, 25 units along z on either side of the origin.
		master.teleportations = new[] { Obj("Teleport north", 0, 0, 25).transform, Obj("Teleport south", 0, 0, -25).transform };

		// The menu on the TV.
		GameObject tv = Obj("TV", 0, 1, 3);
		Add<Renderer>(tv);
		// Loops, but does not play on awake.
		Sound(tv, "tv_begin", 2, true);
		Add<RandomOffsetTexture>(tv);
		EcranTV ecran = Add<EcranTV>(tv);
		GameObject tvLight = Obj("TV light", 0, 1, 2.8f, tv);
		Add<Light>(tvLight);
		ecran.proj = Add<Projector>(tvLight);
		ecran.beginNoise = Noise("begin_noise");
		ecran.howNoise = Noise("how_noise");
		ecran.quitNoise = Noise("quit_noise");
		// The begin sound reuses the clip of the AudioSource added just above, so the Sound call
		// has to come first.
		ecran.beginSound = tv.audio.clip;
		ecran.howSound = new AudioClip("tv_how", 2);
		ecran.quitSound = new AudioClip("tv_quit", 2);

		GameObject menuObject = Obj("Menu", 0, 0, 0);
		Sound(menuObject, "beep", .2f);
		MainScreen menu = Add<MainScreen>(menuObject);
		menu.confirmSound = new AudioClip("confirm", .5f);
		menu.tv = ecran;
		menu.MainMenuGameObject = Obj("Main menu", 0, 0, 0);
		menu.guiBegin = Text("Begin", "Begin", menu.MainMenuGameObject);
		menu.guiHow = Text("How to play", "How to play", menu.MainMenuGameObject);
		menu.guiQuit = Text("Quit", "Quit", menu.MainMenuGameObject);
		// The difficulty text starts empty.
		GUIText level = Text("Difficulty", "", menu.MainMenuGameObject);
		// The how-to-play screen starts inactive while the main menu is active, so only one of
		// them shows.
		menu.HowToGameObject = Obj("How to play screen", 0, 0, 0, null, false);
		Text("How to play text", "Find the four pieces of his clothes before he finds you", menu.HowToGameObject);
		menu.guiBack = Text("Back", "Back", menu.HowToGameObject);
		menu.TitleGameObject = Text("Title", "The house", null).gameObject;
		menu.playerAnimation = standUp;
		menu.help = controlsHelp;
		menu.homeLight = Add<Light>(Obj("Home light", 0, 2.5f, 1));
		// The menu gets the agent object, not the pursuer's body.
		menu.SlenderMan = agent;
		Difficulty difficulty = Add<Difficulty>(level.gameObject);
		difficulty.textEasy = "< Easy >";
		difficulty.textHard = "< Hard >";
		difficulty.textHarder = "< Harder >";
		difficulty.controler = control;
		menu.difficulty = difficulty;

		// The shower: its curtain starts the hunt.
		GameObject shower = Obj("Shower", 0, 1, -4.5f);
		// The shower water loops from awake. ShutDownVolume starts disabled, so the water keeps
		// its volume until that component is enabled.
		Sound(shower, "shower_water", 10, true, true);
		EventRideau rideau = Add<EventRideau>(shower);
		rideau.shut = Add<ShutDownVolume>(shower);
		rideau.shut.enabled = false;
		rideau.emit = Add<ParticleEmitter>(shower);
		// The shower pursuer and the duck start hidden; the clothes start visible.
		rideau.SlenderManDouche = Obj("Pursuer in the shower", 0, 0, -4.5f, null, false);
		rideau.Canard = Obj("Duck", .5f, 0, -4, null, false);
		rideau.sonCanard = new AudioClip("duck", 1);
		rideau.realSlender = pursuer;
		rideau.follower = follower;
		rideau.music = music;
		rideau.SlenderClothes = Obj("Pursuer's clothes", -.5f, 0, -4.5f);
		rideau.help = huntHelp;
		GameObject curtain = Obj("Shower curtain", 0, 1.5f, -3);
		Rideau rideauUse = Add<Rideau>(curtain);
		// The curtain is usable (layer 8). Its Rideau points at the shower's EventRideau.
		rideauUse.rend = Solid(curtain);
		rideauUse.rideau = rideau;
		Sound(curtain, "curtain", 1);
		Anim(curtain, new AnimationClip("curtain_open", 1));

		// The radio on the shelf.
		GameObject radio = Obj("Radio", 3, 1, 0);
		// The radio is usable, and its song loops without playing on awake.
		Add<Radio>(radio).rend = Solid(radio);
		Sound(radio, "radio_song", 30, true);

		// The bathroom door, used from either side.
		GameObject door = Obj("Bathroom door", -3, 1, 0);
		Porte porte = Add<Porte>(door);
		porte.closeSound = new AudioClip("door_slam", .5f);
		Sound(door, "door_creak", 1);
		// In the opening clip, SetDoorState moving fires at time 0 and open at 1. In the closing
		// clip, CloseDoorSound and close both fire at 1, in the order they were added.
		AnimationClip open = new AnimationClip("door_open", 1).At(0, "SetDoorState", Porte.DoorState.moving).At(1, "SetDoorState", Porte.DoorState.open);
		AnimationClip close = new AnimationClip("door_close", 1).At(0, "SetDoorState", Porte.DoorState.moving).At(1, "CloseDoorSound").At(1, "SetDoorState", Porte.DoorState.close);
		// The opening clip is the default and the closing clip is added beside it.
		Anim(door, open).clips.Add(close);
		EventPorte eventPorte = Add<EventPorte>(Obj("Door scare", -3, 0, 0));
		GameObject behindDoor = Obj("Pursuer behind the door", -4.5f, 0, 0, null, false);
		SideDoor[] sides = new[] { "Bathroom door front", "Bathroom door back" }.Select((n, i) =>
		{
			// The front side sits at x = -3 and the back at x = -3.2. Both share the same Porte,
			// clips, hidden pursuer and EventPorte.
			GameObject g = Obj(n, -3 - .2f * i, 1, 0);
			SideDoor s = Add<SideDoor>(g);
			s.rend = Solid(g);
			s.porte = porte;
			s.animOpen = open;
			s.animClose = close;
			s.SlenderObject = behindDoor;
			s.eventPorte = eventPorte;
			return s;
		}).ToArray();
		// Each side points at the other one.
		sides[0].otherSide = sides[1];
		sides[1].otherSide = sides[0];
		eventPorte.side1 = sides[0];
		eventPorte.side2 = sides[1];

		// The four clothes sets: one piece of each is shown when the hunt starts.
		GameObject pickup = Obj("Pickup sound", 0, 0, 0, null, false);
		// The pickup source starts inactive with playOnAwake set, and every clothing piece shares
		// this one source.
		Sound(pickup, "pickup", 1, false, true);
		GameObject[][] clothes = new[] { "Shirt", "Trousers", "Tie", "Hat" }.Select((n, i) => new[] { -1, 1 }.Select(side =>
		{
			// Piece i of a pair sits at x = ±(3 + i), so Shirt A and B are at -3 and 3 and Hat A
			// and B at -6 and 6, all at y 0.5 and z 6. Each is deactivated only after its
			// components are added.
			GameObject g = Obj(n + (side < 0 ? " A" : " B"), side * (3 + i), .5f, 6);
			VetementToGet v = Add<VetementToGet>(g);
			v.rend = Solid(g);
			v.sound = pickup;
			v.weakSlenderTeleport = g.transform;
			g.SetActive(false);
			return g;
		}).ToArray()).ToArray();
		// clothe1 to clothe4 each receive an A and B pair, in the order Shirt, Trousers, Tie, Hat.
		master.clothe1 = clothes[0];
		master.clothe2 = clothes[1];
		master.clothe3 = clothes[2];
		master.clothe4 = clothes[3];

		// The fuses and the fuse box.
		RandomFusible fuses = Add<RandomFusible>(Obj("Fuses", 0, 0, 0));
		fuses.fusibles = new[] { -6, -3, 3, 6 }.Select((x, i) =>
		{
			// Fuses 1 to 4 stand at x -6, -3, 3 and 6 along z = -6 and start inactive.
			GameObject g = Obj("Fuse " + (i + 1), x, 1, -6, null, false);
			Fusible f = Add<Fusible>(g);
			f.rend = Solid(g);
			return f;
		}).ToArray();
		GameObject box = Obj("Fuse box", 6, 1.5f, 3);
		BoitierElectrique boitier = Add<BoitierElectrique>(box);
		boitier.rend = Solid(box);
		boitier.anim = Anim(box, new AnimationClip("fuse_box", 1));
		boitier.closeLight = Add<Light>(Obj("Fuse box light", 6, 2.5f, 3));
		// The fuse-box light starts off.
		boitier.closeLight.enabled = false;
		boitier.SlenderMan = pursuer;
		Sound(box, "power_on", 2);

		// Trigger scares.
		GameObject push = Zone("Push zone", 12, 0);
		EventPush eventPush = Add<EventPush>(push);
		eventPush.Force = new Vector3(3, 0, 3);
		Sound(push, "whoosh", 1);

		GameObject drawerFurniture = Obj("Chest of drawers", -12, .5f, 2);
		Sound(drawerFurniture, "drawer_slide", 1);
		GameObject drawer = Obj("Drawer", -12, 1, 2);
		// With gravity off, the drawer hangs at y = 1 until a force moves it.
		Add<Rigidbody>(drawer).useGravity = false;
		Sound(drawer, "drawer_land", 1);
		EventTiroir tiroir = Add<EventTiroir>(Zone("Drawer zone", -12, 0));
		// The furniture's Animation is added with no clip.
		tiroir.anim = Add<Animation>(drawerFurniture);
		tiroir.tiroir = drawer.GetComponent<Rigidbody>();
		tiroir.force = new Vector3(0, 0, -200);
		tiroir.tSound = Add<TiroirSound>(drawer);

		EventSilhouette silhouette = Add<EventSilhouette>(Zone("Silhouette zone", 0, -12));
		// The silhouette starts hidden at z = -16, with its target renderer one unit in front of
		// it.
		silhouette.silhouette = Obj("Silhouette", 0, 0, -16, null, false);
		GameObject silhouetteTarget = Obj("Silhouette target", 0, 1, -15);
		Add<Renderer>(silhouetteTarget);
		Add<EventSilhouetteCible>(silhouetteTarget).silhouette = silhouette;

		EventSlenderBehind behind = Add<EventSlenderBehind>(Zone("Behind zone", 12, 12));
		behind.SlenderMan = Obj("Pursuer behind", 10, 0, 10, null, false);
		GameObject behindTarget = Obj("Behind target", 15, 1, 15);
		Add<Renderer>(behindTarget);
		Add<TriggerSlenderBehind>(behindTarget).behind = behind;

		EventTeleportSlender hallTeleport = Add<EventTeleportSlender>(Zone("Hall teleport zone", 12, -12));
		hallTeleport.SlenderAgent = agent.transform;
		hallTeleport.teleporter = Obj("Hall teleporter", 16, 0, -16).transform;
		hallTeleport.follower = follower;
		// Only the hall teleport is marked as both important and increasable.
		hallTeleport.importantEvent = true;
		hallTeleport.increasableEvent = true;

		// The kitchen: the radio event opens its doors, or a cat there pulls the player.
		GameObject kitchenCat = Obj("Kitchen cat", -20, 0, 5, null, false);
		SlenderInfluence influence = Add<SlenderInfluence>(kitchenCat);
		influence.control = control;
		Sound(kitchenCat, "influence", 5, true);
		Event_Chat chat = Add<Event_Chat>(Zone("Kitchen cat zone", -20, 5, kitchenCat));
		// The event starts unable to start.
		chat.canStartEvent = false;
		chat.influence = influence;
		chat.EventGameObject = kitchenCat;
		chat.SlenderObject = Obj("Pursuer by the cat", -23, 0, 6, kitchenCat, false);
		Add<Event_Chat_MainsSlender>(chat.SlenderObject);
		chat.chat_regarde = Obj("Cat looking", -22, .5f, 5.5f, kitchenCat);
		Add<Renderer>(chat.chat_regarde);
		Sound(chat.chat_regarde, "meow", 1);
		Add<Event_ChatSeeMe>(chat.chat_regarde).trig = chat;
		Add<Event_TeteChat>(chat.chat_regarde);
		chat.chat_feuler = Obj("Cat hissing", -22, .5f, 5.5f, kitchenCat, false);
		Sound(chat.chat_feuler, "hiss", 1);
		Add<Event_ChatEnd>(Zone("Kitchen cat end", -26, 6.5f, kitchenCat)).trig = chat;

		EventRadio eventRadio = Add<EventRadio>(Zone("Kitchen zone", -12, 12));
		eventRadio.importantEvent = true;
		// The event starts unable to start.
		eventRadio.canStartEvent = false;
		eventRadio.portes = new[] { "Kitchen door left", "Kitchen door right" }.Select((n, i) =>
		{
			// The two kitchen doors stand at x = -13 and -14, each with its own opening clip and
			// sound.
			GameObject g = Obj(n, -13 - i, 1, 14);
			Anim(g, new AnimationClip("kitchen_door_open", 1));
			Sound(g, "kitchen_door", 1);
			return Add<porteCuisine>(g);
		}).ToArray();
		eventRadio.SlenderMan = Obj("Pursuer in the kitchen", -14, 0, 16, null, false);
		eventRadio.chat = kitchenCat;
		// This teleport zone starts inactive and is handed to the radio event through its zones
		// list.
		GameObject kitchenTeleport = Zone("Kitchen teleport zone", -16, 16, null, false);
		EventTeleportSlender kitchenEvent = Add<EventTeleportSlender>(kitchenTeleport);
		kitchenEvent.SlenderAgent = agent.transform;
		kitchenEvent.teleporter = Obj("Kitchen teleporter", -18, 0, 18).transform;
		kitchenEvent.follower = follower;
		eventRadio.zones = new[] { kitchenTeleport };
		GameObject kitchenTarget = Obj("Kitchen target", -14, 1, 14);
		Add<Renderer>(kitchenTarget);
		Add<targetForEvent>(kitchenTarget).eventSlender = eventRadio;

		// The cats that the hunt calls one after the other.
		master.eventChats = new[] { new Vector3(0, 0, 20), new Vector3(20, 0, -25) }.Select((p, i) =>
		{
			// Each cat event's group starts inactive. Its cat sits 3 units further along z, and
			// its teleporter is offset by 4 on x and z. The calm pose is active and the hissing
			// pose hidden.
			GameObject group = Obj("Cat event " + (i + 1), p.x, 0, p.z, null, false);
			GameObject cat = Obj("Cat " + (i + 1), p.x, .5f, p.z + 3, group);
			Add<Renderer>(cat);
			Sound(cat, "cat", 1);
			Chat_reglage reglage = Add<Chat_reglage>(cat);
			reglage.parent = group;
			reglage.chatNormal = Obj("Cat " + (i + 1) + " calm", p.x, .5f, p.z + 3, cat);
			reglage.chatCrache = Obj("Cat " + (i + 1) + " hissing", p.x, .5f, p.z + 3, cat, false);
			EventChatTeleporter zone = Add<EventChatTeleporter>(Zone("Cat " + (i + 1) + " zone", p.x, p.z, group));
			zone.reglage = reglage;
			zone.miaulement = new AudioClip("meow", 1);
			zone.feulement = new AudioClip("hiss", 1);
			zone.SlenderAgent = agent.transform;
			zone.teleporter = Obj("Cat " + (i + 1) + " teleporter", p.x + 4, 0, p.z + 4, group).transform;
			zone.follower = follower;
			reglage.zones = new[] { zone };
			return group;
		}).ToList();

		// The monster in the far corridor, the end zone and the fall below the level.
		GameObject monster = Obj("Monster", 25, 0, 5);
		EventMonstreQuiVient monstre = Add<EventMonstreQuiVient>(monster);
		monstre.rend = Add<Renderer>(monster);
		// The monster's object is its own gameObjectToDestroy.
		monstre.gameObjectToDestroy = monster;
		EventMasterEnd end = Add<EventMasterEnd>(Zone("End zone", -12, -12));
		// The end zone lists the silhouette object and the push zone's script to disable.
		end.gameObjectsToDisable = new[] { silhouette.silhouette };
		end.componentsToDisable = new MonoBehaviour[] { eventPush };
		GameObject fall = Zone("Fall below", 0, 0);
		// Moved after Zone placed it at y = 1. The 200×2×200 box spans x and z from -100 to 100
		// and y from -21 to -19.
		fall.transform.position = new Vector3(0, -20, 0);
		fall.GetComponent<BoxCollider>().size = new Vector3(200, 2, 200);
		Add<Security_FallBelow>(fall);

		// Haunted objects in the far room: the pursuer makes them react when he comes near.
		Presence[] presences = {
			Add<P_Chaise>(Obj("Chair", 30, .5f, -30)),
			Add<P_Cuisine>(Obj("Kitchen pan", 31, 1, -30)),
			Add<P_Radio>(Obj("Old radio", 29, 1, -30)),
			Add<P_Gravity>(Obj("Vase", 30, 1, -31)),
			Add<P_Push>(Obj("Book", 30, 1, -29)),
			Add<P_Tableau>(Obj("Painting", 31, 1.5f, -31)),
			Add<P_Animation>(Obj("Rocking horse", 29, .5f, -29)),
		};
		foreach (Presence p in presences)
		{
			GameObject g = p.gameObject;
			// Every presence gets a non-usable solid box, and only the pan's box is a trigger. A
			// kinematic body without gravity never moves on its own. The sound is named from the
			// lowercased object name, so Kitchen pan gets "kitchen pan_sound".
			Solid(g, false).GetComponent<BoxCollider>().isTrigger = p is P_Cuisine;
			Rigidbody body = Add<Rigidbody>(g);
			body.useGravity = false;
			body.isKinematic = true;
			Sound(g, g.name.ToLower() + "_sound", 1);
		}
		// These casts depend on the array order above: 1 is the pan, 2 the old radio, 4 the book,
		// 5 the painting and 6 the rocking horse. Reordering the array makes a cast throw.
		P_Cuisine pan = (P_Cuisine)presences[1];
		pan.PassiveClip = new AnimationClip("pan_shake", 1);
		pan.ActiveClip = new AnimationClip("pan_spin", 1);
		// The passive clip is the default and the active clip is added beside it.
		Anim(pan.gameObject, pan.PassiveClip).clips.Add(pan.ActiveClip);
		pan.audioClip = new AudioClip("pan_crash", 1);
		P_Radio oldRadio = (P_Radio)presences[2];
		oldRadio.explosionSound = new AudioClip("radio_explosion", 1);
		oldRadio.explosionPrefab = Obj("Explosion", 0, 0, 0, null, false);
		((P_Push)presences[4]).randomRange = new Vector3(50, 100, 50);
		// The swing animation sits on a child frame, not on the painting object itself.
		Anim(Obj("Painting frame", 31, 1.5f, -31, presences[5].gameObject), new AnimationClip("painting_swing", 1));
		Anim(presences[6].gameObject, new AnimationClip("rocking", 1));
		// Only the rocking horse gets a reactivation delay, of 1 second.
		presences[6].delayToReactivate = 1;

		// The cinematic, played by enabling it.
		GameObject cinema = Obj("Cinematic", 0, 1.6f, 10);
		Cinematique cinematique = Add<Cinematique>(cinema);
		// The cinematic's script, camera and listener all start disabled, so the player's head
		// camera and listener stay in use.
		cinematique.enabled = false;
		Add<Camera>(cinema).enabled = false;
		cinematique.listen = Add<AudioListener>(cinema);
		cinematique.listen.enabled = false;
		// The clip is 10 seconds long. State0 to State4 fire every 2 seconds from 0 to 8, Final at
		// 9 and Restart at 10.
		Anim(cinema, new AnimationClip("cinematic", 10).At(0, "State0").At(2, "State1").At(4, "State2").At(6, "State3").At(8, "State4").At(9, "Final").At(10, "Restart"));
		GameObject flash = Obj("Flash", 0, 0, 0, null, false);
		// A white flash starts hidden. flashBug, once enabled, shows it for its delay (0.2 seconds
		// by default) and then disables itself.
		Add<GUITexture>(flash).color = Color.white;
		cinematique.bug = Add<flashBug>(cinema);
		cinematique.bug.enabled = false;
		cinematique.bug.flash = flash;
		cinematique.pattes = Add<Renderer>(Obj("Paws", 0, 0, 12));
		cinematique.pattes.enabled = false;
		// The cinematic spots step from z 15 down to z 12, and the new pursuer starts hidden at z
		// 16.
		cinematique.newSlender = Obj("Cinematic pursuer", 0, 0, 16, null, false).transform;
		cinematique.pos2 = Obj("Cinematic spot 2", 0, 0, 15).transform;
		cinematique.pos3 = Obj("Cinematic spot 3", 0, 0, 14).transform;
		cinematique.pos4 = Obj("Cinematic spot 4", 0, 0, 13).transform;
		cinematique.pos5 = Obj("Cinematic spot 5", 0, 0, 12).transform;
		cinematique.door = Obj("Cinematic door", 1, 1, 13).transform;
		cinematique.doorRotation1 = new Vector3(0, 45, 0);
		cinematique.doorRotation2 = new Vector3(0, 90, 0);
		// The cinematic reuses the master's fade object rather than a second one.
		cinematique.fade = master.fade;
		cinematique.ambientLight = new Color(.1f, .1f, .2f);
	}
}
