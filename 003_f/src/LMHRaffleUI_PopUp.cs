/*
 * Shows or hides a raffle result or help popup by toggling its own GameObject.
 */
using UnityEngine;

public class LMHRaffleUI_PopUp : MonoBehaviour
{
    public eRafflePopUpType m_RafflePopUpType;

    public enum eRafflePopUpType
    {
        RAFFLE_RESULT,
        RAFFLE_HELP,
    }    

    public PAUILabel m_Label_Tam;
    
    public void OpenPopUpRaffle_Result(ulong prizeTam)
    {
        // A result popup that is already open keeps its current amount instead of being
        // overwritten.
        if (gameObject.activeSelf)
            return;

        m_Label_Tam.text = string.Format("{0}TAM", prizeTam);

        gameObject.SetActive(true);
    }

    public void ClosePopUpRaffle_Result()
    {
        gameObject.SetActive(false);
    }

    public void OpenPopUpRaffle_Help()
    {
        gameObject.SetActive(true);
    }

    public void ClosePopUpRaffle_Help()
    {
        gameObject.SetActive(false);
    }
}
