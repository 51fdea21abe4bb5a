/*
 * Runs the stop-to-stop loop for the chosen bus: it shows the selected bus body, picks one of
 * twenty parking positions at random, lights and enables only that stop, and spawns six waiting
 * passengers there. Other scripts reach the single instance through the static busCollisionAgent,
 * which Awake sets before any Start runs. When the bus halts inside a stop trigger,
 * startTimeToAllPsngrFg becomes 1 and Update locks the driving buttons until AudianceColliedBus
 * reports six passengers aboard. randomStops then moves the target to a different stop through
 * respondToCollision.
 */
using UnityEngine;
using UnityEngine.UI;

public class BusCollision : MonoBehaviour
{
    /// <summary>
    /// Indexed by SelectionOfBus.agent.CurrentBus; Start reads entries 0 to 3, so at least four
    /// bodies are needed.
    /// </summary>
    public Transform[] busBodyArry;
    public Texture[] texturee;
    public Transform parkingGlow; //make blink
    public Transform audiancePrefeb;
    public Transform[] manSpwanPoints;
    public Transform[] man;
    public Transform[] positionForParking;
    public int assignPosition;//colored Bus stops
    public int isInContact;
    public int reachToBusStop;
    public int startTimeToAllPsngrFg;
    public int secc;
    public int mintts;
    /// <summary>
    /// Previous stop index, compared in randomStops so the next stop drawn always differs from the
    /// last one.
    /// </summary>
    public int tempRand;
    public int flag;
    public static BusCollision busCollisionAgent;

