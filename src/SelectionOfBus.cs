/*
 * Drives the bus-selection screen. It shows one bus prefab at a time at a spawn point, with its
 * specification and price textures, and lets the player cycle through buses, buy them and start
 * play. CurrentBus indexes busArray, SpecificationImg and busPriceImages together, so the two
 * texture arrays must be at least as long as busArray. Ownership of buses 1–3 is stored in the
 * PlayerPrefs keys flag1–flag3, and spending is persisted in "Cash". NextBus and PreviosBus wrap
 * the index, replace the spawned bus, then call ActiveLockScreen to set the lock overlay, play
 * button and purchase button from the flags and cash.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SelectionOfBus : MonoBehaviour {

    /// <summary>
    /// SpecificationObj's RawImage receives SpecificationImg[CurrentBus] each time a bus is
    /// spawned.
    /// </summary>
    public GameObject SpecificationObj;
    public Texture[] SpecificationImg;
    
    public Texture[] busPriceImages;
    /// <summary>
    /// costOfBus shows busPriceImages[CurrentBus]; it is updated in InstantiateBus alongside the
    /// specification image.
    /// </summary>
    public RawImage costOfBus;
    
    public GameObject[] busArray;
    public GameObject BusSpawnPoint;
    /// <summary>
    /// The single bus currently on display; it is destroyed before each new spawn so only one
    /// exists at a time.
    /// </summary>
    public GameObject InstantiatedBus;
    /// <summary>
    /// Index 0 is never locked; indices 1, 2 and 3 correspond to the PlayerPrefs keys flag1, flag2
    /// and flag3.
    /// </summary>
    public int CurrentBus;

    public RawImage busAmountSprite;
    public RawImage loadingScene;
    public Image lockScreen;
    public Button nextBtn;
    public Button prevBtn;
    public Button playingButton;
    public Button buttonForPurches;
    Vector3 busPosition1;
    Vector3 busPosition2;
    /// <summary>
    /// disablePrevBtn and disableNextBtn are only reset in Start.
    /// </summary>
    int disablePrevBtn = 0;
    int disableNextBtn = 0;

    /// <summary>
    /// fg1–fg3 only carry the value 1 that Buying writes into the matching flag key.
    /// </summary>
    int fg1 = 0;
    int fg2 = 0;
    int fg3 = 0;
    /// <summary>
    /// In-memory copy of the "Cash" preference, loaded in Start and written back after each
    /// purchase.
    /// </summary>
    public int cash;

    public AudianceColliedBus audancebus;
    /// <summary>
    /// Static reference assigned in Start so other scripts can reach this instance.
    /// </summary>
    public static SelectionOfBus agent;
    public Text presentCash;
    public Text busPrice;
    // Use this for initialization
    void Start()
    {
        // Spawns the bus for whatever CurrentBus holds at this point; the index is only reset to 0
        // further down.
        InstantiateBus();
        // Clearing raycastTarget as well as interactable stops the button's RawImage from catching
        // pointer hits.
        buttonForPurches.interactable = false;
        buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        lockScreen.gameObject.SetActive(false);
        busAmountSprite.gameObject.SetActive(false);

        // GetInt returns 0 when "Cash" has never been saved, so a first run starts with no money.
        cash = PlayerPrefs.GetInt("Cash");
        presentCash.text = "" + cash;

        agent = this;
        loadingScene.gameObject.SetActive(false);
        CurrentBus = 0;
        disablePrevBtn = 0;
        disableNextBtn = 0;
        busPosition1 = new Vector3(20, -5f, -10f);
        busPosition2 = new Vector3(20, -3.2f, -10f);
    }
    /// <summary>
    /// Rewrites the price label every frame: index 1 shows "300", index 2 shows "400", and every
    /// other index, including 0 and 3, shows "500".
    /// </summary>
    void Update()
    {
        if (CurrentBus == 1)
        {

            busPrice.text = "300";
        }
        else if (CurrentBus == 2)
        {
            busPrice.text = "400";
        }
        else
        {
            busPrice.text = "500";
        }

    }
    /// <summary>
    /// Shows the loading overlay first so it is visible while build index 2 loads through the
    /// legacy Application.LoadLevel.
    /// </summary>
    public void play()
    {
        loadingScene.gameObject.SetActive(true);
        Application.LoadLevel(2);

    }
    /// <summary>
    /// Each branch runs only for the current bus while its flag is still 0, so repeating the call
    /// for an owned bus changes nothing. The code does not check cash here; ActiveLockScreen only
    /// enables the purchase button when cash covers the cost. Example: on bus 2 with 6000 cash,
    /// flag2 becomes 1, cash becomes 1000 and is saved and shown, play is unlocked and purchase is
    /// disabled.
    /// </summary>
    public void Buying()
    {
        if (CurrentBus == 1 && PlayerPrefs.GetInt("flag1") == 0)
        {
            lockScreen.gameObject.SetActive(false);
            busAmountSprite.gameObject.SetActive(false);
            playingButton.interactable = true;
            playingButton.GetComponent<RawImage>().raycastTarget = true;
            fg1 = 1;
            PlayerPrefs.SetInt("flag1", fg1);
            cash = cash - 1000;
            PlayerPrefs.SetInt("Cash", cash);
            presentCash.text = "" + cash;
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        }

        if (CurrentBus == 2 && PlayerPrefs.GetInt("flag2") == 0)
        {
            lockScreen.gameObject.SetActive(false);
            busAmountSprite.gameObject.SetActive(false);
            playingButton.interactable = true;
            playingButton.GetComponent<RawImage>().raycastTarget = true;
            fg2 = 1;
            PlayerPrefs.SetInt("flag2", fg2);
            cash = cash - 5000;
            PlayerPrefs.SetInt("Cash", cash);
            presentCash.text = "" + cash;
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        }

        if (CurrentBus == 3 && PlayerPrefs.GetInt("flag3") == 0)
        {
            lockScreen.gameObject.SetActive(false);
            busAmountSprite.gameObject.SetActive(false);
            playingButton.interactable = true;
            playingButton.GetComponent<RawImage>().raycastTarget = true;
            fg3 = 1;
            PlayerPrefs.SetInt("flag3", fg3);
            cash = cash - 10000;
            PlayerPrefs.SetInt("Cash", cash);
            presentCash.text = "" + cash;

            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        }

    }
    /// <summary>
    /// For bus 0, this only unlocks. For buses 1–3, a flag of 0 shows the lock and blocks play, and
    /// a flag of 1 hides the lock and allows play; any other value leaves both unchanged. It then
    /// enables purchase purely by cash, e.g. 4999 on bus 2 disables it and 5000 enables it.
    /// </summary>
    public void ActiveLockScreen()
    {
        if (CurrentBus == 0)
        {

            lockScreen.gameObject.SetActive(false);
            busAmountSprite.gameObject.SetActive(false);
            playingButton.interactable = true;
            playingButton.GetComponent<RawImage>().raycastTarget = true;
        }
        else if (CurrentBus == 1)
        {

            if (PlayerPrefs.GetInt("flag1") == 0)
            {
                lockScreen.gameObject.SetActive(true);
                busAmountSprite.gameObject.SetActive(true);
                playingButton.interactable = false;
                playingButton.GetComponent<RawImage>().raycastTarget = false;
            }
            else if (PlayerPrefs.GetInt("flag1") == 1)
            {
                playingButton.interactable = true;
                playingButton.GetComponent<RawImage>().raycastTarget = true;
                lockScreen.gameObject.SetActive(false);
                busAmountSprite.gameObject.SetActive(false);
            }

            // This threshold matches the 1000 that Buying deducts for bus 1.
            if (cash >= 1000)
            {
                buttonForPurches.interactable = true;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = true;
            }
            else
            {
                buttonForPurches.interactable = false;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
            }


        }

        else if (CurrentBus == 2)
        {
            if (PlayerPrefs.GetInt("flag2") == 0)
            {
                lockScreen.gameObject.SetActive(true);
                busAmountSprite.gameObject.SetActive(true);
                playingButton.interactable = false;
                playingButton.GetComponent<RawImage>().raycastTarget = false;
            }
            else if (PlayerPrefs.GetInt("flag2") == 1)
            {
                playingButton.interactable = true;
                playingButton.GetComponent<RawImage>().raycastTarget = true;
                lockScreen.gameObject.SetActive(false);
                busAmountSprite.gameObject.SetActive(false);
            }

            if (cash >= 5000)
            {
                buttonForPurches.interactable = true;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = true;
            }
            else
            {
                buttonForPurches.interactable = false;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
            }

        }
        else if (CurrentBus == 3)
        {
            if (PlayerPrefs.GetInt("flag3") == 0)
            {
                lockScreen.gameObject.SetActive(true);
                busAmountSprite.gameObject.SetActive(true);
                playingButton.interactable = false;
                playingButton.GetComponent<RawImage>().raycastTarget = false;
            }
            else if (PlayerPrefs.GetInt("flag3") == 1)
            {
                playingButton.interactable = true;
                playingButton.GetComponent<RawImage>().raycastTarget = true;
                lockScreen.gameObject.SetActive(false);
                busAmountSprite.gameObject.SetActive(false);
            }
            if (cash >= 10000)
            {
                buttonForPurches.interactable = true;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = true;
            }
            else
            {
                buttonForPurches.interactable = false;
                buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
            }

        }
    }
    /// <summary>
    /// Advances with wrap-around; with four buses, index 3 goes back to 0.
    /// </summary>
    public void NextBus()
    {
        CurrentBus++;
        if (CurrentBus > busArray.Length - 1)
            CurrentBus = 0;

        // The old bus must be destroyed before InstantiateBus overwrites InstantiatedBus, or it
        // would stay in the scene with no reference.
        Destroy(InstantiatedBus.gameObject);
        InstantiateBus();
        ActiveLockScreen();
        // ActiveLockScreen enables purchase by cash alone, so these checks must run after it to
        // disable the purchase button for the free bus and for buses already owned.
        if (CurrentBus == 0)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        }
        if (PlayerPrefs.GetInt("flag1") == 1 && CurrentBus == 1)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }
        if (PlayerPrefs.GetInt("flag2") == 1 && CurrentBus == 2)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }
        if (PlayerPrefs.GetInt("flag3") == 1 && CurrentBus == 3)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }




    }
    /// <summary>
    /// Mirrors NextBus in the other direction; with four buses, index 0 wraps to 3.
    /// </summary>
    public void PreviosBus()
    {
        CurrentBus--;
        if (CurrentBus < 0)
            CurrentBus = busArray.Length - 1;

        Destroy(InstantiatedBus.gameObject);
        InstantiateBus();
        ActiveLockScreen();
        print("currentBus" + CurrentBus);
        if (CurrentBus == 0)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;
        }
        if (PlayerPrefs.GetInt("flag1") == 1 && CurrentBus == 1)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }
        if (PlayerPrefs.GetInt("flag2") == 1 && CurrentBus == 2)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }
        if (PlayerPrefs.GetInt("flag3") == 1 && CurrentBus == 3)
        {
            buttonForPurches.interactable = false;
            buttonForPurches.GetComponent<RawImage>().raycastTarget = false;

        }


    }

    /// <summary>
    /// CurrentBus must be a valid index into all three arrays. The new bus takes the spawn point's
    /// position and a rotation rebuilt from its Euler angles.
    /// </summary>
    public void InstantiateBus()
    {
        SpecificationObj.GetComponent<RawImage>().texture=SpecificationImg[CurrentBus];
        costOfBus.GetComponent<RawImage>().texture = busPriceImages[CurrentBus];
        InstantiatedBus = Instantiate(busArray[CurrentBus], BusSpawnPoint.transform.position, Quaternion.Euler(BusSpawnPoint.transform.eulerAngles)) as GameObject;

    }
    /// <summary>
    /// Returns to build index 0 through the legacy scene-loading call.
    /// </summary>
    public void backBtn()
    {
        Application.LoadLevel(0);
    }

}
