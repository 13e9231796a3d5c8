/*
 * Drives the garage level by clicks, waits and key presses and checks the result in PlayerPrefs,
 * scene objects, sprite alphas, text meshes and console lines. The tests cover browsing a car with
 * its camera and spec bars, buying a locked car, paying for upgrades, paint, disks and neons, and
 * leaving for level selection or the main menu. Where a test sets PlayerPrefs between clicks, it
 * is to put the garage into a state such as having cash or a maxed upgrade before the next click.
 */
using UnityEngine;
using Xunit;

/// <summary>The garage: browsing, buying, upgrades, looks and leaving.</summary>
public class GarageTests
{
    [Fact]
    public void SelectingACar_ShowsIt_ItsSpecs_PricesAndLock_AndMovesTheCamera()
    {
        VehicleSelection garage = Session.Garage();
        // The buttons count from 1 while List and dumycars count from 0, so SelectCar3 is expected
        // to show element 2 and hide element 0.
        Play.Click("SelectCar3");
        Assert.True(garage.List[2].activeSelf);
        Assert.False(garage.List[0].activeSelf);
        Assert.True(garage.dumycars[2].gameObject.activeSelf);
        // The chosen button is dimmed to half alpha while the others stay fully opaque.
        Assert.Equal(0.5f, Session.Get<SpriteRenderer>("SelectCar3").color.a);
        Assert.Equal(1f, Session.Get<SpriteRenderer>("SelectCar1").color.a);
        // Right after the click the follow distance is 22.3; after the 2.5 s wait it is expected
        // to have settled at 7.
        Assert.Equal(22.3f, PlayerPrefs.GetFloat("distanceFollow"));
        Assert.Equal("10000", Session.Get<TextMesh>("lock price").text);

        Play.Wait(2.5f);
        float[] targets = { 0.6f, 0.8f, 0.9f, 1f };
        // Each spec bar must reach its target scale and overshoot it by no more than 0.02, checked
        // from the first bar to the fourth.
        for (int i = 0; i < 4; i++)
            Assert.InRange(garage.SpecsBars.GetChild(i).localScale.x, targets[i], targets[i] + 0.02f);
        Assert.Equal(7, PlayerPrefs.GetFloat("distanceFollow"));
        Assert.Equal(180, garage.followMe.eulerAngles.y, 2);
        Assert.Equal("1000", Session.Get<TextMesh>("engine price").text);
        Assert.Equal("1", Session.Get<TextMesh>("armour level").text);

        // Writing the level straight into PlayerPrefs and waiting a tenth of a second shows that
        // the price label follows the saved level, and that level 10 is shown as Max.
        PlayerPrefs.SetInt("LevelEngine3", 10);
        Play.Wait(0.1f);
        Assert.Equal("Max", Session.Get<TextMesh>("engine price").text);
    }

    [Fact]
    public void BuyingALockedCar_NeedsTheCash_AndYesPaysForIt()
    {
        Session.Garage();
        // With no earnings set, the badge stays hidden and select only opens the cash dialog,
        // which ok closes.
        Play.Click("SelectCar2");
        Assert.False(Session.Active("unlock badge"));
        Play.Click("select");
        Assert.True(Session.Active("cashDialog"));
        Play.Click("ok");
        Assert.False(Session.Active("cashDialog"));

        // With 8000 in hand the badge appears on car 2 and the select button is hidden (alpha 0)
        // until an unlocked car is chosen.
        PlayerPrefs.SetInt("TotalEarning", 8000);
        Play.Click("SelectCar2");
        Assert.True(Session.Active("unlock badge"));
        Assert.Equal(0f, Session.Get<SpriteRenderer>("select").color.a);
        Play.Click("SelectCar1");
        Assert.Equal(1f, Session.Get<SpriteRenderer>("select").color.a);
        Play.Click("SelectCar2");
        Play.Click("select");
        // Declining leaves the car locked, so Vehicle2 stays 0.
        Play.Click("no");
        Assert.False(Session.Active("unlockDialog"));
        Assert.Equal(0, PlayerPrefs.GetInt("Vehicle2"));

        Play.Click("select");
        // Accepting unlocks the car and takes its price from the earnings: 8000 less the 500 left
        // means 7500 was paid.
        Play.Click("yes");
        Assert.Equal(1, PlayerPrefs.GetInt("Vehicle2"));
        Assert.Equal(500, PlayerPrefs.GetInt("TotalEarning"));
        Assert.False(Session.Active("locked"));
        Assert.Equal(1f, Session.Get<SpriteRenderer>("select").color.a);
    }