    void Awake() 
    {
        busCollisionAgent = this;
    
    }
    // Use this for initialization
    void Start()
    {


        // Only the body whose index equals the selected bus stays active; all the others are
        // hidden.
        for (int i = 0; i <= 3; i++)
        {
            if (SelectionOfBus.agent.CurrentBus == i)
            {
                busBodyArry[i].gameObject.SetActive(true);
            }
            else
            {
                busBodyArry[i].gameObject.SetActive(false);
            }
        }
        tempRand = -1;
        reachToBusStop = 0;
        isInContact = 0;

        // Integer Random.Range excludes its upper bound, so the stop index runs from 0 to 19.
        assignPosition = Random.Range(0, 20);
        tempRand = assignPosition;

        // count walks positionForParking in step with GameUI.instBusStopIcons, so icon n belongs
        // to the nth parking position.
        int count = 0;
        foreach (Transform child in positionForParking)
        {
            // Stops are matched by tag text: assignPosition 7 matches the stop tagged "7".
            if (child.tag == "" + assignPosition)
            {
                child.GetComponent<BoxCollider>().enabled = true;// respond to collider
                parkingGlow.position = child.position;// make blink object to the assing position
                parkingGlow.rotation = child.rotation;
                parkingGlow.GetComponent<MeshRenderer>().enabled = true;   // glow on bus stop
                GameUI.instBusStopIcons[count].SetActive(true);

                for (int i = 0; i <= 5; i++)
                { //spwan passenger to the assign stop 
                    foreach (Transform child1 in manSpwanPoints)
                    {
                        // Spawn points carry the stop and seat numbers joined in their tag, so
                        // stop 7, seat 2 looks for "point72".
                        if (child1.tag == "point" + assignPosition + i)
                        {
                            man[i] = Instantiate(audiancePrefeb, child1.position, Quaternion.identity) as Transform;// to spawn at assign point
                            man[i].rotation = child1.rotation;
                            // The "-1" tag marks a passenger as still waiting;
                            // ButtonWork.AllowPassenger retags them 0 to 5, and only then does
                            // ButtonWork.Update walk them to the bus door.
                            man[i].tag = "-1";
                            // Each seat index gets its own texture, so texturee needs at least six
                            // entries.
                            man[i].FindChild("Audiencee").GetComponent<SkinnedMeshRenderer>().material.mainTexture = texturee[i];

                        }
                    }
                }
            }
            else
            {
                child.GetComponent<BoxCollider>().enabled = false;// respond to collider
                GameUI.instBusStopIcons[count].SetActive(false);
            }
            count++;
        }
    }
    void Update() 
    {
        // Runs every frame while the flag is set, so the buttons stay non-interactive and ignore
        // raycasts for the whole boarding.
        if (startTimeToAllPsngrFg == 1) 
        {
            RCCMobileButtons.agent.gasButton.GetComponent<Button>().interactable = false;
            RCCMobileButtons.agent.brakeButton.GetComponent<Button>().interactable = false;
            RCCMobileButtons.agent.leftButton.GetComponent<Button>().interactable = false;
            RCCMobileButtons.agent.rightButton.GetComponent<Button>().interactable = false;
            RCCMobileButtons.agent.handbrakeButton.GetComponent<Button>().interactable = false;
            RCCMobileButtons.agent.gasButton.GetComponent<Image>().raycastTarget = false;
            RCCMobileButtons.agent.brakeButton.GetComponent<Image>().raycastTarget = false;
            RCCMobileButtons.agent.leftButton.GetComponent<Image>().raycastTarget = false;
            RCCMobileButtons.agent.rightButton.GetComponent<Image>().raycastTarget = false;
            RCCMobileButtons.agent.handbrakeButton.GetComponent<Image>().raycastTarget = false;
            // Controls come back only once all six passengers are aboard; the counter is reset and
            // six passengers are spawned at the newly assigned stop for the next boarding.
            if (AudianceColliedBus.agent.presentPassengerInBus == 6) 
            {
                AudianceColliedBus.agent.presentPassengerInBus = 0;
                RCCMobileButtons.agent.gasButton.GetComponent<Button>().interactable = true;
                RCCMobileButtons.agent.brakeButton.GetComponent<Button>().interactable = true;
                RCCMobileButtons.agent.leftButton.GetComponent<Button>().interactable = true;
                RCCMobileButtons.agent.rightButton.GetComponent<Button>().interactable = true;
                RCCMobileButtons.agent.handbrakeButton.GetComponent<Button>().interactable = true;
                RCCMobileButtons.agent.gasButton.GetComponent<Image>().raycastTarget = true;
                RCCMobileButtons.agent.brakeButton.GetComponent<Image>().raycastTarget = true;
                RCCMobileButtons.agent.leftButton.GetComponent<Image>().raycastTarget = true;
                RCCMobileButtons.agent.rightButton.GetComponent<Image>().raycastTarget = true;
                RCCMobileButtons.agent.handbrakeButton.GetComponent<Image>().raycastTarget = true;
                // Clearing the flag ends the lock; BusStopCube sets it again when the bus stands
                // still at a stop.
                startTimeToAllPsngrFg = 0;
                // Spawns the next six waiting passengers at the current assignPosition, the stop
                // that randomStops chose for the next run.
                for (int i = 0; i <= 5; i++)
                {
                    foreach (Transform child1 in manSpwanPoints)
                    {
                        if (child1.tag == "point" + assignPosition + i)
                        {
                            man[i] = Instantiate(audiancePrefeb, child1.position, Quaternion.identity) as Transform;
                            man[i].rotation = child1.rotation;
                            man[i].tag = "-1";
                            man[i].FindChild("Audiencee").GetComponent<SkinnedMeshRenderer>().material.mainTexture = texturee[i];
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Marks the bus as arrived, shows the allow-passenger button and re-targets the glow, collider
    /// and icon to the stop in assignPosition. It uses busCollisionAgent for every other field but
    /// reads this instance's assignPosition.
    /// </summary>
    public void respondToCollision() { 
        busCollisionAgent.parkingGlow.GetComponent<MeshRenderer>().enabled = false;
        busCollisionAgent.isInContact = 1;
        busCollisionAgent.reachToBusStop = 1;
        TimerCalculation.timeCalculationAgent.shakeButton = 1;
        TimerCalculation.timeCalculationAgent.allowPassenger.gameObject.SetActive(true);

        int count = 0;
        foreach (Transform child in busCollisionAgent.positionForParking)
        {
            
            if (child.tag == "" + assignPosition)
            {

                child.GetComponent<BoxCollider>().enabled = true;// respond to collider
                busCollisionAgent.parkingGlow.position = child.position;// make blink object to the assing position
                busCollisionAgent.parkingGlow.rotation = child.rotation;
                busCollisionAgent.parkingGlow.GetComponent<MeshRenderer>().enabled = true;
                GameUI.instBusStopIcons[count].SetActive(true);
                // Resets the count kept by AudianceColliedBus so that boarding at the new stop
                // starts from zero.
                AudianceColliedBus.agent.count = 0;
                
            }
            else
            {
                child.GetComponent<BoxCollider>().enabled = false;// respond to collider
                GameUI.instBusStopIcons[count].SetActive(false);
            }
            count++;
        }
    
    }
   /// <summary>
   /// Draws again until the index differs from tempRand: with previous stop 4, a draw of 4 recurses
   /// and a draw of 11 is kept.
   /// </summary>
   public void randomStops() { 
        assignPosition = Random.Range(0, 20);
        if (tempRand == assignPosition)
        {
            randomStops();
        }
        respondToCollision();
        // Stored after the move so the next call can reject a repeat of this stop.
        tempRand = assignPosition;
   }
}
