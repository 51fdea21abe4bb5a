/*
 * Refuels the bus at a petrol-pump trigger. When the Player enters with more than 100 cash, it
 * charges 100, updates the cash label, shows the refuel image and sets FuelController's
 * decreasePetrolLevel to 1. Exactly 100 or less shows the not-enough-money warning instead. Either
 * way a frame counter starts, and after 4 × 40 = 160 frames it hides both messages and stops.
 */
using UnityEngine;
using UnityEngine.UI;
public class petrolFill : MonoBehaviour
{
    public RawImage displayPetrolFill;
    int mint;
    int sec;
    int timeFlg;
    void Start()
    {
        displayPetrolFill.gameObject.SetActive(false);
    }

    void Update()
    {
        if (timeFlg == 1)
            sec++;


        if (sec >= 40)
        {
            sec = 0;
            mint++;
        }

        if (mint >= 4)
        {
            mint = 0;
            sec = 0;
            displayPetrolFill.gameObject.SetActive(false);
            TimerCalculation.timeCalculationAgent.notEnoughMoney.gameObject.SetActive(false);
            timeFlg = 0;
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag.Equals("Player"))
        {
            if (TimerCalculation.timeCalculationAgent.totalCashf > 100)
            {
                timeFlg = 1;
                displayPetrolFill.gameObject.SetActive(true);
                TimerCalculation.timeCalculationAgent.totalCashf -= 100;
                TimerCalculation.timeCalculationAgent.collectCash.text = TimerCalculation.timeCalculationAgent.totalCashf.ToString();
                FuelController.agent.decreasePetrolLevel = 1f;
            }
            else
            {
                TimerCalculation.timeCalculationAgent.notEnoughMoney.gameObject.SetActive(true);
                timeFlg = 1;
            }
        }
    }
}
