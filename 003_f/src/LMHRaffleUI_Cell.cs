/*
 * Displays one raffle ticket in a list, keeping its round and ticket id for callers and switching
 * child markers and labels by the ticket's status. Initialize both activates the cell and fills
 * it, while SetEnable only shows or hides it.
 */
using UnityEngine;

public class LMHRaffleUI_Cell : MonoBehaviour {

    public GameObject m_GO_Current;

    public GameObject m_GO_Ready;

    public GameObject m_GO_Received;

    public GameObject m_GO_Win;

    public GameObject m_GO_Lose;

    public PAUILabel m_Label_Id;

    public PAUILabel m_Label_Time;

    public PAUILabel m_Label_Tam;

    private uint    m_round;

    public uint Round
    {
        get { return m_round; }
    }

    private ulong m_ticketId;

    public ulong TicketId
    {
        get { return m_ticketId; }
    }

    public void Initialize(dranotra.RaffleTicket ticket)
    {
        gameObject.SetActive(true);

        m_round = ticket.round;
        m_ticketId = ticket.raffle_ticket_id;

        // Each status formats a localized common text with the round and ticket id; a status
        // outside these three cases leaves the markers and labels as they were.
        switch (ticket.status)
        {
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_ISSUED:
                m_GO_Current.SetActive(true);
                // Issued tickets show the id label instead of the time label.
                m_Label_Time.gameObject.SetActive(false);
                m_GO_Ready.SetActive(false);
                m_GO_Received.SetActive(false);

                m_Label_Id.text = string.Format(
                    PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Text_Raffle_3_1"), m_round, m_ticketId);

                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_DRAW_COMPLETE:
                m_GO_Current.SetActive(false);
                m_Label_Time.gameObject.SetActive(true);
                m_GO_Ready.SetActive(true);
                m_GO_Received.SetActive(false);

                m_Label_Time.text = string.Format(
                    PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Text_Raffle_3_2"), m_round, m_ticketId);
                               
                break;
            case dranotra.RaffleTicket.eRaffleTicketStatus.RAFFLE_TICKET_STATUS_RECEIVED_PRIZE:
                m_GO_Current.SetActive(false);
                m_Label_Time.gameObject.SetActive(true);
                m_GO_Ready.SetActive(false);
                m_GO_Received.SetActive(true);

                m_Label_Time.text = string.Format(
                    PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "Text_Raffle_3_3"), m_round, m_ticketId);

                // Win or lose is set only for received prizes; for example, a prize of 500 shows
                // "500TAM". Other statuses leave m_GO_Win and m_GO_Lose untouched.
                if (ticket.prize_tam_point > 0)
                {
                    m_GO_Win.SetActive(true);
                    m_GO_Lose.SetActive(false);
                    m_Label_Tam.text = string.Format("{0}TAM", ticket.prize_tam_point);
                }
                else
                {
                    m_GO_Win.SetActive(false);
                    m_GO_Lose.SetActive(true);
                    m_Label_Tam.text = "";
                }
                break;
        }
    }

    public void SetEnable(bool bEnable)
    {
        gameObject.SetActive(bEnable);
    }

}
