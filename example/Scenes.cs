// The three scenes, built in code in place of Unity's scene files, with the least that their scripts
// need: 0 the menu, 1 the bus selection, 2 the drive. Art is blank placeholders; the object names are
// the ones that the commands take.
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as the action Engine runs during a load; every scene starts with the
/// shared Camera and then adds its own objects, wired to one another through the scripts' public
/// fields. Named reaches any object that Make created in the loaded scene, so Program.Show can
/// print inactive objects, which GameObject.Find skips.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keyed by name and refilled on each build; a repeated name keeps only the last object made,
    /// as with the three ParkingSlot children in the drive.
    /// </summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    /// <summary>
    /// Indexes 0 to 2 are the numbers that LoadLevel and LoadScene take; the menu's lambda captures
    /// bannerUrl, so each reload of the menu hands its banner the same URL.
    /// </summary>
    public static void Register(string bannerUrl)
    {
        Engine.Register(0, "Menu", () => Build(() => Menu(bannerUrl)));
        Engine.Register(1, "BusSelection", () => Build(Selection));
        Engine.Register(2, "Drive", () => Build(Drive));
    }

    /// <summary>An object of the loaded scene by name, active or not.</summary>
    public static GameObject Named(string name) => named.TryGetValue(name, out GameObject found) ? found : null;

    /// <summary>
    /// Engine runs this with its building flag set, so AddComponent wakes no script here; each
    /// Awake comes after the whole scene exists, and that is why the builders can fill public
    /// fields after AddComponent. Clearing named first keeps the previous scene's objects, already
    /// destroyed by then, out of Named.
    /// </summary>
    static void Build(Action scene)
    {
        named.Clear();
        GameObject camera = Make("Camera");
        camera.AddComponent<AudioListener>();
        camera.AddComponent<MuteAudio>();
        scene();
    }

    /// <summary>
    /// The parent is set before the position, so x, y and z are world coordinates: the parent
    /// setter keeps the world position, and the position setter subtracts the parent's. EntryPoint,
    /// made under Bus at the origin with x: 2, gets local position (2, 0, 0).
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        GameObject made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.position = new Vector3(x, y, z);
        named[name] = made;
        return made;
    }

    /// <summary>
    /// A texture that is only its name, so Show tells which picture a RawImage or renderer holds.
    /// </summary>
    static Texture Art(string name) => new Texture { name = name };

    static Text Label(string name, GameObject parent = null, string text = "")
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Each button also carries a RawImage that scripts can swap; TiltOrTouchSetting takes the Tilt
    /// button's RawImage.
    /// </summary>
    static Button Button(string name, GameObject parent, Action onClick)
    {
        GameObject made = Make(name, parent);
        made.AddComponent<RawImage>();
        Button button = made.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Makes count objects for indexes 0 to count - 1 and returns their transforms in that order,
    /// which is the order the scripts index them by.
    /// </summary>
    static Transform[] Many(int count, Func<int, GameObject> make) => Enumerable.Range(0, count).Select(i => make(i).transform).ToArray();

    static void Menu(string bannerUrl)
    {
        Make("Ads").AddComponent<LoadAd>().AdmobAd = true;
        GameObject menu = Make("Menu");
        menu.AddComponent<AudioSource>();
        GameObject home = Make("HomeMenu", menu), about = Make("AboutMenu", menu), options = Make("OptionsMenu", menu);
        HomeController homeController = menu.AddComponent<HomeController>();
        homeController.HomeMenu = home;
        homeController.AboutMenu = about;
        homeController.OptionsMenu = options;
        Button("Startt", home, homeController.Startt);
        Button("AboutUS", home, homeController.AboutUS);
        Button("Settings", home, homeController.Settings);

        mainScene1 slider = menu.AddComponent<mainScene1>();
        slider.optionScene = Make("OptionScene", menu, y: 800);
        Button("StartBtn", home, slider.StartBtn);
        Button("Setting", home, slider.Setting);
        Button("back", slider.optionScene, slider.back);

        AboutController aboutController = menu.AddComponent<AboutController>();
        aboutController.HomeMenu = home;
        aboutController.AboutMenu = about;
        Button("Twitter", about, aboutController.Twitter);
        Button("Facebook", about, aboutController.Facebook);
        Button("GPlus", about, aboutController.GPlus);
        Button("AboutBack", about, aboutController.Back);

        OptionController optionController = menu.AddComponent<OptionController>();
        optionController.HomeMenu = home;
        optionController.OptionsMenu = options;
        OpenUrl openUrl = menu.AddComponent<OpenUrl>();
        Button("Mute", options, openUrl.Mute);
        Button("UnMute", options, openUrl.UnMute);
        Button("Rate", options, openUrl.Rate);
        Button("MoreGames", options, openUrl.MoreGames);
        Button("OptionBack", options, optionController.Back);
        TiltOrTouchSetting tilt = menu.AddComponent<TiltOrTouchSetting>();
        tilt.mainmenu = true;
        tilt.tiltTexture = Art("tilt");
        tilt.tilttOff = Art("touch");
        tilt.maintexture = Button("Tilt", options, tilt.UiTItlt).GetComponent<RawImage>();
        // Switched off during the build, so the menu opens on HomeMenu; until a script activates
        // one of these panels, GameObject.Find, and so the click command, cannot reach its
        // buttons.
        about.SetActive(false);
        options.SetActive(false);

        GameObject banner = Make("Banner", menu);
        banner.AddComponent<RawImage>();
        LoadGui loadGui = banner.AddComponent<LoadGui>();
        loadGui.url = bannerUrl;
        loadGui.defaultimage = Art("default banner");
    }

    static void Selection()
    {
        Make("Ads").AddComponent<ShowAd>().AdmobAd = true;
        // Templates sit under the inactive Prefabs, so their scripts neither wake nor update, and
        // only Named finds them. A copy made by Instantiate has no parent and keeps its own active
        // flag, so it is live and its scripts wake at once.
        GameObject prefabs = Make("Prefabs");
        prefabs.SetActive(false);
        SelectionOfBus selection = Make("BusSelection").AddComponent<SelectionOfBus>();
        selection.busArray = Enumerable.Range(0, 4).Select(i => Make("Bus" + i, prefabs)).ToArray();
        foreach (GameObject bus in selection.busArray) bus.AddComponent<rotatecar>();
        selection.SpecificationImg = Enumerable.Range(0, 4).Select(i => Art("specification " + i)).ToArray();
        selection.busPriceImages = Enumerable.Range(0, 4).Select(i => Art("price " + i)).ToArray();
        selection.SpecificationObj = Make("Specification");
        selection.SpecificationObj.AddComponent<RawImage>();
        selection.costOfBus = Make("CostOfBus").AddComponent<RawImage>();
        selection.BusSpawnPoint = Make("BusSpawnPoint", x: 20, y: -5, z: -10);
        selection.busAmountSprite = Make("BusAmount").AddComponent<RawImage>();
        selection.loadingScene = Make("Loading").AddComponent<RawImage>();
        selection.lockScreen = Make("LockScreen").AddComponent<Image>();
        selection.presentCash = Label("Cash");
        selection.busPrice = Label("BusPrice");
        selection.nextBtn = Button("Next", null, selection.NextBus);
        selection.prevBtn = Button("Previous", null, selection.PreviosBus);
        selection.playingButton = Button("Play", null, selection.play);
        selection.buttonForPurches = Button("Buy", null, selection.Buying);
        Button("Back", null, selection.backBtn);
    }

    static void Drive()
    {
        Make("Ads").AddComponent<ShowAd>().UnityAd = true;
        GameObject map = Make("Map");
        GameObject prefabs = Make("Prefabs");
        prefabs.SetActive(false);

        // The bus is tagged Player and has a BoxCollider, so it can be the B of an enter, stay or
        // hit command; its engine sound is playing from the start.
        GameObject bus = Make("Bus", tag: "Player");
        bus.AddComponent<BoxCollider>();
        RCCCarControllerV2 controller = bus.AddComponent<RCCCarControllerV2>();
        controller.engineSound = bus.AddComponent<AudioSource>();
        controller.engineSound.Play();
        bus.AddComponent<TiltOrTouchSetting>();
        bus.AddComponent<AudianceColliedBus>();
        // Ten start points, from Start0 at (0, 0, -20) to Start9 at (90, 0, -20).
        bus.AddComponent<positionOfBus>().positionsOfBusArray = Many(10, i => Make("Start" + i, x: 10 * i, z: -20));
        HitRemovePoints hits = bus.AddComponent<HitRemovePoints>();
        hits.cashShow = Label("HitCash");

        GameObject game = Make("Game");
        // Twenty stops, indexes 0 to 19, run through the scene: the Icon, Slot and Destroyer
        // objects share each index, and the slots and destroyers are tagged with it as a string.
        game.AddComponent<GameUI>().busStopIcons = Enumerable.Range(0, 20).Select(stop => Make("Icon" + stop)).ToArray();
        BusCollision stops = game.AddComponent<BusCollision>();
        stops.busBodyArry = Many(4, i => Make("Body" + i, bus));
        stops.texturee = Enumerable.Range(0, 6).Select(i => Art("passenger " + i)).ToArray();
        stops.parkingGlow = Make("ParkingGlow").transform;
        stops.parkingGlow.gameObject.AddComponent<MeshRenderer>().enabled = false;
        stops.man = new Transform[6];
        stops.positionForParking = Many(20, stop =>
        {
            GameObject slot = Make("Slot" + stop, tag: "" + stop, x: 50 * stop);
            slot.AddComponent<BoxCollider>();
            slot.AddComponent<BusStopCube>();
            return slot;
        });
        // Six spawn points per stop: n / 6 is the stop and n % 6 the place, and both appear in the
        // name and the tag. For n = 13 this gives stop 2, place 1: "point21" at x 50 * 2 + 1 =
        // 101, z 5.
        stops.manSpwanPoints = Enumerable.Range(0, 120).Select(n => Make("point" + n / 6 + n % 6, tag: "point" + n / 6 + n % 6, x: 50 * (n / 6) + n % 6, z: 5).transform).ToArray();
        // The waiting-passenger template, which BusCollision gets as audiancePrefeb; an
        // Instantiate copy takes the Audiencee child and its renderer along.
        GameObject waiting = Make("Audience", prefabs);
        waiting.AddComponent<BoxCollider>();
        waiting.AddComponent<Animator>();
        waiting.AddComponent<IsBusCollied>();
        waiting.AddComponent<AudiancePlayAnimatiom>();
        Make("Audiencee", waiting).AddComponent<SkinnedMeshRenderer>();
        stops.audiancePrefeb = waiting.transform;

        ButtonWork boarding = game.AddComponent<ButtonWork>();
        boarding.mDestroyer = Many(20, stop =>
        {
            GameObject destroyer = Make("Destroyer" + stop, tag: "" + stop, x: 50 * stop, z: 20);
            destroyer.AddComponent<BoxCollider>();
            destroyer.AddComponent<DestroyAudianceInst>();
            return destroyer;
        });
        boarding.storeAudiance = new Transform[6];
        // The second passenger template, given to ButtonWork as normalAudiance, with its model in
        // the AudienceDP child.
        GameObject dropped = Make("DropPassenger", prefabs);
        dropped.AddComponent<BoxCollider>();
        dropped.AddComponent<Animator>();
        dropped.AddComponent<PlayAnimationFrDropingPengr>();
        Make("AudienceDP", dropped).AddComponent<SkinnedMeshRenderer>();
        boarding.normalAudiance = dropped.transform;
        boarding.entryPoint = Make("EntryPoint", bus, x: 2).transform;
        boarding.bus = bus.transform;
        // CashPopup is active, so textFadeOut wakes after the build, while its CashDisplay label
        // starts hidden.
        textFadeOut cashPopup = Make("CashPopup").AddComponent<textFadeOut>();
        cashPopup.cashDisplay = Label("CashDisplay", cashPopup.gameObject);
        cashPopup.cashDisplay.gameObject.SetActive(false);

        TimerCalculation timer = Make("Timer").AddComponent<TimerCalculation>();
        timer.timerLable = Label("Time");
        timer.passengerCountLeble = Label("Passengers");
        timer.collectCash = Label("CollectCash");
        // TimerCalculation keeps this button, but its click runs ButtonWork.AllowPassenger.
        timer.allowPassenger = Button("AllowPassenger", null, boarding.AllowPassenger);
        timer.notEnoughMoney = Make("NotEnoughMoney").AddComponent<RawImage>();
        // GameOverPopUp gets all its children, including CloseGameOver below, before it is
        // switched off; the NoFuel and OutOfTime labels carry fixed text.
        timer.GameOverPopUp = Make("GameOverPopUp");
        timer.noFuel = Label("NoFuel", timer.GameOverPopUp, "no fuel");
        timer.OutOfTime = Label("OutOfTime", timer.GameOverPopUp, "out of time");
        Button("GametimeOut", timer.GameOverPopUp, timer.GametimeOut);

        replayGame pause = Make("PauseMenu").AddComponent<replayGame>();
        pause.map = map;
        pause.backGroundMusic = Make("Music").transform;
        pause.backGroundMusic.gameObject.AddComponent<AudioSource>().Play();
        pause.PausePopUp = Make("PausePopUp", y: 800).AddComponent<Image>();
        // PauseScene's four buttons stay hidden until a script activates it; the Pause button is
        // kept by TimerCalculation and runs replayGame.GamePause.
        pause.pauseSceneFinal = Make("PauseScene");
        Button("Resume", pause.pauseSceneFinal, pause.Resume);
        Button("Close", pause.pauseSceneFinal, pause.close);
        Button("Replay", pause.pauseSceneFinal, pause.replay);
        Button("MainMenu", pause.pauseSceneFinal, pause.MainMenu);
        pause.pauseSceneFinal.SetActive(false);
        timer.pauseButton = Button("Pause", null, pause.GamePause);
        Button("CloseGameOver", timer.GameOverPopUp, pause.closeWhenGameOver);
        timer.GameOverPopUp.SetActive(false);

        RCCMobileButtons controls = Make("Controls").AddComponent<RCCMobileButtons>();
        // Makes a child of Controls with a Button and an Image; no listener is added, so the click
        // command on these runs nothing.
        GameObject Control(string name)
        {
            GameObject control = Make(name, controls.gameObject);
            control.AddComponent<Button>();
            control.AddComponent<Image>();
            return control;
        }
        controls.gasButton = Control("Gas");
        controls.brakeButton = Control("Brake");
        controls.leftButton = Control("Left");
        controls.rightButton = Control("Right");
        controls.handbrakeButton = Control("Handbrake");

        FuelController fuel = Make("Fuel").AddComponent<FuelController>();
        // One Image fills both fields, so a change made through either field shows through the
        // other.
        fuel.imageToToggle = fuel.fule = Make("FuelGauge").AddComponent<Image>();
        // The petrol pump stands at (100, 0, 10), with a collider for contact commands, a RawImage
        // that petrolFill is given, and the PetrolBox child.
        GameObject pump = Make("PetrolPump", x: 100, z: 10);
        pump.AddComponent<BoxCollider>();
        pump.AddComponent<petrolFill>().displayPetrolFill = Make("PetrolFilled").AddComponent<RawImage>();
        Make("PetrolBox", pump).AddComponent<RotatingPetrolBox>();

        GameObject car = Make("Car", x: -30);
        car.AddComponent<BoxCollider>();
        car.AddComponent<ColliedWithVehical>().Vehicles = car.AddComponent<navMove>();
        Make("RoadObject", x: 30).AddComponent<BoxCollider>();

        GameObject sign = Make("FadeSign", z: 40);
        sign.AddComponent<MeshRenderer>().materials = new[] { new Material(), new Material() };
        fadeOutAndFadeIn fade = sign.AddComponent<fadeOutAndFadeIn>();
        Button("FadeOut", sign, fade.FadeOut);
        Button("FadeIn", sign, fade.FadeIn);
        Make("Arrow").AddComponent<lookAtDestination>().destination = stops.parkingGlow;

        BusStopController busStops = Make("BusStops").AddComponent<BusStopController>();
        // Three stops tagged BusStop, at x 25, 75 and 125 (25 + 50 * i) and z -40, each with a
        // child named ParkingSlot.
        for (int i = 0; i < 3; i++) Make("ParkingSlot", Make("BusStop" + i, tag: "BusStop", x: 25 + 50 * i, z: -40));
        Button("CreateRandomStop", null, busStops.CreateRandomStop);
    }
}
