/*
 * Manages the game's sub-UI windows. InitializeSubUI moves this scene's UI under the main game
 * scene and fills in missing references from it. It then builds a dictionary that maps each game
 * mode to its UI and the UIPanel that shows it. ChangeGameMode uses that map to stop the previous
 * mode's UI and start the new one. The inventory and character status windows sit outside the map,
 * and the other methods route calls by LMHSceneGame.Instance.CurrentGameMode or to a fixed window.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHSubSceneGameUI : MonoBehaviour
{
    public GameObject m_GO_SubUI;

    public LMHGameUI_Login m_Login;
    public LMHGameUI_Option m_Option;
    public LMHGameUI_Account m_Account;
    public LMHGameUI_TamGame m_TamGame;
    public LMHGameUI_LuckyPaper m_LuckyPaper;
    public LMHGameUI_BossModeReady m_BossModeReady;
    public LMHGameUI_SkillBook m_SkillBook;    
    public LMHGameUI_Blacksmith m_Blacksmith;
    public LMHGameUI_NewSkillBook m_NewSkillBook;
    public LMHGameUI_NewBlacksmith m_NewBlacksmith;
    public LMHGameUI_Tutorial m_Tutorial;
    public LMHGameUI_Inventory m_Inventory;
    public LMHGameUI_CharacterStatus m_CharacterStatus;

    public UIPanel m_Panel_Inventory;

    private Dictionary<LMHSceneGame.eGameMode, cDataSubUI> m_dictSubUI;

    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one other code reaches.
    /// </summary>
    public static LMHSubSceneGameUI Instance = null;
    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// When this scene is loaded by itself, it pulls the game scene in additively; when the game
    /// scene already exists, that scene is told this UI has finished loading.
    /// </summary>
    void Start()
    {
        if (LMHSceneGame.Instance == null)
        {
            PAPersistent.PALoadLevelAdditive(PAPersistent.eGameSceneType.v2Scene100_Game);
        }
        else
        {
            LMHSceneGame.Instance.OnLoadedSubSceneGameUI();
        }
    }

    /// <summary>
    /// Must run while LMHSceneGame.Instance exists, since both the reparenting and the reference
    /// fallbacks read from it.
    /// </summary>
    public void InitializeSubUI()
    {
        // The old root is looked up before reparenting; after the move, GetRoot would return the
        // game scene's root, and the Destroy below would remove that instead.
        GameObject go_root = NGUITools.GetRoot(m_GO_SubUI);
        m_GO_SubUI.transform.parent = LMHSceneGame.Instance.m_GO_SubUI.transform;
        m_GO_SubUI.transform.localScale = Vector3.one;
        Destroy(go_root);

        // References left unassigned in this scene fall back to the game scene's copies;
        // m_Inventory and m_CharacterStatus have no such fallback.
        if (m_Login == null)
            m_Login = LMHSceneGame.Instance.m_Login;

        if (m_Option == null)
            m_Option = LMHSceneGame.Instance.m_Option;

        if (m_Account == null)
            m_Account = LMHSceneGame.Instance.m_Account;

        if (m_TamGame == null)
            m_TamGame = LMHSceneGame.Instance.m_TamGame;

        if (m_LuckyPaper == null)
            m_LuckyPaper = LMHSceneGame.Instance.m_LuckyPaper;

        if (m_BossModeReady == null)
            m_BossModeReady = LMHSceneGame.Instance.m_BossModeReady;

        if (m_SkillBook == null)
            m_SkillBook = LMHSceneGame.Instance.m_SkillBook;

        if (m_NewSkillBook == null)
            m_NewSkillBook = LMHSceneGame.Instance.m_NewSkillBook;

        if (m_Blacksmith == null)
            m_Blacksmith = LMHSceneGame.Instance.m_Blacksmith;

        if (m_NewBlacksmith == null)
            m_NewBlacksmith = LMHSceneGame.Instance.m_NewBlacksmith;

        if (m_Tutorial == null)
            m_Tutorial = LMHSceneGame.Instance.m_Tutorial;

        // Rebuilt on every call; each of the eleven UIs must be non-null by now, because
        // cDataSubUI reads its transform to find the panel.
        m_dictSubUI = new Dictionary<LMHSceneGame.eGameMode, cDataSubUI>();
        m_dictSubUI.Add(LMHSceneGame.eGameMode.Login, new cDataSubUI(m_Login));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.Option, new cDataSubUI(m_Option));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.Account, new cDataSubUI(m_Account));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.TamGame, new cDataSubUI(m_TamGame));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.LuckyPaper, new cDataSubUI(m_LuckyPaper));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.BossModeReady, new cDataSubUI(m_BossModeReady));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.SkillBook, new cDataSubUI(m_SkillBook));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.NewSkillBook, new cDataSubUI(m_NewSkillBook));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.Blacksmith, new cDataSubUI(m_Blacksmith));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.NewBlacksmith, new cDataSubUI(m_NewBlacksmith));
        m_dictSubUI.Add(LMHSceneGame.eGameMode.Tutorial, new cDataSubUI(m_Tutorial));
        
        hideAllUI();
    }

    void hideAllUI()
    {
        setActiveMultiUsingUI( m_Inventory, false );
        setActiveMultiUsingUI( m_CharacterStatus, false );
        foreach (KeyValuePair<LMHSceneGame.eGameMode, cDataSubUI> _dataUI in m_dictSubUI)
        {
            _dataUI.Value.m_UIPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Example: switching from Login to Tutorial stops the Login UI and tells it Tutorial is next,
    /// then activates and starts Tutorial with Login as the previous mode. A mode with no entry,
    /// such as Battle_Normal, leaves every mapped panel hidden.
    /// </summary>
    public void ChangeGameMode(LMHSceneGame.eGameMode newGameMode, LMHSceneGame.eGameMode prevGameMode)
    {
        if (m_dictSubUI.ContainsKey(prevGameMode))
        {
            m_dictSubUI[prevGameMode].m_GameUI.StopLMHGameUI();
            m_dictSubUI[prevGameMode].m_GameUI.StopLMHGameUI_Next(newGameMode);
        }

        // The panel is switched on before the start calls, so they run with the UI's panel already
        // active.
        foreach (KeyValuePair<LMHSceneGame.eGameMode, cDataSubUI> _dataUI in m_dictSubUI)
        {
            if (_dataUI.Key == newGameMode)
            {
                _dataUI.Value.m_UIPanel.gameObject.SetActive(true);
                _dataUI.Value.m_GameUI.StartLMHGameUI();
                _dataUI.Value.m_GameUI.StartLMHGameUI_Prev(prevGameMode);
            }
            else
            {
                _dataUI.Value.m_UIPanel.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lets the current mode's UI handle the back button; modes without a mapped UI report false.
    /// </summary>
    public bool OnBackButtonPressed(LMHSceneGame.eGameMode currentGameMode)
    {
        if (m_dictSubUI.ContainsKey(currentGameMode))
        {
            return m_dictSubUI[currentGameMode].m_GameUI.OnBackButtonPressed();
        }

        return false;
    }

    /// <summary>
    /// Only the normal battle and boss-ready modes react to a player change; every other mode
    /// ignores it.
    /// </summary>
    public void ChangeCurrentPlayer( int nIdx )
    {
        switch ( LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Battle_Normal: LMHBattle.Instance.ChangeCurrentPlayer(nIdx); break;
            case LMHSceneGame.eGameMode.BossModeReady: m_BossModeReady.OnChangeCurrentPlayer(); break;
        }
    }

    /// <summary>
    /// Pairs a mode's UI with the UIPanel found upward from it once at construction; that panel is
    /// what gets shown and hidden.
    /// </summary>
    class cDataSubUI
    {
        public LMHGameUI m_GameUI;
        public UIPanel m_UIPanel;

        public cDataSubUI( LMHGameUI gameUI )
        {
            m_GameUI = gameUI;
            m_UIPanel = NGUITools.FindInParents<UIPanel>(gameUI.transform);
        }
    }

    /// <summary>
    /// Toggles the UIPanel found from the UI's transform upward; if none is found, nothing changes.
    /// </summary>
    void setActiveMultiUsingUI( LMHGameUI ui, bool bActive )
    {
        UIPanel _panel = NGUITools.FindInParents<UIPanel>(ui.transform);
        if (_panel != null)
        {
            _panel.gameObject.SetActive(bActive);
        }
    }

    public void ToggleCharacterStatus()
    {
        if ( m_CharacterStatus.IsOpened )
        {
            CloseCharacterStatus();
        }
        else
        {
            OpenCharacterStatus();
        }
    }

    /// <summary>
    /// Opening activates the panel before starting the UI, and closing stops the UI before
    /// deactivating it, so the UI only runs while its panel is active.
    /// </summary>
    public void OpenCharacterStatus()
    {
        setActiveMultiUsingUI( m_CharacterStatus, true );
        m_CharacterStatus.StartLMHGameUI();
    }

    public void CloseCharacterStatus()
    {
        m_CharacterStatus.StopLMHGameUI();
        setActiveMultiUsingUI(m_CharacterStatus, false);
    }

    public void SetVisibleInstantlyStatus( bool bVisible )
    {
        m_CharacterStatus.SetVisibleInstantly(bVisible);
    }

    /// <summary>
    /// Places and configures the inventory for the current mode before showing it; modes not listed
    /// below keep whatever position the panel last had.
    /// </summary>
    public void OpenInventory()
    {
        if(LMHSceneGame.Instance == null)
        {
            return;
        }

        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.None:
                return;
            // The Inventory component is looked up on the panel's first child; Unity's implicit
            // bool check skips the call when that component is absent.
            case LMHSceneGame.eGameMode.Blacksmith:                
                m_Panel_Inventory.transform.localPosition = new Vector3(0, 0, 0);
                if (m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>())
                    m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>().SetClipping_NormalView();
                break;
            case LMHSceneGame.eGameMode.NewBlacksmith:
                // Only the ItemList state raises the inventory to y 310 with list clipping; every
                // other state uses the origin with normal clipping.
                if (m_NewBlacksmith.CurrentState != LMHGameUI_NewBlacksmith.eBlacksmithMode.ItemList)
                {
                    m_Panel_Inventory.transform.localPosition = new Vector3(0, 0, 0);
                    if (m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>())
                        m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>().SetClipping_NormalView();
                }
                else
                {
                    m_Panel_Inventory.transform.localPosition = new Vector3(0, 310, 0);
                    if (m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>())
                        m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>().SetClipping_ListView();
                }
                break;
            // Boss-ready puts the inventory in normal mode with height 5 and raises it to y 140.
            case LMHSceneGame.eGameMode.BossModeReady:
                if (m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>())
                {
                    m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>().ChangeInventory_NormalMode();
                    m_Panel_Inventory.transform.GetChild(0).GetComponent<LMHGameUI_Inventory>().ChangeInventoryHeight(5);
                }
                m_Panel_Inventory.transform.localPosition = new Vector3(0f, 140f, 0f);
                break;
        }        

        setActiveMultiUsingUI( m_Inventory, true );
        m_Inventory.StartLMHGameUI();
    }

    /// <summary>
    /// Sets only the vertical offset and resets x and z to zero; for example, height 140 gives (0,
    /// 140, 0), as in boss-ready mode.
    /// </summary>
    public void UpdateInventoryPosition(float height)
    {
        m_Panel_Inventory.transform.localPosition = new Vector3(0, height, 0);
    }

    public void CloseInventory()
    {
        m_Inventory.StopLMHGameUI();
        setActiveMultiUsingUI(m_Inventory, false);
    }

    /// <summary>
    /// Shows or hides the inventory panel without calling StartLMHGameUI or StopLMHGameUI, unlike
    /// OpenInventory and CloseInventory.
    /// </summary>
    public void SetActiveInventory( bool bActive )
    {
        setActiveMultiUsingUI( m_Inventory, bActive );
    }

    /// <summary>
    /// Routes item details to the blacksmith or boss-ready UI by current mode; the new blacksmith
    /// and all other modes ignore the call.
    /// </summary>
    public void SetItemDetailInfo( ulong itemId )
    {
        switch (LMHSceneGame.Instance.CurrentGameMode)
        {
            case LMHSceneGame.eGameMode.Blacksmith:
                m_Blacksmith.SetItemDetailInfo(itemId);
                break;
            case LMHSceneGame.eGameMode.BossModeReady:
                m_BossModeReady.SetItemDetailInfo(itemId);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The count goes to the old or new blacksmith, whichever mode is current; other modes drop it.
    /// </summary>
    public void SetItemTotalCount( int nCount )
    {
        if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Blacksmith)
            m_Blacksmith.SetItemTotalCount(nCount);
        else if (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.NewBlacksmith)
            m_NewBlacksmith.SetItemTotalCount(nCount);
    }

    /// <summary>
    /// Reads from the old blacksmith UI whatever mode is active, as do SetMaterialItems and
    /// FinishEnchantMode.
    /// </summary>
    public LMHGameUI_Blacksmith.eSmithMode GetInventorySmithMode()
    {
        return m_Blacksmith.CurSmithMode;
    }

    public void SetMaterialItems( List<LMHInvenUI.MatItemInfo> matItemInfoList )
    {
        m_Blacksmith.SetMateiralItems( matItemInfoList );
    }

    public void FinishEnchantMode()
    {
        m_Blacksmith.FinishEnchantMode();
    }

    /// <summary>
    /// Loaded user settings are forwarded only to the boss-ready UI.
    /// </summary>
    public void OnLoadUserSettingComplete(dranotra.UserSetting userSetting)
    {
        m_BossModeReady.OnLoadUserSettingComplete(userSetting);
    }
}
