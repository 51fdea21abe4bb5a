/*
 * Drives the bus game's play scene through Play's typed commands and checks its rules: which stop
 * is active and where its passengers wait, and what arriving, boarding and dropping do. It also
 * covers the countdown, fuel use and refuelling, pausing, traffic, hits, the sign fade and the
 * arrow. Most tests enter with ToDrive and halt the bus with Arrive, which reads the current stop
 * from BusCollision, so each check of a new stop compares against Stop read before arriving.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class DriveTests : Play
{
    static TimerCalculation Timer => TimerCalculation.timeCalculationAgent;
    static float Fuel => Get<Image>("FuelGauge").fillAmount;

    [Fact]
    public void TheDriveShowsTheChosenBusAndSixTexturedPassengersAtOneStop()
    {
        // A thousand cash is enough to buy bus 1, so Play enters the drive with Body1 shown
        // instead of Body0.
        PlayerPrefs.SetInt("Cash", 1000);
        Do("click Startt", "click Next", "click Buy", "click Play");
        Assert.True(Active("Body1"));
        Assert.False(Active("Body0"));
        int stop = Stop;
        // The predicate also requires s == stop, so this checks only that the current stop's
        // collider is enabled and its index lies in 0 to 19, not that other slots are off.
        Assert.Single(Enumerable.Range(0, 20), s => Get<BoxCollider>("Slot" + s).enabled && s == stop);
        Assert.Single(Enumerable.Range(0, 20), s => Active("Icon" + s) && s == stop);
        Assert.True(Get<MeshRenderer>("ParkingGlow").enabled);
        Assert.Equal(Find("Slot" + stop).transform.position, Find("ParkingGlow").transform.position);
        // Passenger i stands on the point named point, then stop, then i; for stop 3 these are
        // point30 to point35.
        for (int i = 0; i < 6; i++)
        {
            Transform passenger = BusCollision.busCollisionAgent.man[i];
            Assert.Equal(Find("point" + stop + i).transform.position, passenger.position);
            Assert.Equal("passenger " + i, passenger.FindChild("Audiencee").GetComponent<SkinnedMeshRenderer>().material.mainTexture.name);
        }
        Assert.Contains(Find("Bus").transform.position, Enumerable.Range(0, 10).Select(i => Find("Start" + i).transform.position));

        // The list is taken before the click, so the same stop objects are checked again: none
        // shows its parking slot, then exactly one does.
        GameObject[] busStops = GameObject.FindGameObjectsWithTag("BusStop");
        Assert.DoesNotContain(busStops, s => s.transform.FindChild("ParkingSlot").gameObject.activeSelf);
        Do("click CreateRandomStop");
        Assert.Single(busStops, s => s.transform.FindChild("ParkingSlot").gameObject.activeSelf);
    }

    [Fact]
    public void HaltingInTheStopLocksTheButtonsPicksAnotherStopAndRefillsTheTime()
    {
        ToDrive();
        // Ten seconds pass first, so the refill to 100 on arrival shows.
        Do("wait 10");
        int stop = Stop;
        Arrive();
        Assert.False(Get<Button>("Gas").interactable);
        Assert.Equal("" + stop, BusStopCube.moveToDestroy);
        Assert.NotEqual(stop, Stop);
        Assert.True(Get<BoxCollider>("Slot" + Stop).enabled);
        Assert.False(Get<BoxCollider>("Slot" + stop).enabled);
        Assert.True(Active("AllowPassenger"));
        Assert.Equal("100", Get<Text>("Time").text);
    }

    [Fact]
    public void EveryNewStopDiffersFromTheLastAndAMovingBusDoesNotStop()
    {
        ToDrive();
        int stop = Stop;
        // At speed 5 the bus counts as moving, so staying in the slot neither picks a new stop nor
        // locks Gas.
        Do("speed 5", "stay Slot" + stop + " Bus");
        Assert.Equal(stop, Stop);
        Assert.True(Get<Button>("Gas").interactable);
        // Two hundred arrivals in all, each compared with the stop before it.
        for (int drive = 0; drive < 100; drive++)
        {
            for (int arrival = 0; arrival < 2; arrival++)
            {
                stop = Stop;
                Arrive();
                Assert.NotEqual(stop, Stop);
            }
            Do("key Space");
        }
    }

    [Fact]
    public void PassengersBoardAtOneStopAndAreDroppedForCashAtTheNext()
    {
        ToDrive();
        Arrive();
        // Cloned because man is refilled with the next stop's passengers after boarding, as next
        // shows; the copy keeps this stop's six.
        Transform[] waiting = (Transform[])BusCollision.busCollisionAgent.man.Clone();
        Vector3 before = waiting[0].position;
        Do("click AllowPassenger", "wait 1");
        Assert.NotEqual(before, waiting[0].position);
        for (int i = 0; i < 6; i++) Do("enter Audience(Clone) Bus");
        Assert.DoesNotContain(waiting, passenger => passenger.gameObject.activeSelf);
        Assert.Equal("6", Get<Text>("Passengers").text);
        Assert.True(Get<Button>("Gas").interactable);

        int stop = Stop;
        Transform[] next = (Transform[])BusCollision.busCollisionAgent.man.Clone();
        Assert.All(Enumerable.Range(0, 6), i => Assert.Equal(Find("point" + stop + i).transform.position, next[i].position));
        Arrive();
        // Dropping shows +20 and runs the dropped passenger's Run trigger; five seconds later the
        // count is 0, the display hidden and the total 120.
        Do("click AllowPassenger", "wait 1.5");
        Assert.Equal("+20", Get<Text>("CashDisplay").text);
        Assert.Equal("20", Get<Text>("CollectCash").text);
        Assert.Equal("Run", Get<Animator>("DropPassenger(Clone)").lastTrigger);
        Do("wait 5");
        Assert.Equal(120, Timer.totalCashf);
        Assert.Equal("0", Get<Text>("Passengers").text);
        Assert.False(Active("CashDisplay"));
        GameObject dropped = Find("DropPassenger(Clone)");
        // Unity's overloaded == makes the destroyed object compare equal to null.
        Do("enter Destroyer" + stop + " DropPassenger(Clone)");
        Assert.True(dropped == null);
        for (int i = 0; i < 6; i++) Do("enter Audience(Clone) Bus");
        Assert.DoesNotContain(next, passenger => passenger.gameObject.activeSelf);
        Assert.True(Get<Button>("Gas").interactable);
    }

    [Fact]
    public void TheTimerCountsDownAndEndsTheGameOutOfTime()
    {
        // The countdown starts at 100, so one second shows 99 and another 99 run it out.
        ToDrive(250);
        Do("wait 1");
        Assert.Equal("99", Get<Text>("Time").text);
        Assert.Equal("250", Get<Text>("CollectCash").text);
        Assert.Equal("0", Get<Text>("Passengers").text);
        Do("wait 99");
        Assert.True(Active("OutOfTime"));
        Assert.False(Active("NoFuel"));
        Do("key Space");
        Assert.False(Active("GameOverPopUp"));
        Assert.Equal("100", Get<Text>("Time").text);
    }

    [Fact]
    public void FuelDrainsAboveSpeedTenAndThePumpRefuelsForAHundred()
    {
        ToDrive(250);
        // No fuel is used at speed 10; at speed 20, twenty seconds use 0.1, that is 0.005 per
        // second.
        Do("speed 10", "wait 10");
        Assert.Equal(1, Fuel);
        Do("speed 20", "wait 20");
        Assert.Equal(0.9, Fuel, 3);
        float angle = Find("PetrolBox").transform.eulerAngles.y;
        // The pump fills the tank and takes 100 of the 250, leaving 150.
        Do("enter PetrolPump Bus");
        Assert.Equal(1, Fuel, 3);
        Assert.Equal("150", Get<Text>("CollectCash").text);
        Assert.True(Active("PetrolFilled"));
        Do("wait 4");
        Assert.False(Active("PetrolFilled"));
        Assert.NotEqual(angle, Find("PetrolBox").transform.eulerAngles.y);
    }

    [Fact]
    public void ARefuelIsRefusedWithoutMoreThanAHundredCash()
    {
        // Exactly 100 cash is refused; ten seconds at 0.005 per second leave about 0.95.
        ToDrive(100);
        Do("speed 20", "wait 10", "enter PetrolPump Bus");
        Assert.True(Active("NotEnoughMoney"));
        Assert.Equal(100, Timer.totalCashf);
        Assert.True(Fuel < 0.96);
        Do("wait 4");
        Assert.False(Active("NotEnoughMoney"));
    }

    [Fact]
    public void AnEmptyTankEndsTheGameWithNoFuel()
    {
        ToDrive();
        // Each arrival refills the time to 100, so no drive runs out of time; 90 + 90 + 21 = 201
        // seconds at 0.005 use 1.005, more than a full tank.
        for (int stop = 0; stop < 2; stop++)
        {
            Do("speed 20", "wait 90");
            Arrive();
        }
        Do("speed 20", "wait 21");
        Assert.True(Active("NoFuel"));
        Assert.False(Active("OutOfTime"));
    }

    [Fact]
    public void TheGaugeBlinksUnderThirtyPercentAgainAfterARefuel()
    {
        ToDrive(1000);
        for (int refuel = 0; refuel < 2; refuel++)
        {
            // 141 seconds at speed 20 use 0.705, leaving 0.295, under 30 percent; the second round
            // checks blinking returns after the refill.
            Do("speed 20", "wait 141");
            Assert.True(Blinks());
            Do("enter PetrolPump Bus");
            Assert.False(Blinks());
        }
    }

    /// <summary>
    /// Samples the gauge's enabled flag over 80 steps of 0.025 seconds, two seconds in all, and
    /// counts it as blinking only when both true and false were seen.
    /// </summary>
    static bool Blinks()
    {
        HashSet<bool> seen = new HashSet<bool>();
        for (int frame = 0; frame < 80; frame++)
        {
            Do("wait 0.025");
            seen.Add(Get<Image>("FuelGauge").enabled);
        }
        return seen.Count == 2;
    }

    [Fact]
    public void PauseStopsTimeTimerMusicAndEngineAndResumeUndoesIt()
    {
        ToDrive();
        Do("click Pause");
        Assert.False(Active("PauseScene"));
        Do("wait 1");
        Assert.True(Active("PauseScene"));
        Vector3 shown = Find("PausePopUp").transform.position;
        Assert.Equal(0, Time.timeScale);
        Assert.False(Get<AudioSource>("Music").isPlaying);
        Assert.False(Get<AudioSource>("Bus").isPlaying);
        string time = Get<Text>("Time").text;
        Do("wait 5");
        Assert.Equal(time, Get<Text>("Time").text);
        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<AudioSource>("Music").isPlaying);
        Assert.True(Get<AudioSource>("Bus").isPlaying);
        Assert.False(Active("PauseScene"));
        Assert.True(Get<Button>("Pause").interactable);
        Do("click Pause", "wait 1");
        Assert.Equal(shown, Find("PausePopUp").transform.position);
    }

    [Fact]
    public void CloseGoesOnAndReplayAndMainMenuSaveTheCash()
    {
        ToDrive(300);
        Do("click Pause", "wait 1", "click Close");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Get<Button>("Pause").interactable);
        Assert.True(Get<AudioSource>("Music").isPlaying);
        // Each refuel takes 100 of the 300, so Replay saves 200, and after another refuel MainMenu
        // saves 100 and loads level 1.
        Do("enter PetrolPump Bus", "click Pause", "wait 1");
        Assert.Equal(208, Find("PausePopUp").transform.position.y);
        Do("click Replay");
        Assert.Equal(200, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, Time.timeScale);
        Do("enter PetrolPump Bus", "click Pause", "wait 1", "click MainMenu");
        Assert.Equal(100, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void TheGameOverPopupPausesByItsTimeOutButtonAndCloses()
    {
        ToDrive();
        Do("wait 100", "click GametimeOut");
        Assert.True(Active("PauseScene"));
        Assert.Equal(0, Time.timeScale);
        Do("click CloseGameOver");
        Assert.False(Active("GameOverPopUp"));
    }

    [Fact]
    public void TrafficStopsWhenTheBusTouchesItAndGoesOnAtSpeedFiveFourSecondsLater()
    {
        ToDrive();
        navMove car = Get<navMove>("Car");
        Vector3 position = car.transform.position;
        Do("wait 1");
        Assert.NotEqual(position, car.transform.position);
        Do("enter Car Bus");
        Assert.False(car.moving);
        position = car.transform.position;
        // Waiting 3.9 and then 0.2 seconds brackets the four-second mark.
        Do("wait 3.9");
        Assert.Equal(position, car.transform.position);
        Do("wait 0.2");
        Assert.True(car.moving);
        Assert.Equal(5, car.speed);
    }

    [Fact]
    public void HittingAnObjectCostsTenCashAndTheKeysAddAndSave()
    {
        ToDrive();
        // The two hits leave HitCash at 90; A and S then store 210 as CashInGame.
        Do("hit Bus RoadObject", "hit Bus Car");
        Assert.Equal("90", Get<Text>("HitCash").text);
        Do("key A", "key S");
        Assert.Equal(210, PlayerPrefs.GetInt("CashInGame"));
    }

    [Fact]
    public void TheSignFadesOutAndInAndTheArrowFacesTheStop()
    {
        ToDrive();
        Material[] materials = Get<MeshRenderer>("FadeSign").materials;
        Do("click FadeOut", "wait 1.5");
        // Half way through, at 1.5 seconds, the alpha is 0.5 to one decimal; after 3.1 it is 0,
        // and FadeIn brings it back to 1 in the same time.
        Assert.All(materials, m => Assert.Equal(0.5, m.color.a, 1));
        Do("wait 1.6");
        Assert.All(materials, m => Assert.Equal(0, m.color.a));
        Do("click FadeIn", "wait 3.1");
        Assert.All(materials, m => Assert.Equal(1, m.color.a));

        Vector3 way = Find("ParkingGlow").transform.position - Find("Arrow").transform.position;
        // Atan2(x, z) gives the yaw toward the glow with z as forward; in degrees, plus 360 modulo
        // 360, it lies in 0 to 360 like eulerAngles. A target straight along +x gives Atan2(1, 0),
        // which is 90 degrees.
        Assert.Equal((Math.Atan2(way.x, way.z) * 180 / Math.PI + 360) % 360, Find("Arrow").transform.eulerAngles.y, 1);
    }
}
