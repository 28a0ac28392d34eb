/*
 * Fills a pooled list of reward rows for the battle reward panel in one of two layouts: a normal
 * result with four fixed currency rows followed by merged item rows, or a hunting-point result
 * with one row per entry plus a total label. Both entry points grow the shared row pool by cloning
 * the template row, hide every pooled row, fill the first ones, then call onScaleFinished. That
 * call shows the content, resets the scroll view and fires the stored callback in the same call.
 * The pool only grows, so a later, shorter list reuses rows and leaves the rest hidden.
 */
using System.Collections.Generic;

using UnityEngine;
using dranotra;

public class LMHBattleUI_BattleReward : MonoBehaviour {
    public delegate void OnFinishMotion();

    public GameObject m_GO_Motion;
    public GameObject m_GO_Content;
    public UIScrollView m_ScrollView_Content;

    public GameObject m_GO_RewardCell;

    public UILabel m_UILabel_TotalTam;

    /// <summary>
    /// Row pool shared by both layouts; index 0 is the template row's own component, later entries
    /// are clones, and none are ever destroyed.
    /// </summary>
    private List<LMHBattleUI_RewardCell> m_listRewardCell = new List<LMHBattleUI_RewardCell>();

    /// <summary>
    /// Set by each entry point and invoked from onScaleFinished; a null callback throws there.
    /// </summary>
    private OnFinishMotion m_finishMotion;
    /// <summary>
    /// tam, exp, crystal and bonusCrystal fill rows 0 to 3; itemList is filtered and merged into
    /// rows from index 4 on.
    /// </summary>
    public void Initialize(ulong tam, ulong exp, ulong crystal, ulong bonusCrystal, List<ItemInfo> itemList, OnFinishMotion onFinishMotion) {
        m_GO_Motion.SetActive(false);
        m_GO_Content.SetActive(false);
        gameObject.SetActive(true);

        if (m_UILabel_TotalTam != null) {
            m_UILabel_TotalTam.gameObject.SetActive(false);
        }

        m_finishMotion = onFinishMotion;

        List<ItemInfo> tmpList = new List<ItemInfo>();

        // Ids below 10000 each get their own row; ids 10000, 10002 and 20000 are merged into one
        // row per id; any other id is dropped.
        foreach (ItemInfo each in itemList) {
            if (each.name_id < 10000) { // weapon
                tmpList.Add(each);
                continue;
            }

            if (each.name_id == 10000 || each.name_id == 10002 || each.name_id == 20000) {
                bool bExist = false;
                for (int i = 0; i < tmpList.Count; i++) {
                    if (tmpList[i].name_id == each.name_id) {
                        // overwrite.
                        bExist = true;
                        // The sum is written into the first ItemInfo kept for that id, which is
                        // the caller's object from itemList, e.g. amounts 3 and 5 leave that
                        // object holding 8.
                        tmpList[i].amount = tmpList[i].amount + each.amount;
                        break;
                    }
                }

                if (bExist == false) {
                    tmpList.Add(each);
                }
            }
        }

        // Create All Reward Item Cell
        int allNeedCell = tmpList.Count + 4;
        // Needs tmpList.Count + 4 rows, e.g. two kept items need six.
        while (m_listRewardCell.Count < allNeedCell) {
            if (m_listRewardCell.Count == 0) {
                m_listRewardCell.Add(m_GO_RewardCell.GetComponent<LMHBattleUI_RewardCell>());
            }
            else {
                GameObject go = Instantiate(m_GO_RewardCell) as GameObject;
                go.transform.parent = m_GO_RewardCell.transform.parent;
                go.transform.localScale = Vector3.one;

                Vector3 position = m_GO_RewardCell.transform.localPosition;
                // Each clone sits one collider height lower per row already pooled: a height of 80
                // with three rows pooled puts it 240 below the template. The template must carry a
                // BoxCollider, or the cast yields null and this throws.
                position.y -= (m_GO_RewardCell.collider as BoxCollider).size.y * m_listRewardCell.Count;
                go.transform.localPosition = position;

                m_listRewardCell.Add(go.GetComponent<LMHBattleUI_RewardCell>());
            }
        }

        // Every row is hidden first, so rows left from an earlier, longer list stay hidden.
        foreach (LMHBattleUI_RewardCell each in m_listRewardCell) {
            each.gameObject.SetActive(false);
        }

        // Initialize Each Cell(Coin, Exp)
        m_listRewardCell[0].InitializeManual("UIicon_weapon01_200", PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TAM"), string.Format("{0}개", tam));
        m_listRewardCell[1].InitializeManual_UnitySprite("UIicon_quest01_04", PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "OUT_GAME_EXP"), string.Format("{0}개", exp));
        m_listRewardCell[2].InitializeManual("UIicon_weapon01_202", PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TERRA_CRYSTAL"), string.Format("{0}개", crystal));
        m_listRewardCell[3].InitializeManual("UIicon_weapon01_202", PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "OBTAIN_BONUS_SCRYSTAL"), string.Format("{0}개", bonusCrystal));
        // Item rows start after the four fixed rows.
        for (int i = 0; i < tmpList.Count; ++i) {
            m_listRewardCell[4 + i].Initialize(tmpList[i]);
        }

        // The content and the callback follow immediately in this same call.
        m_GO_Motion.SetActive(true);
        onScaleFinished();

        tmpList.Clear();
    }

