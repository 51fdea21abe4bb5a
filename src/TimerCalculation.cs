/*
 * Runs the in-game countdown, the cash display and game-over handling, and exposes itself as
 * timeCalculationAgent for petrolFill and replayGame. The timer counts frames, not seconds: every
 * 40 unpaused frames mints drops by one from 100. When BusCollision reports contact, mints resets
 * to 100 and the passenger button starts pulsing. Once mints reaches 0, timerFlag latches, and
 * controlTimeFg lets GameOver fire only once.
 */
using UnityEngine;
using UnityEngine.UI;
    using DG.Tweening;

public class TimerCalculation : MonoBehaviour
{
    public int seconds;
    public int mints;
    public int timerFlag;
    public int controlTimeFg = 0;
    public int shakeButton;
    /// <summary>
    /// replayGame sets this to 1 while paused, which stops the frame counter below.
    /// </summary>
    public int controlSecond = 0;
    public int totalCashf = 0;
    /// <summary>
    /// GameOver reads this value: 1 means time ran out and 2 means no petrol, each selecting its
    /// own message.
    /// </summary>
    public int gameOverBcozOf;
    public int prevEarncash;
    public Text timerLable;
    public Text passengerCountLeble;
    public Text collectCash;
    public Text noFuel;
    public Text OutOfTime;
    public Button allowPassenger;
    public Button pauseButton;
    public Vector3 targetPosition;
    public GameObject GameOverPopUp;

    public  RawImage timmerBg;
    public  RawImage PassengerBg;
    public  RawImage cashBg;
    public  RawImage petrolBg;

    public Image speedMeterBg;
    public Image khm;
    public Image rpm;
    public  RawImage notEnoughMoney;
    Vector3 originalScale;
    Vector3 buttonlocalScale;

    Vector3 buttonScaleTo;

    public static TimerCalculation timeCalculationAgent;
    void Start()
    {

        prevEarncash = PlayerPrefs.GetInt("Cash");
        totalCashf = prevEarncash;
        collectCash.text = totalCashf.ToString();
        notEnoughMoney.gameObject.SetActive(false);
        originalScale = new Vector3(1f,2f, 1f);
         buttonlocalScale = new Vector3(1f, 1f, 1f);

         buttonScaleTo = new Vector3(1.2f, 1.2f, 1.2f);

        noFuel.gameObject.SetActive(false);
        OutOfTime.gameObject.SetActive(false);
        allowPassenger.gameObject.SetActive(false);


        timeCalculationAgent = this;

        mints = 100;
        timerFlag = 0;
        controlTimeFg = 0;
        controlSecond = 0;
    }
    void Update()
    {
        // The Jump button reloads the current scene, restarting the level.
        if (Input.GetButtonDown("Jump"))
            Application.LoadLevel(Application.loadedLevelName);



        if (timerFlag == 0 && controlSecond == 0)
        {
            seconds++;
        }


        // At 60 fps, 40 frames is about two-thirds of a second per unit of mints.
        if (seconds >= 40 && timerFlag == 0)


        {
            seconds = 0;
            mints--;
        }


        if (mints == 0)
        {
            timerFlag = 1;
            mints = 0;
        }


        // Resetting isInContact to 0 consumes the contact, so the timer refill and pulse tween
        // start once per contact rather than every frame.
        if (BusCollision.busCollisionAgent.isInContact == 1)
        {
            mints = 100;
            BusCollision.busCollisionAgent.isInContact = 0;
            iTween.ScaleTo(allowPassenger.gameObject, iTween.Hash("scale", buttonScaleTo,
                                                                                   "time", 1f,
                                                                                   "looptype", iTween.LoopType.pingPong,
                                                                                   "easetype", iTween.EaseType.linear));
        }
      


        if (timerFlag == 1 && controlTimeFg == 0)
        {
                    controlTimeFg = 1;
                    gameOverBcozOf = 1;
                    GameOver();
        }

        timerLable.text = "" + mints;
        passengerCountLeble.text = "" + AudianceColliedBus.agent.countPassenger;
        // Only the label is clamped to "0"; totalCashf itself keeps its negative value.
        if (totalCashf < 0)
        {
            collectCash.text = "0";
        }
    }
    public void GameOver()
    {
        if (gameOverBcozOf == 1)
        {
            GameOverPopUp.SetActive(true);
            GameOverBcozTimeFnish();
        }
        if (gameOverBcozOf == 2)
        {
            GameOverPopUp.SetActive(true);
            GameOverBcozNoPetrol();
        }
    }
    public void GametimeOut()
    {

        replayGame.agent.pause();
    }


    void GameOverBcozNoPetrol()
    {
        noFuel.gameObject.SetActive(true);
    }

    void GameOverBcozTimeFnish()
    {
        OutOfTime.gameObject.SetActive(true);

    }


}
