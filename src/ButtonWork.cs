/*
 * Handles the passenger exchange after the bus stops. AllowPassenger releases the six waiting
 * passengers and starts dropping off the riders on board. Update walks released passengers to
 * entryPoint and sends dropped ones toward the destroyer that matches BusStopCube.moveToDestroy,
 * where DestroyAudianceInst removes anything tagged "destroyMySelf". InstPassngr runs once per
 * second through InvokeRepeating and pays 20 cash for each passenger dropped.
 */
using UnityEngine;
using UnityEngine.UI;
public class ButtonWork : MonoBehaviour
{
    public Transform[] mDestroyer;
    public Transform[] storeAudiance;
    public Transform normalAudiance;
    public Transform entryPoint;
    public Transform bus;
    public int callFlag;
    public int countPsengr;
    public static ButtonWork agent;

    // Use this for initialization
    void Start()
    {
        agent = this;
        countPsengr = 0;


    }
    /// <summary>
    /// Spawns one drop-off passenger per call, two units below the bus, and stops repeating after
    /// the sixth. If money started at 0, the third call leaves countPsengr at 3 and shows "+60".
    /// </summary>
    void InstPassngr()
    {
        // Keeps the index within slots 0 to 5 even if one more invoke fires.
        if (countPsengr <= 5)
        {
            storeAudiance[countPsengr] = Instantiate(normalAudiance,
           new Vector3(bus.transform.localPosition.x, bus.transform.localPosition.y -2, bus.transform.localPosition.z),
            Quaternion.identity) as Transform;

            
            storeAudiance[countPsengr].tag = "destroyMySelf";
            storeAudiance[countPsengr].FindChild("AudienceDP").GetComponent<SkinnedMeshRenderer>().material.mainTexture = BusCollision.busCollisionAgent.texturee[countPsengr];
            countPsengr++;

            //implementing reward system
            TimerCalculation.timeCalculationAgent.totalCashf =  TimerCalculation.timeCalculationAgent.totalCashf + 20;
            TimerCalculation.timeCalculationAgent.collectCash.text = "" + TimerCalculation.timeCalculationAgent.totalCashf;  
            //reward display
            AudianceColliedBus.agent.money = AudianceColliedBus.agent.money + 20;
            textFadeOut.agent.cashDisplay.gameObject.SetActive(true);//enable
            textFadeOut.agent.cashDisplay.text = "+" + AudianceColliedBus.agent.money;
            AudianceColliedBus.agent.countPassenger = AudianceColliedBus.agent.countPassenger - 1; 
            
            if (countPsengr >= 6)
            {

                
                AudianceColliedBus.agent.money = 0;
                //disposal display
                textFadeOut.agent.cashDisplay.gameObject.SetActive(false);
                // Stops the repeat started in AllowPassenger; with no argument, CancelInvoke
                // cancels every pending invoke on this component.
                CancelInvoke();

            }
        }
    }
    // Update is called once per frame
    void Update()

    {
        if (callFlag == 1)
        {
            // Boarding walk speed of 3 units per second, scaled by frame time.
            float step = 3 * Time.deltaTime;
            for (int i = 0; i <= 5; i++)
            {
          
                if (BusCollision.busCollisionAgent.man[i].tag != "-1")                        // taged are not done
                {
                    AudiancePlayAnimatiom.agent.anim.SetTrigger("idle");
                    BusCollision.busCollisionAgent.man[i].LookAt(entryPoint);
                    BusCollision.busCollisionAgent.man[i].transform.position = Vector3.MoveTowards(BusCollision.busCollisionAgent.man[i].transform.position, entryPoint.position, step);
                }

            
              
            }
        }
        // mDestroyer needs at least 20 entries; the one whose tag matches the last stop reached
        // becomes the drop-off target.
        for (int i = 0; i <= 19; i++)
        {
            if (mDestroyer[i].tag == "" + BusStopCube.moveToDestroy)
            {
                for (int j = 0; j <= 5; j++)
                {
                    // Skips slots not yet spawned and passengers already destroyed, which Unity
                    // treats as null.
                    if (storeAudiance[j] != null)
                    {
                        storeAudiance[j].LookAt(mDestroyer[i]);
                        storeAudiance[j].transform.position = Vector3.MoveTowards(storeAudiance[j].transform.position, mDestroyer[i].position, (2.5f * Time.deltaTime));
                    }
           
                }


            }
        }
    }
    /// <summary>
    /// Hooked to the allow-passenger button that BusCollision.respondToCollision shows.
    /// </summary>
    public void AllowPassenger()
    {
        TimerCalculation.timeCalculationAgent.allowPassenger.gameObject.SetActive(false);
        callFlag = 1;
        countPsengr = 0;
        for (int i = 0; i <= 5; i++)
        {
            (BusCollision.busCollisionAgent.man[i]).tag = "" + i;
        }

        // With nobody on board no drop-off runs, so money and the cash display stay unchanged.
        if (AudianceColliedBus.agent.countPassenger != 0)
        {
            InvokeRepeating("InstPassngr", 1.5f, 1f);
        }
    }
}