    /// <summary>
    /// One row per entry with no fixed rows; the total label is shown here, while Initialize hides
    /// it.
    /// </summary>
    public void InitializeTamGame(List<HuntingPoint> listHuntingPoint, OnFinishMotion onFinishMotion) {
        m_GO_Motion.SetActive(false);
        m_GO_Content.SetActive(false);
        gameObject.SetActive(true);

        if (m_UILabel_TotalTam != null) {
            m_UILabel_TotalTam.gameObject.SetActive(true);
        }

        m_finishMotion = onFinishMotion;

        // Create All Reward Item Cell
        while (m_listRewardCell.Count < listHuntingPoint.Count) {
            if (m_listRewardCell.Count == 0) {
                m_listRewardCell.Add(m_GO_RewardCell.GetComponent<LMHBattleUI_RewardCell>());
            }
            else {
                GameObject go = Instantiate(m_GO_RewardCell) as GameObject;
                go.transform.parent = m_GO_RewardCell.transform.parent;
                go.transform.localScale = Vector3.one;

                Vector3 position = m_GO_RewardCell.transform.localPosition;
                position.y -= (m_GO_RewardCell.collider as BoxCollider).size.y * m_listRewardCell.Count;
                go.transform.localPosition = position;

                m_listRewardCell.Add(go.GetComponent<LMHBattleUI_RewardCell>());
            }
        }

        foreach (LMHBattleUI_RewardCell each in m_listRewardCell) {
            each.gameObject.SetActive(false);
        }

        int i = 0;
        ulong totalTam = 0;

        foreach (HuntingPoint each in listHuntingPoint) {
            // hunting_point / 100 is integer division, so 250 shows as 2 and the remainder is lost
            // from both the row and the total.
            m_listRewardCell[i].InitializeManual("UIicon_weapon01_200", PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "TUG_OF_WAR_GAME_DESC"), string.Format("{0}개", each.hunting_point / 100));
            totalTam += each.hunting_point / 100;
            ++i;
        }

        if (m_UILabel_TotalTam != null) {
            m_UILabel_TotalTam.text = string.Format("{0}개", totalTam);
        }

        m_GO_Motion.SetActive(true);
        onScaleFinished();
    }

    /// <summary>
    /// Shows the content, resets the scroll view to its start, then hands control back through the
    /// stored callback.
    /// </summary>
    private void onScaleFinished() {
        m_GO_Content.SetActive(true);
        m_ScrollView_Content.ResetPosition();

        m_finishMotion();
    }
}
