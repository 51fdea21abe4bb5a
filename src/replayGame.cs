/*
 * Controls pause, resume, replay and return-to-menu during play, and publishes itself as the
 * static agent. GamePause slides PausePopUp down with iTween and calls pause by name when the
 * tween completes. pause freezes time, sets TimerCalculation's controlSecond, and pauses the music
 * and engine sound. Resume and close undo those steps and put the popup back at the position saved
 * in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class replayGame : MonoBehaviour
{

    public GameObject pauseSceneFinal;
    public bool active;
    public bool pauseActive;
    public GameObject map;
    public Transform backGroundMusic;
    public AudioSource controlMusic;
    public static replayGame agent;
	public Image PausePopUp;
	Vector3 targetPosition;
	Vector3 actualPosition;
    void Start()
    {
        agent = this;
        active = false;
        pauseActive = false;
        // timeScale persists across scene loads, so resetting it here keeps a replay started from
        // the paused state from beginning frozen.
        Time.timeScale = 1f;
		actualPosition = new Vector3(PausePopUp.gameObject.transform.position.x,PausePopUp.gameObject.transform.position.y,0);
    }

    void Update()
    {
        // Re-fetched every frame from backGroundMusic, so pause, Resume and close always have a
        // source to use.
        controlMusic = backGroundMusic.GetComponent<AudioSource>();
    }
    public void replay()
    {
        // Saves the running cash total before reloading, so earnings and refuel costs carry over.
        PlayerPrefs.SetInt("Cash", TimerCalculation.timeCalculationAgent.totalCashf);
        Application.LoadLevel(Application.loadedLevel);
    }


    public void MainMenu()
    {
        PlayerPrefs.SetInt("Cash", TimerCalculation.timeCalculationAgent.totalCashf);
        Time.timeScale = 1;
        SceneManager.LoadScene(1);
    }

    public void GamePause()
    {
		TimerCalculation.timeCalculationAgent.pauseButton.interactable = false;
		// Same placement rule as the options panel: halve y and subtract 192, so y 600 lands at
		// 108.
		targetPosition = new Vector3(PausePopUp.gameObject.transform.position.x, ((PausePopUp.gameObject.transform.position.y)/2)-192,(0));
		iTween.MoveTo(PausePopUp.gameObject, iTween.Hash("position", (targetPosition), "time", 1,"easetype",iTween.EaseType.easeOutBack,
		    "oncomplete","pause", "oncompletetarget",gameObject));

    }

	public void pause()
	{
		TimerCalculation.timeCalculationAgent.pauseButton.interactable = false;
		pauseSceneFinal.SetActive(true);
		map.SetActive(false);
		// timeScale 0 stops time-scaled motion, but Update keeps running, so controlSecond is also
		// set to halt TimerCalculation's frame counter.
		Time.timeScale = 0f;
		TimerCalculation.timeCalculationAgent.controlSecond = 1;
		controlMusic.Pause();
		RCCCarControllerV2.agent.engineSound.Pause();

	}

    public void Resume()
    {
        map.SetActive(true);
        Time.timeScale = 1;
        controlMusic.Play();
        TimerCalculation.timeCalculationAgent.controlSecond = 0;
        RCCCarControllerV2.agent.engineSound.Play();
        pauseSceneFinal.SetActive(false);
		PausePopUp.gameObject.transform.position = actualPosition;
		TimerCalculation.timeCalculationAgent.pauseButton.interactable = true;
    }

	void enablePauseBtn()
	{
		TimerCalculation.timeCalculationAgent.pauseButton.interactable = true;
	}

    public void close()
    {
        pauseSceneFinal.SetActive(false);
        map.SetActive(true);
        Time.timeScale = 1;
        controlMusic.Play();
        TimerCalculation.timeCalculationAgent.controlSecond = 0;
        RCCCarControllerV2.agent.engineSound.Play();
		PausePopUp.gameObject.transform.position = actualPosition;
		enablePauseBtn ();

    }
    /// <summary>
    /// Hides only the game-over popup; time, music and the timer flags are left as they are.
    /// </summary>
    public void closeWhenGameOver()
    {

        TimerCalculation.timeCalculationAgent.GameOverPopUp.SetActive(false);
    }
}
