/*
 * Checks two rules through the Game fixture: a presence object's cooldown and violent-state lock,
 * and how base and overriding events respond to repeated DoRandom calls. Each test calls Begin
 * first, fetches scene objects by name, then drives them directly and reads the Seen log.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on, where a slip would not show in the jobs' own tests.</summary>
public class Rules : Game
{
	[Fact]
	public void Presence_waits_out_its_cooldown_and_a_violent_event_blocks_only_the_plain_Appear()
	{
		Begin();
		P_Cuisine pan = Get<P_Cuisine>("Kitchen pan");
		pan.delayToReactivate = .5f;
		pan.Appear(SlenderOverlap.State.passive);
		pan.Appear(SlenderOverlap.State.active);
		Assert.Contains("anim: Kitchen pan plays pan_shake", Seen);
		Assert.DoesNotContain("pan_spin", Seen);
		Keys("x35");
		Assert.False(pan.wait);
		pan.Appear(SlenderOverlap.State.violent);
		Assert.False(pan.GetComponent<Rigidbody>().isKinematic);
		Keys("x35");
		// After the violent state, a plain Appear leaves wait false, while the active call below
		// still plays the spin.
		pan.Appear();
		Assert.False(pan.wait);
		pan.Appear(SlenderOverlap.State.active);
		Assert.Contains("anim: Kitchen pan plays pan_spin", Seen);
	}

	[Fact]
	public void Base_events_fire_once_while_the_overrides_roll_again_on_every_call()
	{
		Begin();
		EventTeleportSlender hall = Get<EventTeleportSlender>("Hall teleport zone");
		EventRadio radio = Get<EventRadio>("Kitchen zone");
		radio.canStartEvent = true;
		// A RandomRange of zero still lets the radio end after two calls.
		radio.RandomRange = 0;
		radio.DoRandom();
		radio.DoRandom();
		Assert.True(radio.end);
		Assert.Equal(.6f, hall.RandomRange, 3);

		hall.DoRandom();
		hall.DoRandom();
		Assert.False(hall.end);
		// Two calls take the hall's RandomRange from .6 to .864, compared to three decimals.
		Assert.Equal(.864f, hall.RandomRange, 3);

		EventPush push = Get<EventPush>("Push zone");
		push.RandomRange = 1;
		push.DoRandom();
		Keys("x150");
		push.DoRandom();
		Assert.True(push.isPush);
		Assert.False(push.end);

		EventPorte porte = Get<EventPorte>("Door scare");
		porte.canStartEvent = false;
		porte.RandomRange = 1;
		porte.SlenderObject = Obj("Pursuer behind the door");
		porte.DoRandom();
		Assert.True(porte.SlenderObject.activeSelf);
		Assert.False(porte.end);

		EventSlenderBehind behind = Get<EventSlenderBehind>("Behind zone");
		behind.RandomRange = 1;
		behind.seeInTheRightDirection = true;
		behind.DoRandom();
		Assert.False(behind.SlenderMan.activeSelf);
		// With SlenderExist cleared, the same call now shows the pursuer.
		Master.SlenderExist = false;
		behind.DoRandom();
		Assert.True(behind.SlenderMan.activeSelf);
		Assert.False(behind.end);
	}
}
