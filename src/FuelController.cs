/*
 * Drains fuel while the bus drives faster than 10 and shows the level on a fill image. It blinks a
 * warning image below 30 percent and ends the game once when the fill reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class FuelController : MonoBehaviour
{
    public int controlFuelFg;
    public float decreasePetrolLevel;
    public Image fule;

    public UnityEngine.UI.MaskableGraphic imageToToggle;
    private bool isBlinking;
    public float interval = 1f, startDelay = 0.5f;
    public bool currentState = true, defaultState = true;
    public static FuelController agent;



    // Use this for initialization
    void Start()
    {
        agent = this;
        decreasePetrolLevel = 1.0f;
        imageToToggle.enabled = defaultState;
        controlFuelFg = 0;

    }

    // Update is called once per frame
    void Update()
    {
        if (RCCCarControllerV2.agent.speed > 10)
        {
            // At 0.005 per second, a full tank lasts 200 seconds of driving above that speed.
            decreasePetrolLevel = decreasePetrolLevel - 0.005f * Time.deltaTime;
        }
        //STOP GAME
        if (fule.fillAmount == 0 && controlFuelFg == 0)
        {
            controlFuelFg = 1;
            TimerCalculation.timeCalculationAgent.controlSecond = 1;//stop the timer,set the time.
            TimerCalculation.timeCalculationAgent.gameOverBcozOf = 2;
            TimerCalculation.timeCalculationAgent.GameOver();
        }

        fule.fillAmount = decreasePetrolLevel;
        if (fule.fillAmount <= 0.3)
        {
            StartBlink();
        }
        if (fule.fillAmount >= 0.3)
        {
            imageToToggle.enabled = true;
            // Stops the blink and leaves the warning image shown.
            CancelInvoke();
            isBlinking = false;
        }
    }
    public void StartBlink()
    {
        // Because StartBlink is called on every frame below 0.3, this guard starts only one
        // InvokeRepeating.
        if (isBlinking) { return; }
        if (imageToToggle != null)
        {
            isBlinking = true;
            InvokeRepeating("ToggleState", startDelay, interval);
        }
    }
    public void ToggleState()
    {
        imageToToggle.enabled = !imageToToggle.enabled;
    }
}