    [Fact]
    public void Upgrades_PayRaiseTheCostAndLevel_AndRefuseWhenUnaffordableMaxedOrLocked()
    {
        VehicleSelection garage = Session.Garage();
        PlayerPrefs.SetInt("TotalEarning", 2500);
        Play.Click("Neons tab");
        // Engine on car 1 costs 1000: 2500 drops to 1500, its next cost rises to 2000, its level
        // to 2 and the saved and live maxDrive to 63.
        Play.Click("engine");
        Assert.Equal((1500, 2000, 2, 63), (PlayerPrefs.GetInt("TotalEarning"), PlayerPrefs.GetInt("EngineCost1"), PlayerPrefs.GetInt("LevelEngine1"), PlayerPrefs.GetInt("Engine1")));
        Assert.Equal(63, garage.List[0].GetComponent<VehicleParent>().maxDrive);
        Play.Click("nitrous");
        Assert.Equal(600, garage.List[0].GetComponent<VehicleParent>().nitrous);
        Assert.Equal(new[] { "[sound] upgrade", "[sound] upgrade" }, Session.Lines.FindAll(l => l.StartsWith("[sound]")));

        // Engine, nitrous and handling together have taken 2000 of the 2500 by now, which leaves
        // 500.
        Play.Click("handling");
        Assert.Equal((500, 1000), (PlayerPrefs.GetInt("TotalEarning"), PlayerPrefs.GetInt("FireCost1")));
        PlayerPrefs.SetInt("TotalEarning", 5000);
        // At level 10 armour counts as maxed, so the click takes nothing and the cost stays 1000
        // although 5000 is available.
        PlayerPrefs.SetInt("LevelArmour1", 10);
        Play.Click("armour");
        Assert.Equal((5000, 1000), (PlayerPrefs.GetInt("TotalEarning"), PlayerPrefs.GetInt("ArmourCost1")));

        Play.Click("Cars tab");
        Play.Click("SelectCar2");
        Play.Click("Neons tab");
        // Car 2 is still locked, so its engine upgrade is refused and nothing is paid.
        Play.Click("engine");
        Assert.Equal((5000, 1000), (PlayerPrefs.GetInt("TotalEarning"), PlayerPrefs.GetInt("EngineCost2")));
        // Counts error sounds over the whole test, so any refusal earlier in it also adds to the
        // three.
        Assert.Equal(3, Session.Lines.FindAll(l => l == "[sound] error").Count);
    }

    [Fact]
    public void Looks_PaintDisksNeonsTabsArrowSpecsAndCapture()
    {
        VehicleSelection garage = Session.Garage();
        Play.Click("Colors tab");
        // The colour tab swaps the panels and dims the cars tab to alpha 0.
        Assert.Equal((false, true), (Session.Active("ClickCar panel"), Session.Active("ClickColor panel")));
        Assert.Equal(0f, Session.Get<SpriteRenderer>("Cars tab").color.a);
        Play.Click("paint blue");
        // Compared with the stub's ==, which allows a small epsilon rather than exact equality.
        Assert.True(garage.carmaterial[0].GetColor("_Color") == Color.blue);
        // Blue is saved as colour 2, green disk as 3 and neon 2 as 5, following the garage's own
        // numbering.
        Assert.Equal(2, PlayerPrefs.GetInt("selectedColor"));
        Play.Click("Disks tab");
        Play.Click("disk green");
        Assert.True(garage.wheelmaterial.GetColor("_ReflectColor") == Color.green);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedDisk"));
        Play.Click("Neons tab");
        Play.Click("neon 2");
        Assert.Equal(5, PlayerPrefs.GetInt("selectedNeon"));

        Play.Click("Cars tab");
        // nextCars toggles between pages: the first press swaps car 1 for car 5, the second swaps
        // them back.
        Play.Click("nextCars");
        Assert.Equal((false, true), (Session.Active("SelectCar1"), Session.Active("SelectCar5")));
        Play.Click("nextCars");
        Assert.Equal((true, false), (Session.Active("SelectCar1"), Session.Active("SelectCar5")));

        Play.Click("hideSpecs");
        Assert.Contains("[animation] specs carSpecsAnimation", Session.Lines);
        Play.Click("showSpecs");
        Assert.True(Session.Active("hideSpecs"));
        Play.Click("switchtocapture");
        Assert.Equal((false, true), (Session.Active("camera icon"), Session.Active("capture icon")));
        Play.Click("capture");
        Assert.Contains("[sound] camera shutter", Session.Lines);
    }

    [Fact]
    public void Select_SavesTheChoiceAndOpensLevelSelection_BackAndEscapeOpenMain()
    {
        VehicleSelection garage = Session.Garage();
        Play.Click("Colors tab");
        Play.Click("paint yellow");
        // Resetting selectedColor after painting checks that select writes the garage's current
        // colour: yellow is saved as 4 over the 0 written here.
        PlayerPrefs.SetInt("selectedColor", 0);
        Play.Click("select");
        Assert.Equal((0, 4), (PlayerPrefs.GetInt("Vehicle"), PlayerPrefs.GetInt("selectedColor")));
        // The chosen car must be handed to the global control object as its first vehicle.
        Assert.Same(garage.List[0], garage.globalcontrol.GetComponent<ControlScript>().vehicles[0]);
        Assert.True(Session.Active("loading"));
        // After select the button's collider is off, so it ignores further clicks while loading.
        Assert.False(garage.selectButton.GetComponent<Collider>().enabled);
        Play.Wait(2);
        Assert.Equal("LevelSelection", Application.loadedLevelName);

        // A fresh garage for each exit route: the back button and Escape are both expected to
        // reach Main after two seconds.
        Session.Garage();
        Play.Click("BACK-01");
        Play.Wait(2);
        Assert.Equal("Main", Application.loadedLevelName);
        Session.Garage();
        Play.Key(KeyCode.Escape, 0);
        Play.Wait(2);
        Assert.Equal("Main", Application.loadedLevelName);
    }
}
