/*
 * Tests of the order rules inside the levels. Each step must accept only its own action, in turn,
 * and hand on to the next step exactly once. The state is read from panel fields such as gameFlow,
 * tapPressed and washNum, from whether colliders are enabled, and from which messages are showing.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	[Fact]
	public void KitchenStagesHandOnOnce()
	{
		Start();
		OpenKitchen();
		ClearTrash();
		Assert.True(Shows("ArrangementGesture"));
		Run("touch Items/Juicer Slots/Juicer", "wait 1");
		// Placing the first item hides the arrangement gesture within 1 s, and the trash stage is
		// hidden too.
		Assert.False(Shows("ArrangementGesture"));
		Assert.False(Shows("TrashCleaningObj"));

		Run("touch Items/Glass Slots/Glass", "touch Items/Pot Slots/Pot", "touch Items/Mug Slots/Mug", "touch Items/Plate Slots/Plate", "touch Items/Knife Slots/Knife");
		Wipe("Spray", "Spray/Nozzle", "Cup", 4, 110);
		// After the spray stage the spray button is turned off and only the sponge button is on;
		// the mop stays off until the sponge stage is done.
		Assert.False(Get<BoxCollider>("SprayButton").enabled);
		Assert.True(Get<BoxCollider>("SpongeButton").enabled);
		Run("call KitchenCleanup SpongeButtonPressed", "wait 1");
		Assert.True(Shows("KitchenCleanup/SubGridBG"));
		Assert.True(Shows("KitchenCleanup/SpongeGrid"));
		Assert.False(Get<BoxCollider>("MopButton").enabled);
	}

	[Fact]
	public void TheDishStepsTakeTheTapAndTheTubOnlyInTurn()
	{
		Start();
		OpenDishWashing();
		DishWashingPanel dish = Object.FindObjectOfType<DishWashingPanel>();
		Run("call DishWashing TapButtonPressed");
		// The tap is ignored before a dish is in the sink, and dropping a dish in the tub that
		// early does not count as a wash.
		Assert.False(dish.tapPressed || Get<EllipsoidParticleEmitter>("TapWater").emit);
		Run("touch Dish0 Tub", "wait 1.5");
		Assert.Equal(0, dish.washNum);

		Run("touch Dish0 SinkCollider", "touch Dish0 SinkCollider");
		// Touching the sink twice still advances gameFlow only once, to 1.
		Assert.Equal(1, dish.gameFlow);
		Run("call DishWashing TapButtonPressed");
		Assert.True(dish.tapPressed && Get<EllipsoidParticleEmitter>("TapWater").emit);
		Run("wait 7");
		// 7 s of running tap moves the flow to step 2 and shows the soap button.
		Assert.Equal(2, dish.gameFlow);
		Assert.True(Shows("SoapButton"));
		// At step 2 a second tap press and an early tub drop are both ignored: washNum stays 0.
		Run("call DishWashing TapButtonPressed", "touch Dish0 Tub", "wait 1.5");
		Assert.False(dish.tapPressed || dish.tap2Pressed);
		Assert.Equal(2, dish.gameFlow);
		Assert.Equal(0, dish.washNum);
	}

	[Fact]
	public void TheBinAndTheSlotsShowTheMessageOfTheirItem()
	{
		Start();
		OpenKitchen();
		string[] trash = { "egg", "bananaPeel", "tissuePaper", "pizza", "plasticBottle", "apple", "brokenGlass" };
		for (int i = 0; i < trash.Length; i++)
		{
			Run("touch " + trash[i] + " DustBin");
			Assert.True(Shows("TrashMessages/Message" + i));
			// Each item shows its own message and not the next one. The i < Length - 1 check keeps
			// the last item from looking for a message that does not exist.
			Assert.False(i < trash.Length - 1 && Shows("TrashMessages/Message" + (i + 1)));
		}

		// An item dropped on the wrong slot shows no message, and that slot's collider stays
		// enabled for the correct item.
		Run("touch Items/Juicer Slots/Glass");
		Assert.False(Shows("ReArrangeMessages/Message1"));
		Assert.True(Get<BoxCollider>("Slots/Glass").enabled);
		string[] items = { "Juicer", "Glass", "Pot", "Mug", "Plate", "Knife" };
		for (int i = 0; i < items.Length; i++)
		{
			Run("touch Items/" + items[i] + " Slots/" + items[i]);
			Assert.True(Shows("ReArrangeMessages/Message" + i));
			Assert.False(i < items.Length - 1 && Shows("ReArrangeMessages/Message" + (i + 1)));
		}
	}
}
