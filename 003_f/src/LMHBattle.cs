/*
 * Runs the 2D battle scene as a single MonoBehaviour: it loads the player, effect, map and enemy
 * asset bundles through chained asynchronous callbacks, and it switches between no battle, normal
 * battle and boss battle. When the game mode changes, the battle state is torn down and rebuilt. A
 * map bundle is requested, and its callback spawns the enemies; the last enemy callback resets the
 * battle UI and reports completion to LMHSceneGame. While a battle is active, LateUpdate keeps the
 * battle root centred on the current player, forwards touch input to that player and re-sorts
 * every sprite in m_SortList to assign draw depths. m_SortList is the shared registry that the
 * spatial queries, spawn placement and controller broadcasts all scan, so every character and
 * background object must be added to it when created and removed from it when destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using dranotra;
using f;

public class LMHBattle : MonoBehaviour {
	/// <summary>
	/// Battle state kept in m_BattleMode. None means the battle and UI roots are inactive, and
	/// LateUpdate does nothing.
	/// </summary>
	public enum eBattleMode {
		None,
		NormalBattle,
		BossBattle,
	}
	/// <summary>
	/// Kind reported by each ILMHSpriteSort entry. The lookup methods use it to filter m_SortList
	/// to enemies, background objects or players.
	/// </summary>
	public enum eSpriteType {
		BgObject,
		Effect,
		Enemy,
		Player
	}
	/// <summary>
	/// Touch phase handed to the current player each LateUpdate. OnPress sets Down or Up, and
	/// LateUpdate then advances Down to Pressing and Up to None after delivering it once.
	/// </summary>
	public enum eTouchState{
		None,
		Down,
		Pressing,
		Up,
	}
	[Serializable]
	public class cNormalModeMonster {
		public int              m_StageID;
		public int              m_MapID;
		public List<int>        m_MonsterIDs;
	}
	[Serializable]
	public class cInGameUI {
		public GameObject       m_GO_MoveTargetMark;
		public GameObject       m_GO_Cursor;
		public GameObject       m_GO_AttackTargetMark;
		public GameObject       m_GO_LastAttackTargetMark;
		
		public string           m_PrefName_RALTENOREffect_Missile;
		public string           m_PrefName_RALTENOREffect_Burst;
		public string           m_PrefName_RALTENOREffect_Buff;
		public string           m_PrefName_RALTENOREffect_Custom_Blizzard;
		public string           m_PrefName_RALTENOREffect_Custom_Earthquake;
		public string           m_PrefName_RALTENOREffect_Custom_ThunderStorm;
		public string           m_PrefName_RALTENOREffect_Custom_VampiricTouch;
		public string           m_PrefName_RALTENOREffect_Custom_Hellfire;
		
		public LMHDamageText    m_GO_DamageText;
		public LMHGetItem       m_GO_GetItem;
	}
	
	/// <summary>
	/// Set in Awake and cleared in DestroyAllResources, so other classes reach the battle through
	/// this static reference.
	/// </summary>
	public static LMHBattle     Instance;
	
	private eBattleMode         m_BattleMode;
	/// <summary>
	/// True while a mode switch is waiting for its asynchronous loads. It pauses LateUpdate and
	/// makes the three target-mark methods ignore calls.
	/// </summary>
	private bool                m_bChangingBattleMode;
	/// <summary>
	/// Only updated when entering Normal or Boss mode, so a pass through None keeps the previous
	/// battle mode for the reuse check in changeBattleMode.
	/// </summary>
	private eBattleMode         m_prevBattleMode;
	
	public Camera               m_BattleCamera;
	public GameObject           m_GO_Battle;
	public GameObject           m_GO_UI;
	public GameObject           m_GO_Bg;
	public UILabel              m_UILabel_AccountRemainTime;
	public PhysicsMaterial2D    m_PhysicsMaterial2D;
	/// <summary>
	/// Spawn rectangle for normal-mode enemies. Boss enemies use map zone rectangles instead.
	/// </summary>
	public Rect                 m_Rect_Map;
	private string              m_strMapFileName = string.Empty;
	
	/// <summary>
	/// Vertical squash between logical positions and displayed positions. Logical y is multiplied
	/// by 0.6 when placed on screen and divided by it when a touch is mapped back; for example, a
	/// logical y of 500 is drawn at 300.
	/// </summary>
	public static float         m_fMapAspectRatio = 0.6f;
	/// <summary>
	/// World units per game meter. Sight, skill radius and patrol ranges given in meters are
	/// multiplied by 40; for example, 3 meters is 120 units.
	/// </summary>
	public static float         m_OneMeter = 40.0f;
	
	public GameObject           m_GO_Players;
	public GameObject           m_GO_Enemies;
	/// <summary>
	/// Always three entries after the player bundle loads, indexed by character slot 0 to 2.
	/// Inactive players stay in this list.
	/// </summary>
	private List<LMHCharacter>  m_PlayerList = new List<LMHCharacter>();
	public List<LMHCharacter>   EnemyCharacters {
		get { return this.m_EnemyList; }
	}
	private List<LMHCharacter>  m_EnemyList = new List<LMHCharacter>();
	/// <summary>
	/// Number of enemies requested each time the normal-mode map finishes loading.
	/// </summary>
	public int                  m_EnemyCountOfNormalMode;
	public List<cNormalModeMonster>     m_listNormalModemonster;
	
	/// <summary>
	/// Every character and background object that takes part in depth sorting and spatial queries.
	/// Any object destroyed elsewhere must also be removed here.
	/// </summary>
	private List<ILMHSpriteSort>    m_SortList = new List<ILMHSpriteSort>();
	public List<ILMHSpriteSort>     SpriteSortList { get { return this.m_SortList; } }
	
	public LMHCharacter         CurrentPlayerCharacter { get; set; }
	/// <summary>
	/// Progress of the eased camera pan after a player change, from 0 to 1. A negative value means
	/// no pan is running and the camera snaps to the player.
	/// </summary>
	private float               m_fCharacterChangingTime = -1.0f;
	/// <summary>
	/// Battle root position at the moment the pan started. It is the start point of the
	/// interpolation.
	/// </summary>
	private Vector3             m_vecCharacterChangingStartPosition = Vector3.zero;
	
	public cInGameUI            m_InGameUI;
	
	/// <summary>
	/// Holds the effect sprite bundle so its sprite dictionary can be served by
	/// GetEffectSpriteDictionary after loading.
	/// </summary>
	private LMHAssetBundleData  m_AssetBundleData_EffectSprite;
	private GameObject          m_Pref_RALTENOREffect_Missile;
	private GameObject          m_Pref_RALTENOREffect_Burst;
	private GameObject          m_Pref_RALTENOREffect_Buff;
	private GameObject          m_Pref_RALTENOREffect_Custom_Blizzard;
	private GameObject          m_Pref_RALTENOREffect_Custom_Earthquake;
	private GameObject          m_Pref_RALTENOREffect_Custom_ThunderStorm;
	private GameObject          m_Pref_RALTENOREffect_Custom_VampiricTouch;
	private GameObject          m_Pref_RALTENOREffect_Custom_Hellfire;
	
	public LMHBattleUI_Normal   m_BattleUI_Normal;
	public LMHBattleUI_Boss     m_BattleUI_Boss;
	
	public UIPanel              m_UIPanel_LevelUP;
	public GameObject           m_GO_LevelUP;
	public LMUIButtonMessage    m_ButtonMessage_CloseLevelUP;
	public UILabel              m_UILabel_LevelUP_PrevLevel;
	public UILabel              m_UILabel_LevelUP_PrevMP;
	public UILabel              m_UILabel_LevelUP_NextLevel;
	public UILabel              m_UILabel_LevelUP_NextMP;
	
	public GameObject           m_GO_ToastMessage;
	public TweenAlpha           m_TweenAlpha_ToastMessage;
	public UILabel              m_UILabel_ToastMessage;
	
	public LMHEmitter           m_Emitter;
	public LMHEmitter2          m_Emitter2;
	public AudioClip            m_AudioClip_Firework;
	public AudioClip            m_AudioClip_TamDrop;
	
	public UIPanel              m_Panel_Debug;
	public UILabel              m_UILabel_Debug;
	public UIInput              m_UIInput_Debug;
	
	private LMHMap              m_Map;
	
	private eTouchState         m_TouchState;
	private Vector3             m_vecCurrentTouchPos = Vector3.zero;
	private LMHCharacter        m_selectedCharacter;
	
	/// <summary>
	/// Boss-mode bundle callbacks still outstanding. When it reaches zero, the boss battle UI is
	/// started.
	/// </summary>
	private int                 m_nNumLoadingUnits = 0;
	/// <summary>
	/// Maps a boss group ID to the first enemy spawned in that group, so later members of the group
	/// spawn around it. It is cleared before and after each boss spawn pass.
	/// </summary>
	private Dictionary< uint,LMHCharacter > m_dictBossGroupMainCharacter = new Dictionary<uint, LMHCharacter>();
	
	/// <summary>
	/// Normal-mode enemy loads still outstanding. The count is reduced for IDs missing from the
	/// enemy table, and it is decremented per callback.
	/// </summary>
	private int                 m_nNormalMode_NumCreatingEnemies = 0;
	
	/// <summary>
	/// Base scale of the attack target mark after the aspect squash. ShowAttackTargetMark starts
	/// the mark at twice this scale and shrinks it back to it.
	/// </summary>
	private Vector3             m_vecAttackTargetmarkScale = Vector3.one;
	
	// Use this for initialization
	void Awake() {
		Instance = this;
	}
	
	/// <summary>
	/// Entry point that resets the on-screen marks and hides the battle, then starts the load
	/// chain. The chain is player bundle, then effect sprites and effect prefabs, then
	/// LMHSceneGame.OnBattleStartCompleted.
	/// </summary>
	public void BattleStart() {
		// Squashes only the y axis of the marks by the map aspect ratio, so they lie flat on the
		// 0.6-scaled ground.
		Vector3 vecChangedScale = new Vector3( 1.0f,LMHBattle.m_fMapAspectRatio,1.0f );
		
		this.m_InGameUI.m_GO_MoveTargetMark.GetComponentInChildren<SpriteRenderer>().transform.localScale = vecChangedScale;
		this.m_InGameUI.m_GO_LastAttackTargetMark.transform.localScale = vecChangedScale;
		this.m_InGameUI.m_GO_AttackTargetMark.transform.localScale = vecChangedScale;
		this.m_vecAttackTargetmarkScale = vecChangedScale;
		
		this.HideMoveTargetMark();
		this.HideCursor();
		// Clears any selection outline and parks the attack marks before the battle is hidden.
		this.ShowSelectTargetMark( null );
		this.ShowAttackTargetMark( null );
		this.ShowLastAttackTargetMark( null );
		
		// The templates stay inactive so clones start from them. Because they are inactive, they
		// are also not found by the FindObjectsOfType sweep in destroyAllDamageTexts.
		this.m_InGameUI.m_GO_DamageText.gameObject.SetActive( false );
		this.m_InGameUI.m_GO_GetItem.gameObject.SetActive( false );
		
		this.m_GO_ToastMessage.SetActive( false );
		
		this.m_BattleMode = eBattleMode.None;
		this.m_prevBattleMode = eBattleMode.None;
		
		this.m_GO_Battle.SetActive( false );
		this.m_GO_UI.SetActive( false );
		this.m_Panel_Debug.gameObject.SetActive( false );
		
		// 캐릭터 초기화
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( PartitionEditor.OpenAspect( 13059),onPlayerPrefLoadAssetBundleComplete,0);
	}
	
	/// <summary>
	/// Builds all three player characters from the single player bundle. Slot 0 is at the origin,
	/// and slots 1 and 2 sit 400 units left and right and 400 units below it. Each player gets a
	/// normal-mode controller before the effect loads are requested.
	/// </summary>
	void onPlayerPrefLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nUserKey ) {
		for( int i = 0; i < 3; i++ ) {
			GameObject goPlayer = Instantiate( loadedAssetBundle.m_AssetBundle.mainAsset ) as GameObject;
			goPlayer.name = PartitionEditor.OpenAspect( 13096) + i;
			goPlayer.transform.parent = this.m_GO_Players.transform;
			goPlayer.transform.localScale = Vector3.one;
			switch( i ) {
				case 0: {
						goPlayer.transform.localPosition = Vector3.zero;
						break;
					}
				case 1: {
						goPlayer.transform.localPosition = new Vector3( -400.0f,-400.0f,0.0f );
						break;
					}
				case 2: {
						goPlayer.transform.localPosition = new Vector3( 400.0f,-400.0f,0.0f );
						break;
					}
			}
			
			LMHCharacter character = goPlayer.GetComponent<LMHCharacter>();
			
			this.m_PlayerList.Add( character );
			this.m_SortList.Add( character );
			
			// The slot index is passed in, so each of the three copies of the same prefab is set
			// up as a different player slot.
			character.InitializePlayer( i,loadedAssetBundle );
			
			if( i == 0 ) {
				character.m_ShowDebug = true;
			}
			
			LMHController playerController = new LMHController_PlayerNormalMode();
			playerController.Initialize( character );
			
			character.SetController( playerController );
		}
		
		// 이펙트 스프라이트 로드
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( PartitionEditor.OpenAspect( 13111),onEffectSpriteLoadAssetBundleComplete,1);
		// 이펙트 펜프리팹 로드
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Missile,this.onEffectPrefLoadAssetBundleComplete,1 );
		// All eight effect prefab requests share one callback, which tells the results apart by
		// file name.
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Burst,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Buff,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Blizzard,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Earthquake,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_ThunderStorm,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_VampiricTouch,this.onEffectPrefLoadAssetBundleComplete,1 );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Hellfire,this.onEffectPrefLoadAssetBundleComplete,1 );
	}
	/// <summary>
	/// Stores the effect sprite bundle and gives the damage-text template its reflect and resist
	/// sprites, so every later damage-text clone inherits them.
	/// </summary>
	void onEffectSpriteLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nUserKey ) {
		this.m_AssetBundleData_EffectSprite = loadedAssetBundle;
		
		this.m_InGameUI.m_GO_DamageText.m_SpriteRenderer_DamageReflect.sprite = this.m_AssetBundleData_EffectSprite.m_dictSprites[PartitionEditor.OpenAspect( 13178)];
		this.m_InGameUI.m_GO_DamageText.m_SpriteRenderer_DamageResist.sprite = this.m_AssetBundleData_EffectSprite.m_dictSprites[PartitionEditor.OpenAspect( 13203)];
	}
	public Dictionary<string, Sprite> GetEffectSpriteDictionary() {
		return this.m_AssetBundleData_EffectSprite.m_dictSprites;
	}
	
	/// <summary>
	/// Matches the loaded bundle's file name against the eight configured prefab names and keeps
	/// its main asset. The first matching name wins.
	/// </summary>
	void onEffectPrefLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nUserKey ) {
		if( !bSuccess ) {
			Debug.LogError( PartitionEditor.OpenAspect( 13226) );
			return;
		}
		
		if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Missile ) {
			this.m_Pref_RALTENOREffect_Missile = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Burst ) {
			this.m_Pref_RALTENOREffect_Burst = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Buff ) {
			this.m_Pref_RALTENOREffect_Buff = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Blizzard ) {
			this.m_Pref_RALTENOREffect_Custom_Blizzard = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Earthquake ) {
			this.m_Pref_RALTENOREffect_Custom_Earthquake = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_ThunderStorm ) {
			this.m_Pref_RALTENOREffect_Custom_ThunderStorm = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_VampiricTouch ) {
			this.m_Pref_RALTENOREffect_Custom_VampiricTouch = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
		}else if( loadedAssetBundle.m_strFilename == this.m_InGameUI.m_PrefName_RALTENOREffect_Custom_Hellfire ) {
			// Battle-start completion is reported from the Hellfire branch only. It fires when
			// this bundle's callback arrives, whatever the state of the other seven effect loads.
			this.m_Pref_RALTENOREffect_Custom_Hellfire = loadedAssetBundle.m_AssetBundle.mainAsset as GameObject;
			
			LMHSceneGame.Instance.OnBattleStartCompleted();
		}
	}
	
	/// <summary>
	/// Drops the data tables and the static instance. Nothing in this class calls it.
	/// </summary>
	void DestroyAllResources() {
		LMHDataTableManager.Instance.DestroyDataTables();
		
		LMHBattle.Instance = null;
	}
	
	/// <summary>
	/// Removes the map's background objects from m_SortList before destroying the map, so that
	/// depth sorting and spatial queries never touch destroyed objects. It then releases the map
	/// bundle.
	/// </summary>
	public void destroyMap() {
		if( this.m_Map == null ) {
			// 이미 파괴되었거나 만들어지지 않음.
			return;
		}
		// Collects the background objects under m_GO_Bg as a whole, the same way
		// onMapLoadAssetBundleComplete registered them.
		foreach( LMHBgObject bg in this.m_GO_Bg.GetComponentsInChildren<LMHBgObject>() ) {
			this.m_SortList.Remove( bg );
		}
		Destroy( this.m_Map.gameObject );
		
		LMHAssetBundleManager.Instance.DeleteAssetBundle( this.m_strMapFileName );
		this.m_strMapFileName = string.Empty;
	}
	/// <summary>
	/// Full teardown of one character. It unregisters the character from the enemy and sort lists,
	/// lets it free its own resources, destroys its GameObject and releases one reference to its
	/// prefab bundle.
	/// </summary>
	public void DestroyCharacter( LMHCharacter characterToDestroy ) {
		// Read before the object is destroyed, because the bundle is released after Destroy.
		string strRemoveingFileName = characterToDestroy.PrefFileName;
		if( this.m_EnemyList.Contains( characterToDestroy ) ) {
			this.m_EnemyList.Remove( characterToDestroy );
		}
		this.m_SortList.Remove( characterToDestroy );
		characterToDestroy.DestroyAllResources();
		GameObject.Destroy( characterToDestroy.gameObject );
		LMHAssetBundleManager.Instance.DeleteAssetBundle( strRemoveingFileName );
	}
	public void DestroyAllEnemies() {
		// LMHBattle에서 갖고있는 캐릭터
		LMHCharacter[] toDelete = this.m_EnemyList.ToArray();
		foreach( LMHCharacter characterToDelete in toDelete ) {
			this.DestroyCharacter( characterToDelete );
		}
		this.m_EnemyList.Clear();
	}
	
	/// <summary>
	/// Destroys every active damage-text and item popup in the scene. FindObjectsOfType skips
	/// inactive objects, so the inactive templates in m_InGameUI survive.
	/// </summary>
	private void destroyAllDamageTexts() {
		foreach( LMHDamageText dmgText in LMHDamageText.FindObjectsOfType<LMHDamageText>() ) {
			GameObject.Destroy( dmgText.gameObject );
		}
		
		foreach( LMHGetItem getItem in LMHGetItem.FindObjectsOfType<LMHGetItem>() ) {
			GameObject.Destroy( getItem.gameObject );
		}
	}
	
	/// <summary>
	/// Maps a scene-wide game mode onto a battle mode. Every non-battle mode shuts the battle down.
	/// It then hides any toast, routes unhandled touches, and picks the music.
	/// </summary>
	public void ChangeGameMode( LMHSceneGame.eGameMode newGameMode ) {
		switch( newGameMode ) {
			case LMHSceneGame.eGameMode.None:
			case LMHSceneGame.eGameMode.Login:
			case LMHSceneGame.eGameMode.Option:
			case LMHSceneGame.eGameMode.Tutorial:
			case LMHSceneGame.eGameMode.Account:
			case LMHSceneGame.eGameMode.TamGame:
			case LMHSceneGame.eGameMode.LuckyPaper:
			case LMHSceneGame.eGameMode.BossModeReady:
			case LMHSceneGame.eGameMode.SkillBook:
			case LMHSceneGame.eGameMode.Blacksmith:
			case LMHSceneGame.eGameMode.NewBlacksmith:
			case LMHSceneGame.eGameMode.NewSkillBook: {
					this.changeBattleMode( eBattleMode.None );
					break;
				}
			case LMHSceneGame.eGameMode.Battle_Normal: {
					this.changeBattleMode( eBattleMode.NormalBattle );
					break;
				}
			case LMHSceneGame.eGameMode.Battle_Boss: {
					this.changeBattleMode( eBattleMode.BossBattle );
					break;
				}
		}
		this.OnCompleteToastMessage();
		if( this.m_BattleMode == eBattleMode.None ) {
			this.m_TouchState = eTouchState.None;
			// With the battle off, UICamera receives no fall-through target, so OnPress and OnDrag
			// here stop getting touches. In battle, unhandled touches fall through to this object.
			UICamera.fallThrough = null;
		}else {
			this.m_TouchState = eTouchState.None;
			UICamera.fallThrough = base.gameObject;
		}
		
		// Boss battles play the battle track; every other mode, including normal battle, plays the
		// main track.
		if( this.m_BattleMode == eBattleMode.BossBattle ) {
			PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Battle );
		}else {
			PASoundManager.Instance.ChangeBgm( PASoundManager.eBgmType.Main );
		}
	}
	
	/// <summary>
	/// Switches battle mode, clears the marks, hides the level-up panel and sets
	/// m_bChangingBattleMode. Switching to None finishes at once. Normal and Boss finish later in
	/// OnCompleteStartNormalUI or in the last boss-unit callback, which clear the flag.
	/// </summary>
	private void changeBattleMode( eBattleMode battleMode ) {
		eBattleMode prevBattleMode = this.m_BattleMode;
		this.m_BattleMode = battleMode;
		
		// These run before the flag is raised below, so they clear the marks unless a previous
		// switch is still pending.
		this.HideMoveTargetMark();
		this.HideCursor();
		this.ShowSelectTargetMark( null );
		this.ShowAttackTargetMark( null );
		this.ShowLastAttackTargetMark( null );
		
		this.m_UIPanel_LevelUP.gameObject.SetActive( false );
		this.m_UIPanel_LevelUP.alpha = 0.0f;
		
		this.m_bChangingBattleMode = true;
		
		if( this.m_BattleMode == eBattleMode.None ) {
			if( prevBattleMode == eBattleMode.NormalBattle ) {
				this.m_BattleUI_Normal.HideUI();
			}else if( prevBattleMode == eBattleMode.BossBattle ) {
				this.m_BattleUI_Boss.HideUI();
			}
			
			this.m_GO_Battle.SetActive( false );
			this.m_GO_UI.SetActive( false );
			
			this.m_bChangingBattleMode = false;
		}else if( this.m_BattleMode == eBattleMode.NormalBattle ) {
			this.m_GO_Battle.SetActive( true );
			this.m_GO_UI.SetActive( true );
			
			// Enemies are rebuilt when arriving from a different battle mode or when none are
			// left. For example, Normal then None then Normal keeps m_prevBattleMode as
			// NormalBattle and reuses the existing enemies, only restarting the UI.
			if( this.m_prevBattleMode != eBattleMode.NormalBattle ) {
				this.remakeEnemies_NormalMode();
			}else {
				if( this.m_EnemyList.Count <= 0 ) {
					this.remakeEnemies_NormalMode();
				}else {
					this.ResetUI_NormalBattle();
				}
			}
			
			this.m_prevBattleMode = this.m_BattleMode;
		}else if( this.m_BattleMode == eBattleMode.BossBattle ) {
			this.m_GO_Battle.SetActive( true );
			this.m_GO_UI.SetActive( true );
			// Boss battles always rebuild, because the stage comes from the latest boss-stage
			// network data.
			this.remakeEnemies_BossMode();
			this.m_prevBattleMode = this.m_BattleMode;
		}
		
		// The remaining-time label cycle runs only while a battle mode is active.
		if( this.m_BattleMode == eBattleMode.None ) {
			this.closeShowAccountRemainTime();
		}else {
			this.restartShowAccountRemainTime();
		}
	}
	
	/// <summary>
	/// Starts the normal battle UI. The players are activated later, in OnCompleteStartNormalUI.
	/// </summary>
	private void ResetUI_NormalBattle() {
		this.m_BattleUI_Normal.StartUI();
		this.m_BattleUI_Boss.HideUI();
	}
	/// <summary>
	/// Finishes entering normal mode. It selects the last-used player, equips the default weapon,
	/// shows as many player slots as the account has characters, activates all enemies, and then
	/// clears the mode-change flag. For example, with 2 characters, slots 0 and 1 are shown and
	/// slot 2 is disabled and removed from sorting.
	/// </summary>
	public void OnCompleteStartNormalUI() {
		this.ChangeCurrentPlayer( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() );
		
		// 전장에선 초기무기를 선택해 줌
		PAGameDataManager.instance.GetCurrentAccount().AccountInventory.SetCurrentEquippedWeapon( 0uL );
		
		for( int i = 0; i < 3; i++ ) {
			if( i < PAGameDataManager.instance.GetCurrentAccount().GetCharacterCount() ) {
				this.m_PlayerList[ i ].gameObject.SetActive( true );
				// Guards against duplicates, because a player may still be in m_SortList from an
				// earlier pass.
				if( !this.m_SortList.Contains( this.m_PlayerList[i] ) ) {
					this.m_SortList.Add( this.m_PlayerList[i] );
				}
				
				this.m_BattleUI_Boss.m_BuffIconManager.ClearIcons();
				
				// 사냥패시브와 무기 공격력 반영
				this.m_PlayerList[ i ].CharacterStatus.SetPlayerPassiveSkillAndWeaponStatus();
			}else {
				this.m_PlayerList[ i ].DisableCharacter();
				this.m_PlayerList[ i ].gameObject.SetActive( false );
				if( this.m_SortList.Contains( this.m_PlayerList[i] ) ) {
					this.m_SortList.Remove( this.m_PlayerList[i] );
				}
			}
		}
		
		// Enemies are created inactive by the load callbacks and only appear here, once the UI is
		// ready.
		foreach( LMHCharacter enemy in this.m_EnemyList ) {
			enemy.gameObject.SetActive( true );
		}
		
		this.m_bChangingBattleMode = false;
		LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
	}
	
	/// <summary>
	/// Finishes entering boss mode. Only the last-selected character slot is active and sorted; the
	/// other two slots are hidden and removed from m_SortList. The boss UI then sets up monster
	/// visibility and the mission.
	/// </summary>
	private void ResetUI_BossBattle() {
		this.ChangeCurrentPlayer( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() );
		
		this.m_BattleUI_Normal.HideUI();
		this.m_BattleUI_Boss.StartUI();
		
		for( int i = 0; i < 3; i++ ) {
			if( i == PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() ) {
				this.m_PlayerList[ i ].gameObject.SetActive( true );
				if( !this.m_SortList.Contains( this.m_PlayerList[i] ) ) {
					this.m_SortList.Add( this.m_PlayerList[i] );
				}
				
				this.m_BattleUI_Boss.m_BuffIconManager.ClearIcons();
				
				this.m_PlayerList[ i ].CharacterStatus.SetPlayerPassiveSkillAndWeaponStatus();
			}else {
				this.m_PlayerList[ i ].gameObject.SetActive( false );
				if( this.m_SortList.Contains( this.m_PlayerList[i] ) ) {
					this.m_SortList.Remove( this.m_PlayerList[i] );
				}
			}
		}
		
		this.m_BattleUI_Boss.ShowAndHideMonsters();
		this.m_BattleUI_Boss.MakeBattleMission();
	}
	
	/// <summary>
	/// Picks the normal-mode spawn table whose stage ID matches the boss stage setting read from
	/// the boss UI. Without a match, the first table is used, so the list must hold at least one
	/// entry.
	/// </summary>
	private cNormalModeMonster getNormalModeMonster() {
		cNormalModeMonster retMonster = this.m_listNormalModemonster.Find( obj=>obj.m_StageID == this.m_BattleUI_Boss.GetLatestBossStageUserSetting() );
		if( retMonster == null ) {
			// 설정 없음
			return this.m_listNormalModemonster[0];
		}else {
			return retMonster;
		}
	}
	
	/// <summary>
	/// Clears the current map, enemies and popups, then resets the three players to their starting
	/// spots with normal-mode controllers. It then requests the map, whose callback spawns the
	/// enemies.
	/// </summary>
	private void remakeEnemies_NormalMode() {
		PAGlobalUI.Instance.ShowLoadingIcon();
		
		this.destroyMap();
		this.DestroyAllEnemies();
		this.destroyAllDamageTexts();
		
		for( int i = 0; i < 3; i++ ) {
			LMHCharacter character = this.m_PlayerList[i];
			character.ResetCharacter();
			switch( i ) {
				case 0: {
						character.transform.localPosition = Vector3.zero;
						break;
					}
				case 1: {
						character.transform.localPosition = new Vector3( -400.0f,-400.0f,0.0f );
						break;
					}
				case 2: {
						character.transform.localPosition = new Vector3( 400.0f,-400.0f,0.0f );
						break;
					}
			}
			
			// Replaces only a controller of another type, such as the manual boss controller set
			// by remakeEnemies_BossMode.
			if( !(character.GetController() is LMHController_PlayerNormalMode) ) {
				LMHController playerController = new LMHController_PlayerNormalMode();
				playerController.Initialize( character );
				
				character.SetController( playerController );
			}
			
			// Players stay hidden until OnCompleteStartNormalUI shows the slots the account owns.
			character.gameObject.SetActive( false );
		}
		
		// 맵생성
		this.createMap( (uint)this.getNormalModeMonster().m_MapID );
	}
	
	/// <summary>
	/// Boss-mode counterpart of remakeEnemies_NormalMode. Only the selected slot is reset to the
	/// origin and gets a manual boss controller; its final position is set once the map's zones are
	/// known.
	/// </summary>
	private void remakeEnemies_BossMode() {
		PAGlobalUI.Instance.ShowLoadingIcon();
		
		this.destroyMap();
		this.DestroyAllEnemies();
		this.destroyAllDamageTexts();
		
		for( int i = 0; i < 3; i++ ) {
			LMHCharacter character = this.m_PlayerList[i];
			character.ResetCharacter();
			if( i == PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() ) {
				character.transform.localPosition = Vector3.zero;
				
				LMHController playerController = new LMHController_PlayerBossMode_Manual();
				playerController.Initialize( character );
				
				character.SetController( playerController );
			}
			
			character.gameObject.SetActive( false );
		}
		
		// 맵생성
		InstanceBossStage bossStage = PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage();
		this.createMap( bossStage.map_number );
	}
	
	/// <summary>
	/// Builds the map bundle name from a format string and the map number. Mode-specific spawning
	/// happens in the callback.
	/// </summary>
	private void createMap( uint uiMapNumber ) {
		string strMapPrefName = string.Format( PartitionEditor.OpenAspect( 13317),uiMapNumber );
		LMHAssetBundleManager.Instance.RequestLoadAssetBundle( strMapPrefName,this.onMapLoadAssetBundleComplete,0 );
	}
	
	/// <summary>
	/// Instantiates the map under m_GO_Bg, registers its background objects for sorting, adopts its
	/// sky colour, and then spawns enemies for the current mode.
	/// </summary>
	void onMapLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nArg ) {
		GameObject goMap = Instantiate( loadedAssetBundle.m_AssetBundle.mainAsset ) as GameObject;
		goMap.transform.parent = this.m_GO_Bg.transform;
		goMap.transform.localScale = Vector3.one;
		goMap.transform.localPosition = Vector3.zero;
		// Registers every LMHBgObject under m_GO_Bg; destroyMap removes the same set before the
		// map is destroyed.
		foreach( LMHBgObject bg in this.m_GO_Bg.GetComponentsInChildren<LMHBgObject>() ) {
			this.m_SortList.Add( bg );
		}
		this.m_Map = goMap.GetComponent<LMHMap>();
		this.m_strMapFileName = strFileName;
		
		this.m_BattleCamera.backgroundColor = this.m_Map.m_ColorSky;
		
		if( this.m_BattleMode == eBattleMode.NormalBattle ) {
			this.createNormalModeEnemy( this.m_EnemyCountOfNormalMode );
		}else if( this.m_BattleMode == eBattleMode.BossBattle ) {
			InstanceBossStage bossStage = PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage();
			// Shuffles the map's zones using the boss stage's division values before any zone
			// rectangle is read, so the player and enemy zones follow the shuffled layout.
			this.m_Map.ShuffleMapZone( (int)bossStage.devied_x,(int)bossStage.devied_y );
			
			LMHCharacter tmpBossModePlayer = this.m_PlayerList[ PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() ];
			// The boss-mode player spawns at the centre of zone 1.
			tmpBossModePlayer.SetSpawnArea( this.m_Map.GetZoneRect( 1 ) );
			Rect tmpSpawnArea = tmpBossModePlayer.GetSpawnArea();
			Vector3 vecPlayerPos = new Vector3( tmpSpawnArea.center.x,tmpSpawnArea.center.y,0.0f );
			tmpBossModePlayer.transform.localPosition = vecPlayerPos;
			
			this.createBossModeEnemy();
		}
	}
	
	/// <summary>
	/// Requests one bundle per boss-stage monster entry and counts each request in
	/// m_nNumLoadingUnits. Entries without an enemy table record are reported to the message box
	/// and not counted, so they never hold up completion.
	/// </summary>
	private void createBossModeEnemy() {
		this.m_dictBossGroupMainCharacter.Clear();
		
		for( int i = 0; i < PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage().monster.Count; i++ ) {
			InstanceBossStageMonster monster = PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage().monster[ i ];
			
			LMHDataTable_Enemy.LMHEnemyData enemyData = LMHDataTableManager.Instance.EnemyTable.GetEnemyData( monster.monster_id );
			if( enemyData != null ) {
				string strPrefName = enemyData.m_PREFNAME;
				Debug.Log( string.Format( PartitionEditor.OpenAspect( 13350), i,monster.monster_id,enemyData.m_NAME,strPrefName,monster.hunting_point,monster.zone ) );
				if( monster.item_in_loot != null ) {
					Debug.Log( PartitionEditor.OpenAspect( 13558) + monster.item_in_loot.item_id.ToString() );
					Debug.Log( PartitionEditor.OpenAspect( 13621) + monster.item_in_loot.item_name_id.ToString() );
					Debug.Log( PartitionEditor.OpenAspect( 13694) + monster.item_in_loot.item_amount.ToString() );
				}
				
				// The entry index is passed as the user key, so the callback can look the entry up
				// again in the boss stage's monster list.
				LMHAssetBundleManager.Instance.RequestLoadAssetBundle( strPrefName,this.onBossModeUnitLoadAssetBundleComplete,i );
				this.m_nNumLoadingUnits++;
			}else {
				PAGlobalUI.Instance.m_Messagebox.AddLogMessage( PartitionEditor.OpenAspect( 13765) + monster.monster_id.ToString() );
			}
		}
	}
	/// <summary>
	/// Spawns monster.count copies of one boss-stage entry from its loaded bundle. Each copy gets
	/// its zone, group placement, boss flags, reward share and enemy controller. The last callback
	/// to arrive starts the boss UI and reports completion.
	/// </summary>
	void onBossModeUnitLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nMonsterIdx ) {
		if( bSuccess ) {
			InstanceBossStage bossStage = PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage();
			InstanceBossStageMonster monster = bossStage.monster[ nMonsterIdx ];
			
			int nItemGenIdx = -1;
			if( monster.item_in_loot != null ) {
				// Picks which copy carries the loot. Random.Range with integers excludes the upper
				// bound, so for a count of 3 the index is 0, 1 or 2.
				nItemGenIdx = UnityEngine.Random.Range( 0,(int)monster.count );
			}
			
			if( monster.count > 1 ) {
				// Adds count-1 references, so that the single load plus the extra references match
				// the one DeleteAssetBundle call each copy makes in DestroyCharacter.
				LMHAssetBundleManager.Instance.AddAssetBundleRefCount( strFileName,(int)(monster.count-1) );
			}
			
			for( int i = 0; i < monster.count; i++ ) {
				GameObject goEnemy = Instantiate( loadedAssetBundle.m_AssetBundle.mainAsset ) as GameObject;
				LMHCharacter enemy = goEnemy.GetComponent<LMHCharacter>();
				enemy.InitializeEnemy( monster.monster_id,loadedAssetBundle );
				
				enemy.CharacterStatus.BossGroup = monster.boss_group_id;
				
				enemy.SetSpawnArea( this.m_Map.GetZoneRect( (int)monster.zone ) );
				// The name uses the enemy count before this enemy is added, giving sequential
				// indices across all entries.
				goEnemy.name = string.Format( PartitionEditor.OpenAspect( 13842),this.m_EnemyList.Count );
				goEnemy.transform.parent = this.m_GO_Enemies.transform;
				goEnemy.transform.localScale = Vector3.one;
				
				// A group's first spawned member becomes its main character and spawns freely
				// within its zone. Later members must land within the spawn radius of it.
				if( monster.boss_group_id > 0 ) {
					// 그룹에 있음.
					if( this.m_dictBossGroupMainCharacter.ContainsKey( monster.boss_group_id ) ) {
						// 메인 캐릭터가 있음
						float fSpawnRadius = monster.patrol_range * m_OneMeter * 2.0f;
						if( fSpawnRadius < m_OneMeter * 6.0f ) {
							// 최소 생성구역
							fSpawnRadius = m_OneMeter * 6.0f;
						}
						goEnemy.transform.localPosition = this.GetRandomSpawnPos( enemy,false,this.m_dictBossGroupMainCharacter[ monster.boss_group_id ],fSpawnRadius );
					}else {
						// 메인캐릭터 없음
						goEnemy.transform.localPosition = this.GetRandomSpawnPos( enemy,false,null,0.0f );
						
						this.m_dictBossGroupMainCharacter.Add( monster.boss_group_id,enemy );
					}
				}else {
					// 그룹에 없음
					goEnemy.transform.localPosition = this.GetRandomSpawnPos( enemy,false,null,0.0f );
				}
				this.m_EnemyList.Add( enemy );
				this.m_SortList.Add( enemy );
				
				if( monster.monster_type == InstanceBossStageMonster.eBossStageMonsterType.BOSS_MONSTER ) {
					Debug.Log( PartitionEditor.OpenAspect( 13869) + monster.monster_id.ToString() );
					enemy.SetBoss( true );
					this.m_BattleUI_Boss.SetBossMonster( enemy );
				}else {
					enemy.SetBoss( false );
				}
				
				if( monster.monster_type == InstanceBossStageMonster.eBossStageMonsterType.SEMI_BOSS_MONSTER ) {
					Debug.Log( PartitionEditor.OpenAspect( 13904) + monster.monster_id.ToString() );
					enemy.SetSemiBoss( true );
				}else {
					enemy.SetSemiBoss( false );
				}
				
				// Rewards are split evenly over the copies of one entry, so killing all of them
				// yields the entry's totals.
				enemy.PatrolRange = (int)monster.patrol_range;
				enemy.Pocket_AccountExp = monster.account_exp / monster.count;
				enemy.Pocket_Crystal = monster.crystal / monster.count;
				
				// Ghost accounts get no hunting points from kills.
				if( !PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() ) {
					enemy.Pocket_HuntingPoint = monster.hunting_point / monster.count;
				}else {
					enemy.Pocket_HuntingPoint = 0;
				}
				
				// Only the copy chosen by nItemGenIdx carries the item; every other copy has
				// zeroed item fields.
				if( monster.item_in_loot != null && nItemGenIdx == i ) {
					enemy.Pocket_ItemID = monster.item_in_loot.item_id;
					enemy.Pocket_ItemNameID = monster.item_in_loot.item_name_id;
					enemy.Pocket_ItemAmount = monster.item_in_loot.item_amount;
				}else {
					enemy.Pocket_ItemID = 0;
					enemy.Pocket_ItemNameID = 0;
					enemy.Pocket_ItemAmount = 0;
				}
				
				LMHController enemyController = new LMHController_Enemy();
				enemyController.Initialize( enemy );
				
				enemy.SetController( enemyController );
				
				// Boss-mode enemies are destroyed after death, while normal-mode enemies are kept.
				if( this.m_BattleMode == eBattleMode.BossBattle ) {
					enemy.DestroyAfterDie( true );
				}else {
					enemy.DestroyAfterDie( false );
				}
				
				enemy.PrefFileName = strFileName;
				// Copies stay hidden until the boss UI shows its monsters in ResetUI_BossBattle.
				enemy.gameObject.SetActive( false );
			}
		}else {
			Debug.LogError( PartitionEditor.OpenAspect( 13949) + PANetwork.Instance.GetBossStageNetwork().GetInstanceBossStage().monster[nMonsterIdx].monster_id.ToString() );
		}
		// The counter is decremented on failed loads too, so one missing bundle does not stall the
		// mode switch.
		this.m_nNumLoadingUnits--;
		
		if( this.m_nNumLoadingUnits <= 0 ) {
			// Group leaders are only needed during spawning, so the map is cleared before the
			// battle starts.
			this.m_dictBossGroupMainCharacter.Clear();
			this.ResetUI_BossBattle();
			this.m_bChangingBattleMode = false;
			LMHSceneGame.Instance.OnCompleteBattleChangeGameMode();
		}
	}
	/// <summary>
	/// Requests nCount enemy bundles, cycling through the table's monster IDs. For example, a count
	/// of 5 with IDs [7, 9] loads 7, 9, 7, 9, 7. IDs missing from the enemy table are logged and
	/// subtracted from the pending count after the loop.
	/// </summary>
	private void createNormalModeEnemy( int nCount ) {
		this.m_nNormalMode_NumCreatingEnemies = nCount;
		
		cNormalModeMonster normalModeMonster = this.getNormalModeMonster();
		int nWrongIDs = 0;
		for( int i = 0; i < this.m_nNormalMode_NumCreatingEnemies; i++ ) {
			// Each request carries the enemy ID as its user key, so the shared callback knows
			// which enemy data to apply.
			uint uiNextEnemyID = (uint)normalModeMonster.m_MonsterIDs[ i % normalModeMonster.m_MonsterIDs.Count ];
			
			LMHDataTable_Enemy.LMHEnemyData enemyData = LMHDataTableManager.Instance.EnemyTable.GetEnemyData( uiNextEnemyID );
			if( enemyData != null ) {
				string strPrefName = enemyData.m_PREFNAME;
				
				LMHAssetBundleManager.Instance.RequestLoadAssetBundle( strPrefName,this.onNormalModeUnitLoadAssetBundleComplete,(int)uiNextEnemyID );
			}else {
				Debug.LogError( PartitionEditor.OpenAspect( 14038) + uiNextEnemyID.ToString() );
				nWrongIDs++;
			}
		}
		this.m_nNormalMode_NumCreatingEnemies -= nWrongIDs;
	}
	/// <summary>
	/// Spawns one normal-mode enemy at a random free spot in m_Rect_Map, registers it for sorting,
	/// and gives it an enemy controller. When the pending count reaches zero, the normal battle UI
	/// is started, and that UI later leads to OnCompleteStartNormalUI.
	/// </summary>
	void onNormalModeUnitLoadAssetBundleComplete( bool bSuccess,LMHAssetBundleData loadedAssetBundle,string strFileName,int nEnemyID ) {
		if( bSuccess ) {
			GameObject goEnemy = Instantiate( loadedAssetBundle.m_AssetBundle.mainAsset ) as GameObject;
			LMHCharacter enemy = goEnemy.GetComponent<LMHCharacter>();
			
			enemy.SetSpawnArea( this.m_Rect_Map );
			
			goEnemy.name = string.Format( PartitionEditor.OpenAspect( 13842),this.m_EnemyList.Count );
			goEnemy.transform.parent = this.m_GO_Enemies.transform;
			goEnemy.transform.localScale = Vector3.one;
			goEnemy.transform.localPosition = this.GetRandomSpawnPos( enemy,false,null,0.0f );
			this.m_EnemyList.Add( enemy );
			this.m_SortList.Add( enemy );
			enemy.InitializeEnemy( (uint)nEnemyID,loadedAssetBundle );
			
			LMHController enemyController = new LMHController_Enemy();
			enemyController.Initialize( enemy );
			
			enemy.SetController( enemyController );
			
			if( this.m_BattleMode == eBattleMode.BossBattle ) {
				enemy.DestroyAfterDie( true );
			}else {
				enemy.DestroyAfterDie( false );
			}
			
			enemy.PrefFileName = strFileName;
			enemy.gameObject.SetActive( false );
		}
		
		// Decremented on failures too, so a failed load still lets the battle start.
		this.m_nNormalMode_NumCreatingEnemies--;
		
		if( this.m_nNormalMode_NumCreatingEnemies <= 0 ) {
			this.ResetUI_NormalBattle();
		}
	}
	
	/// <summary>
	/// Records the chosen slot and refreshes the normal UI. A camera pan starts only when the
	/// character actually changes; selecting the same one again leaves any running pan alone.
	/// </summary>
	public void ChangeCurrentPlayer( int nIdx ) {
		PAGameDataManager.instance.GetCurrentAccount().SetLastSelectedCharIdx( nIdx );
		
		this.m_BattleUI_Normal.ChangeCurrentPlayer();
		
		if( this.CurrentPlayerCharacter != this.m_PlayerList[ nIdx ] ) {
			this.CurrentPlayerCharacter = this.m_PlayerList[ nIdx ];
			this.m_fCharacterChangingTime = 0.0f;
			this.m_vecCharacterChangingStartPosition = this.m_GO_Battle.transform.localPosition;
		}
	}
	
	public bool IsInNormalBattleMode() {
		return this.m_BattleMode == eBattleMode.NormalBattle;
	}
	public bool IsInBossMode() {
		return this.m_BattleMode == eBattleMode.BossBattle;
	}
	public LMHCharacter GetBossModePlayer() {
		return this.m_PlayerList[ PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacterIdx() ];
	}
	
	public void OnBossDead() {
		if( this.m_BattleMode != eBattleMode.BossBattle ) {
			return;
		}
		
		this.m_BattleUI_Boss.OnBossDead();
	}
	
	/// <summary>
	/// Stores the new account grade. The level-up panel is shown only when the grade rises; an
	/// equal or lower grade is stored silently.
	/// </summary>
	public void ResetAccountGrade( ArcaAccountGrade accountGrade ) {
		if( accountGrade == null ) {
			return;
		}
		
		ArcaAccountGrade prevAccountGrade = PAGameDataManager.instance.GetCurrentAccount().AccountGrade;
		
		PAGameDataManager.instance.GetCurrentAccount().SetAccountGrade( accountGrade );
		
		if( prevAccountGrade.grade < accountGrade.grade ) {
			this.m_BattleUI_Normal.ChangeCurrentPlayer();
			
			this.ShowLevelUP( prevAccountGrade.grade, prevAccountGrade.max_mana_point, accountGrade.grade,accountGrade.max_mana_point );
		}
	}
	
	/// <summary>
	/// Applies the server time, hunting info and tam total from a server response, then refreshes
	/// the tam display.
	/// </summary>
	public void ResetHuntingInfoAndTam( System.Int64 lServerTime,List<HuntingInfo> huntingInfos, ulong ulTam ) {
		Debug.Log( PartitionEditor.OpenAspect( 14093) + ulTam );
		PAGameDataManager.instance.ResetServerTime(lServerTime);
		PAGameDataManager.instance.SetHuntingInfos( huntingInfos,true );
		PAGameDataManager.instance.GetCurrentAccount().SetTam( ulTam );
		this.m_BattleUI_Normal.SetTotalTam();
	}
	
	public void AddAdditionalHuntingPoint( ulong ulAddTam ) {
		PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().AddAdditionalHuntingPoint( ulAddTam );
	}
	
	public void AddAdditionalAccountTam(ulong ulAddTam) {
		PAGameDataManager.instance.GetCurrentAccount().AddAdditionalAccountTam( ulAddTam );
	}
	
	public void ShowGetTam(int nGetTam) {
	}
	
	
	/// <summary>
	/// CancelInvoke with no arguments cancels every pending Invoke on this component, including the
	/// delayed level-up fireworks.
	/// </summary>
	private void closeShowAccountRemainTime() {
		this.CancelInvoke();
	}
	
	/// <summary>
	/// Cancels first, so the label cycle never runs twice. Ghost accounts get an empty label and no
	/// cycle.
	/// </summary>
	private void restartShowAccountRemainTime() {
		this.closeShowAccountRemainTime();
		
		if( PAGameDataManager.instance.GetCurrentAccount().IsGhostUser() ) {
			this.m_UILabel_AccountRemainTime.text = string.Empty;
		}else {
			this.showAccountRamainTime_1();
		}
	}
	
	/// <summary>
	/// Formats the selected character's remaining activation time, treating the value as seconds,
	/// in the largest whole unit that is at least 1. For example, 200000 s shows 2 days, 5000 s
	/// shows 1 hour and 1800 s shows 30 minutes. It then schedules a named method after 6 seconds.
	/// </summary>
	private void showAccountRamainTime_1() {
		string strTime = string.Empty;
		if( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.activation_remain_timeSpecified ) {
			long lRemainTime = (long)PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.activation_remain_time;
			long lDay = lRemainTime / 60 / 60 / 24;
			if( lDay > 0 ) {
				// 몇일 남았는지 표시
				strTime = string.Format( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14156) ),lDay );
			}else {
				long lHour = lRemainTime / 60 / 60;
				if( lHour > 0 ) {
					// 몇시간 남았는지 표시
					strTime = string.Format( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14205) ),lHour );
				}else {
					// 몇분 남았는지 표시
					long lMin = lRemainTime / 60;
					strTime = string.Format( PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14256) ),lMin );
				}
			}
		}
		
		// The label is cleared when the remaining time is not specified.
		this.m_UILabel_AccountRemainTime.text = strTime;
		this.Invoke( PartitionEditor.OpenAspect( 14311),6.0f );
	}
	
	/// <summary>
	/// Shows one of two text entries, depending on whether extra activations remain, then schedules
	/// a named method after 4 seconds.
	/// </summary>
	private void showAccountRamainTime_2() {
		string strTime = string.Empty;
		if( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.additional_activation_countSpecified ) {
			if( PAGameDataManager.instance.GetCurrentAccount().GetLastSelectedCharacter().arcaCharacter.additional_activation_count > 0 ) {
				strTime = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14358) );
			}else {
				strTime = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14399) );
			}
		}else {
			// 표시할수 없는 시간
			strTime = PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, PartitionEditor.OpenAspect( 14399) );
		}
		
		this.m_UILabel_AccountRemainTime.text = strTime;
		this.Invoke( PartitionEditor.OpenAspect( 14446),4.0f );
	}
	
	/// <summary>
	/// Runs after characters move each frame. It keeps the battle root centred on the current
	/// player, delivers touch input, and re-sorts the depth of every sprite. It is skipped outside
	/// battle and during mode switches, while the current player may not be set yet.
	/// </summary>
	void LateUpdate() {
		if( this.m_BattleMode == eBattleMode.None || this.m_bChangingBattleMode ) {
			return;
		}
		
		// 캐릭터를 중심점으로 Battle오브젝트의 좌표를 옮김
		if( this.m_fCharacterChangingTime >= 0.0f ) {
			// The pan advances 5 units per second, so it lasts 0.2 seconds. At the halfway time of
			// 0.5, sin(0.25π) ≈ 0.707, so the root has covered about 71% of the way.
			this.m_fCharacterChangingTime += Time.deltaTime * 5.0f;
			Vector3 vecTarget;
			if( this.m_fCharacterChangingTime >= 1.0f ) {
				this.m_fCharacterChangingTime = -1.0f;
				// At the end of the pan, the target snaps exactly onto the player so no easing
				// residue remains.
				vecTarget = -this.CurrentPlayerCharacter.transform.localPosition;
			}else {
				Vector3 vecDest = -this.CurrentPlayerCharacter.transform.localPosition - this.m_vecCharacterChangingStartPosition;
				vecTarget = this.m_vecCharacterChangingStartPosition + vecDest * Mathf.Sin( this.m_fCharacterChangingTime * 0.5f * Mathf.PI );
			}
			// The root offset is squashed like every other y value. For example, a player at (100,
			// 200) puts the root at (-100, -120).
			vecTarget.y *= LMHBattle.m_fMapAspectRatio;
			this.m_GO_Battle.transform.localPosition = vecTarget;
		}else {
			Vector3 vecTarget = -this.CurrentPlayerCharacter.transform.localPosition;
			vecTarget.y *= LMHBattle.m_fMapAspectRatio;
			this.m_GO_Battle.transform.localPosition = vecTarget;
		}
		
		if( this.m_TouchState != eTouchState.None ) {
			// 터치정보를 캐릭터에게로
			Vector3 vecTransformedTouchPos = this.m_GO_Battle.transform.InverseTransformPoint( this.m_vecCurrentTouchPos );
			vecTransformedTouchPos.y /= LMHBattle.m_fMapAspectRatio;
			this.CurrentPlayerCharacter.CommandTouch( this.m_TouchState,vecTransformedTouchPos );
			if( this.m_TouchState == eTouchState.Down ) {
				this.m_TouchState = eTouchState.Pressing;
			}else if( this.m_TouchState == eTouchState.Up ) {
				this.m_TouchState = eTouchState.None;
			}
		}
		
		// The comparison is negated, so the list is sorted in reverse of
		// ISS_CompareSortPositionTo. Depths are then numbered 1 upward in that order.
		this.m_SortList.Sort( delegate(ILMHSpriteSort x, ILMHSpriteSort y) {
			return -x.ISS_CompareSortPositionTo( y );
		} );
		
		int nDepth = 1;
		foreach( ILMHSpriteSort sorter in this.m_SortList ) {
			sorter.ISS_ChangeDepth( nDepth++ );
		}
	}
	
	/// <summary>
	/// Receives NGUI presses that fell through the UI, as set up in ChangeGameMode. The actual
	/// command is sent in LateUpdate.
	/// </summary>
	void OnPress( bool isPressed ) {
		if( isPressed ) {
			this.m_TouchState = eTouchState.Down;
		}else {
			this.m_TouchState = eTouchState.Up;
		}
		this.m_vecCurrentTouchPos = UICamera.mainCamera.ScreenToWorldPoint( (Vector3)UICamera.lastTouchPosition );
	}
	/// <summary>
	/// Drags only update the touch point after LateUpdate has turned Down into Pressing.
	/// </summary>
	void OnDrag( Vector2 delta ) {
		if( this.m_TouchState == eTouchState.Pressing ) {
			// 이동중일때
			this.m_vecCurrentTouchPos = UICamera.mainCamera.ScreenToWorldPoint( (Vector3)UICamera.lastTouchPosition );
		}
	}
	
	/// <summary>
	/// Takes a logical position and squashes its y before placing the mark. ShowCursor does the
	/// same.
	/// </summary>
	public void ShowMoveTargetMark( Vector3 vecPos ) {
		if( !this.m_InGameUI.m_GO_MoveTargetMark.activeSelf ) {
			this.m_InGameUI.m_GO_MoveTargetMark.SetActive( true );
		}
		vecPos.y *= LMHBattle.m_fMapAspectRatio;
		this.m_InGameUI.m_GO_MoveTargetMark.transform.localPosition = vecPos;
	}
	public void HideMoveTargetMark() {
		this.m_InGameUI.m_GO_MoveTargetMark.SetActive( false );
	}
	
	public void ShowCursor( Vector3 vecPos ) {
		if( !this.m_InGameUI.m_GO_Cursor.activeSelf ) {
			this.m_InGameUI.m_GO_Cursor.SetActive( true );
		}
		vecPos.y *= LMHBattle.m_fMapAspectRatio;
		this.m_InGameUI.m_GO_Cursor.transform.localPosition = vecPos;
	}
	public void HideCursor() {
		this.m_InGameUI.m_GO_Cursor.SetActive( false );
	}
	
	/// <summary>
	/// Moves the selection outline to the given character, or clears it on null. The previous
	/// target loses its outline only if it differs, so reselecting the same character keeps it lit.
	/// </summary>
	public void ShowSelectTargetMark( LMHCharacter selectedTarget ) {
		if( this.m_bChangingBattleMode ) {
			return;
		}
		
		if( selectedTarget != null ) {
			if( this.m_selectedCharacter != null ) {
				if( this.m_selectedCharacter != selectedTarget ) {
					this.m_selectedCharacter.SetVisibleOutline( false );
				}
			}
			this.m_selectedCharacter = selectedTarget;
			this.m_selectedCharacter.SetVisibleOutline( true );
		}else {
			if( this.m_selectedCharacter != null ) {
				this.m_selectedCharacter.SetVisibleOutline( false );
			}
			this.m_selectedCharacter = null;
		}
	}
	
	/// <summary>
	/// Attaches the attack mark to the target's sprite root, starting at twice its base scale and
	/// shrinking to it over 0.1 seconds. On null, the mark is reparented back beside the move mark
	/// before hiding, so it is not destroyed along with a destroyed target.
	/// </summary>
	public void ShowAttackTargetMark( LMHCharacter attackTarget ) {
		if( this.m_bChangingBattleMode ) {
			return;
		}
		
		if( attackTarget != null ) {
			if( !this.m_InGameUI.m_GO_AttackTargetMark.activeSelf ) {
				this.m_InGameUI.m_GO_AttackTargetMark.SetActive( true );
			}
			this.m_InGameUI.m_GO_AttackTargetMark.transform.parent = attackTarget.m_GO_SpriteRoot.transform;
			this.m_InGameUI.m_GO_AttackTargetMark.transform.localPosition = Vector3.zero;
			this.m_InGameUI.m_GO_AttackTargetMark.transform.localScale = 2.0f * this.m_vecAttackTargetmarkScale;
			
			TweenScale tempTween = TweenScale.Begin( this.m_InGameUI.m_GO_AttackTargetMark,0.1f,this.m_vecAttackTargetmarkScale );
		}else {
			this.m_InGameUI.m_GO_AttackTargetMark.transform.parent = this.m_InGameUI.m_GO_MoveTargetMark.transform.parent;
			this.m_InGameUI.m_GO_AttackTargetMark.SetActive( false );
		}
	}
	
	/// <summary>
	/// Same attach and park logic as ShowAttackTargetMark, without the scale pop.
	/// </summary>
	public void ShowLastAttackTargetMark( LMHCharacter lastSelectedTarget ) {
		if( this.m_bChangingBattleMode ) {
			return;
		}
		
		if( lastSelectedTarget != null ) {
			if( !this.m_InGameUI.m_GO_LastAttackTargetMark.activeSelf ) {
				this.m_InGameUI.m_GO_LastAttackTargetMark.SetActive( true );
			}
			this.m_InGameUI.m_GO_LastAttackTargetMark.transform.parent = lastSelectedTarget.m_GO_SpriteRoot.transform;
			m_InGameUI.m_GO_LastAttackTargetMark.transform.localPosition = Vector3.zero;
		}else {
			this.m_InGameUI.m_GO_LastAttackTargetMark.transform.parent = this.m_InGameUI.m_GO_MoveTargetMark.transform.parent;
			this.m_InGameUI.m_GO_LastAttackTargetMark.SetActive( false );
		}
	}
	
	/// <summary>
	/// Returns the enemy whose body area contains vecPos and that lies closest to it, by squared
	/// distance, or null. Overlapping enemies are resolved by distance, not by draw order.
	/// </summary>
	public LMHCharacter FindEnemyChracterAt( Vector3 vecPos ) {
		LMHCharacter foundEnemy = null;
		float fFoundDistSq = 0;
		for( int i = this.m_SortList.Count - 1; i >= 0; i-- ) {
			if( this.m_SortList[i].ISS_GetSpriteType() != eSpriteType.Enemy ) {
				continue;
			}
			if( this.m_SortList[i].ISS_IsIn_Body( vecPos,LMHBattle.m_OneMeter ) ) {
				if( foundEnemy == null ) {
					foundEnemy = this.m_SortList[i] as LMHCharacter;
					fFoundDistSq = ( foundEnemy.GetPosition() - vecPos ).sqrMagnitude;
				}else {
					LMHCharacter tempEnemy = this.m_SortList[i] as LMHCharacter;
					float fTempDistSq = ( tempEnemy.GetPosition() - vecPos ).sqrMagnitude;
					
					if( fTempDistSq < fFoundDistSq ) {
						foundEnemy = tempEnemy;
						fFoundDistSq = fTempDistSq;
					}
				}
			}
		}
		
		return foundEnemy;
	}
	
	/// <summary>
	/// Returns the first background object, scanning from the end of m_SortList, whose base
	/// footprint contains the point within fCheckRadius. Nothing in this class calls it.
	/// </summary>
	private LMHBgObject findBgObjectAt( Vector3 vecPos,float fCheckRadius ) {
		for( int i = this.m_SortList.Count - 1; i >= 0; i-- ) {
			if( this.m_SortList[i].ISS_GetSpriteType() != eSpriteType.BgObject ) {
				continue;
			}
			if( this.m_SortList[i].ISS_IsIn_Bottom( vecPos,fCheckRadius ) ) {
				return this.m_SortList[i] as LMHBgObject;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Treats players as well as background objects as blockers, so movement targets avoid the
	/// other player characters too.
	/// </summary>
	private bool isBgObjectExistsAt( Vector3 vecPos,float fCheckRadius ) {
		for( int i = this.m_SortList.Count - 1; i >= 0; i-- ) {
			if( this.m_SortList[i].ISS_GetSpriteType() != eSpriteType.BgObject && this.m_SortList[i].ISS_GetSpriteType() != eSpriteType.Player ) {
				continue;
			}
			if( this.m_SortList[i].ISS_IsIn_Bottom( vecPos,fCheckRadius ) ) {
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Clamps a logical position so a circle of radius fCheckRadius+5 stays inside the map. The y
	/// bounds are unsquashed by the aspect ratio. For example, with map size (2000, 1200) and
	/// radius 20, both x and y are kept within ±975, because 1200/0.6/2 = 1000.
	/// </summary>
	private void changePositionInsideMap( ref Vector3 vecPos, float fCheckRadius ) {
		fCheckRadius += 5.0f;
		
		if( vecPos.x - fCheckRadius < -this.m_Map.m_MapSize.x / 2.0f ) {
			// 왼쪽이 벗어남
			vecPos.x = -this.m_Map.m_MapSize.x / 2.0f + fCheckRadius;
		}
		if( vecPos.x + fCheckRadius > this.m_Map.m_MapSize.x / 2.0f ) {
			// 오른쪽이 벗어남
			vecPos.x = this.m_Map.m_MapSize.x / 2.0f - fCheckRadius;
		}
		if( vecPos.y - fCheckRadius < -this.m_Map.m_MapSize.y / LMHBattle.m_fMapAspectRatio / 2.0f ) {
			// 아래쪽이 벗어남
			vecPos.y = -this.m_Map.m_MapSize.y / LMHBattle.m_fMapAspectRatio/ 2.0f + fCheckRadius;
		}
		if( vecPos.y + fCheckRadius > this.m_Map.m_MapSize.y / LMHBattle.m_fMapAspectRatio / 2.0f ) {
			// 위쪽이 벗어남
			vecPos.y = this.m_Map.m_MapSize.y / LMHBattle.m_fMapAspectRatio / 2.0f - fCheckRadius;
		}
	}
	
	/// <summary>
	/// Adjusts a move target so the character does not end inside a blocker. After clamping it into
	/// the map, a target within two radii of the current position collapses to the current
	/// position. Otherwise the target is walked back toward the start 1 unit at a time until it is
	/// free or within two radii.
	/// </summary>
	public void FindNoBGObjectPosition( Vector3 vecCurrentPos,float fCharacterRadius,ref Vector3 vecTargetpos ) {
		this.changePositionInsideMap( ref vecTargetpos,fCharacterRadius );
		bool bIsBgAreaIn = this.isBgObjectExistsAt( vecTargetpos,fCharacterRadius );
		if( ( vecTargetpos - vecCurrentPos ).magnitude <= fCharacterRadius * 2.0f ) {
			vecTargetpos = vecCurrentPos;
		}else {
			while( bIsBgAreaIn ) {
				// 시작위치와 목표위치 방향으로 조금씩 움직이면서 되돌림
				Vector3 vecNormalizedDir;
				vecNormalizedDir = ( vecCurrentPos - vecTargetpos ).normalized;
				vecTargetpos += vecNormalizedDir * 1.0f;
				if( ( vecTargetpos - vecCurrentPos ).magnitude <= fCharacterRadius * 2.0f ) {
					vecTargetpos = vecCurrentPos;
					break;
				}
				bIsBgAreaIn = this.isBgObjectExistsAt( vecTargetpos,fCharacterRadius );
			}
		}
	}
	
	/// <summary>
	/// Finds the nearest living, visible character on the other side. Player characters skip
	/// enemies another player is already targeting, which spreads the players over different
	/// targets. When nSight is positive, a result farther than nSight meters is dropped; for
	/// example, a sight of 5 allows up to 200 units.
	/// </summary>
	public LMHCharacter FindNearOppositeChracter( LMHCharacter myCharacter,int nSight = 0 ) {
		LMHCharacter nearOpposit = null;
		float fDistanceNearestOpposit = 0.0f;
		float fDistance = 0.0f;
		foreach( ILMHSpriteSort spriteSort in this.m_SortList ) {
			if( spriteSort is LMHCharacter ) {
				// #region 캐릭터 찾기
				LMHCharacter findCharacter = spriteSort as LMHCharacter;
				if( findCharacter.IsInHide() ) {
					// 은신 중인 유닛
					continue;
				}
				
				if( findCharacter.IsAlive() && myCharacter.m_IsPlayer != findCharacter.m_IsPlayer ) {
					// 목표물을 찾음
					bool bIsAlreadySearchedChar = false;
					if( myCharacter.m_IsPlayer ) {
						// 상대를 찾는건 적군은 자유로우나 직공은 적군을 추격하는 아군의 표적을 공격하지 않도록 제외시켜야함
						
						foreach( LMHCharacter character in this.m_PlayerList ) {
							if( character != myCharacter ) {
								if( character.TargetCharacter == findCharacter ) {
									bIsAlreadySearchedChar = true;
									// 이미 찾은 적군임.
									break;
								}
							}
						}
					}
					if( !bIsAlreadySearchedChar ) {
						// 새로 찾은 적군임
						fDistance = ( myCharacter.GetPosition() - findCharacter.GetPosition() ).sqrMagnitude;
						if( nearOpposit == null || fDistance < fDistanceNearestOpposit ) {
							nearOpposit = findCharacter;
							fDistanceNearestOpposit = fDistance;
						}
					}
				}
				// #endregion
			}
		}
		// With nSight 0 or below, the nearest match is returned at any distance.
		if( nearOpposit != null && nSight > 0 ) {
			// 유닛을 시야로 구분하는 경우
			fDistance = Mathf.Sqrt( fDistanceNearestOpposit );
			if( fDistance <= nSight * LMHBattle.m_OneMeter ) {
				// 시야 거리 안에 찾은 경우
				return nearOpposit;
			}else {
				return null;
			}
		}else {
			return nearOpposit;
		}
	}
	
	/// <summary>
	/// Lets an enemy join a fight its allies started. First it looks for the nearest ally with the
	/// same prefab that has a target, within the Friendly AI radius in meters, and returns that
	/// ally's target. Failing that, any ally in the same nonzero boss group that has a target
	/// supplies its target, at any distance.
	/// </summary>
	public LMHCharacter FindFriendlyAttackedMonster( LMHCharacter myCharacter ) {
		// Characters without enemy data, including players, never join fights this way.
		if( myCharacter.CharacterStatus.EnemyData == null ) {
			return null;
		}
		
		LMHCharacter nearAttackTarget = null;
		float fDistanceNearestTarget = 0.0f;
		float fDistance = 0.0f;
		
		// #region TYPE_FRIENDLY
		LMHDataTable_Enemy.LMHEnemyAI enemyAIFriendly = myCharacter.CharacterStatus.EnemyData.FindAI( LMHDataDefine.eAI.Friendly );
		if( enemyAIFriendly != null ) {
			string strPrefName = myCharacter.CharacterStatus.EnemyData.m_PREFNAME;
			uint uiFriendlySearchRadius = enemyAIFriendly.m_Value;
			foreach( ILMHSpriteSort spriteSort in this.m_SortList ) {
				if( spriteSort is LMHCharacter ) {
					LMHCharacter findCharacter = spriteSort as LMHCharacter;
					if( findCharacter.IsInHide() ) {
						// 은신 중인 유닛
						continue;
					}
					if( findCharacter.IsAlive() && myCharacter.m_IsPlayer == findCharacter.m_IsPlayer ) {
						if( findCharacter.TargetCharacter != null ) {
							if( findCharacter.CharacterStatus.EnemyData != null ) {
								if( findCharacter.CharacterStatus.EnemyData.m_PREFNAME == strPrefName ) {
									Vector3 tempV3 = myCharacter.GetPosition() - findCharacter.GetPosition();
									fDistance = tempV3.sqrMagnitude;
									if( nearAttackTarget == null || fDistance < fDistanceNearestTarget ) {
										nearAttackTarget = findCharacter;
										fDistanceNearestTarget = fDistance;
									}
								}
							}
						}
					}
				}
			}
			
			if( nearAttackTarget != null ) {
				fDistance = Mathf.Sqrt( fDistanceNearestTarget );
				if( fDistance <= uiFriendlySearchRadius * LMHBattle.m_OneMeter ) {
					return nearAttackTarget.TargetCharacter;
				}
			}
		}
		// #endregion
		
		// #region boss_group_id
		nearAttackTarget = null;
		uint uiBossGroupID = myCharacter.CharacterStatus.BossGroup;
		if( uiBossGroupID > 0 ) {
			foreach( ILMHSpriteSort spriteSort in this.m_SortList ) {
				if( spriteSort is LMHCharacter ) {
					LMHCharacter findCharacter = spriteSort as LMHCharacter;
					if( findCharacter.IsInHide() ) {
						// 은신 중인 유닛
						continue;
					}
					if( findCharacter.IsAlive() && myCharacter.m_IsPlayer == findCharacter.m_IsPlayer ) {
						if( findCharacter.TargetCharacter != null ) {
							if( findCharacter.CharacterStatus.BossGroup == uiBossGroupID ) {
								// boss_group_id 타입에선 거리 상관없이 한 마리라도 공격받으면 근처에 있지 않아도 owner가 NULL이 아니므로 추적목표에 넣어줌
								return findCharacter.TargetCharacter;
							}
						}
					}
				}
			}
		}
		// #endregion
		
		return null;
	}
	
	/// <summary>
	/// Appends the living opposing characters within nRadius meters of the skill position to
	/// listRet, nearest first, until listRet holds nMaxAttack entries, and returns the same list.
	/// Entries already in listRet count toward the cap; for example, with 1 entry present and a cap
	/// of 3, only the 2 nearest are added.
	/// </summary>
	public List<LMHCharacter> FindSkillAttackedChracterList( LMHCharacter skillUsingCharacter, Vector3 vecSkillPosition, int nRadius,int nMaxAttack,ref List<LMHCharacter> listRet ) {
		List<cCharacterAndDist> listSorted = new List<cCharacterAndDist>();
		foreach( ILMHSpriteSort spriteSorter in this.m_SortList ) {
			if( spriteSorter is LMHCharacter ) {
				LMHCharacter character = spriteSorter as LMHCharacter;
				if( character.IsAlive() && skillUsingCharacter.m_IsPlayer != character.m_IsPlayer ) {
					float fDist = ( vecSkillPosition - character.GetPosition() ).magnitude;
					if( fDist <= nRadius * LMHBattle.m_OneMeter ) {
						cCharacterAndDist temp = new cCharacterAndDist();
						temp.m_Character = character;
						temp.m_fDist = fDist;
						listSorted.Add( temp );
					}
				}
			}
		}
		listSorted.Sort( delegate(cCharacterAndDist x, cCharacterAndDist y) {
			return x.m_fDist.CompareTo( y.m_fDist );
		} );
		foreach( cCharacterAndDist data in listSorted ) {
			if( listRet.Count < nMaxAttack ) {
				listRet.Add( data.m_Character );
			}else {
				break;
			}
		}
		
		return listRet;
	}
	/// <summary>
	/// Pairs a character with its distance so that candidates can be sorted before the cap is
	/// applied.
	/// </summary>
	private class cCharacterAndDist {
		public LMHCharacter m_Character;
		public float m_fDist;
	}
	
	/// <summary>
	/// Tests a logical position against an 800×1000 window centred on the current view. The
	/// position's y is squashed first, to match the root offset.
	/// </summary>
	public bool IsInScreen( Vector3 vecPos ) {
		vecPos.y *= LMHBattle.m_fMapAspectRatio;
		return new Rect( -this.m_GO_Battle.transform.localPosition.x - 400.0f,-this.m_GO_Battle.transform.localPosition.y - 500.0f,800.0f,1000.0f ).Contains( vecPos );
	}
	
	/// <summary>
	/// Picks a random point in the character's spawn area that is near nearbyCharacter, if one is
	/// given, and clear of every sorted object's footprint. If requested, it must also be outside
	/// the current 800×1700 view. After 100 failed tries, the allowed distance grows by half and
	/// the count restarts; with no nearby character, the spawn area's minimum corner is returned
	/// instead.
	/// </summary>
	public Vector3 GetRandomSpawnPos( LMHCharacter character, bool bCheckCurrentScreen, LMHCharacter nearbyCharacter, float fNearbyDist ) {
		Vector3 vecRetPos;
		vecRetPos = new Vector3();

		Rect rectCurrentScreen = new Rect( -this.m_GO_Battle.transform.localPosition.x - 400.0f,-this.m_GO_Battle.transform.localPosition.y - 850.0f,800.0f,1700.0f );

		int nMaxRetryCount = 0;
		while( true ) {
			bool bTryAgain = false;

			Rect spawnArea = character.GetSpawnArea();
			vecRetPos.Set( UnityEngine.Random.Range( spawnArea.min.x,spawnArea.max.x ),UnityEngine.Random.Range( spawnArea.min.y,spawnArea.max.y ),0.0f );
			
			if( nearbyCharacter != null ) {
				if( ( nearbyCharacter.GetPosition() - vecRetPos ).magnitude > fNearbyDist ) {
					bTryAgain = true;
				}
			}
			
			if( !bTryAgain ) {
				// Checks every sorted object, characters included, so that new spawns do not
				// overlap anything already placed.
				for( int i = this.m_SortList.Count - 1; i >= 0; i-- ) {
					if( this.m_SortList[i].ISS_IsIn_Bottom( vecRetPos,character.GetRadius() ) ) {
						bTryAgain = true;
						break;
					}
				}
			}
			
			if( !bTryAgain && bCheckCurrentScreen ) {
				// 보이는 화면 위치일때
				if( rectCurrentScreen.Contains( vecRetPos ) ) {
					bTryAgain = true;
				}
			}
			
			if( !bTryAgain ) {
				break;
			}
			
			nMaxRetryCount++;
			if( nMaxRetryCount > 100 ) {
				Debug.LogError( character.name + PartitionEditor.OpenAspect( 14493) );
				if( nearbyCharacter != null ) {
					fNearbyDist *= 1.5f;
					nMaxRetryCount = 0;
				}else {
					vecRetPos.x = spawnArea.x;
					vecRetPos.y = spawnArea.y;
					break;
				}
			}
		}
		
		return vecRetPos;
	}
	
	/// <summary>
	/// Broadcasts a controller event to every character registered in m_SortList; unregistered
	/// characters miss it.
	/// </summary>
	public void SendControllerEventToAllCharacters( LMHControllerEvent sendEvent ) {
		foreach( ILMHSpriteSort sorter in this.m_SortList ) {
			if( sorter is LMHCharacter ) {
				(sorter as LMHCharacter).GetController().OnControllerEvent( sendEvent );
			}
		}
	}
	
	public LMHEffect CreateEffect_BaseCondition() {
		return null;
	}
	
	/// <summary>
	/// Instantiates the missile effect under the enemies root at its origin and rebinds its sprite
	/// materials to the shared ones. The other CreateEffect methods follow the same steps with
	/// their own prefab.
	/// </summary>
	public LMHEffect CreateEffect_Missile() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Missile ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_Burst() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Burst ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_Buff() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Buff ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_Blizzard() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Custom_Blizzard ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;

		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}

		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_Earthquake() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Custom_Earthquake ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_ThunderStorm() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Custom_ThunderStorm ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_VampiricTouch() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Custom_VampiricTouch ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	public LMHEffect CreateEffect_Hellfire() {
		GameObject goEffect = Instantiate( this.m_Pref_RALTENOREffect_Custom_Hellfire ) as GameObject;
		goEffect.transform.parent = this.m_GO_Enemies.transform;
		goEffect.transform.localScale = Vector3.one;
		goEffect.transform.localPosition = Vector3.zero;
		
		foreach( SpriteRenderer goSpriteRenderer in goEffect.GetComponentsInChildren<SpriteRenderer>() ) {
			this.ResetCustomMaterial( goSpriteRenderer );
		}
		
		return goEffect.GetComponent<LMHEffect>();
	}
	
	/// <summary>
	/// Spawns a damage number above the target. The target's y is squashed first, and then the body
	/// height is added unsquashed, because that height is already in screen units.
	/// </summary>
	public void CreateDamageText( LMHCharacter targetCharacter,int nDamage,LMHDamageText.eDamageTextType damageTextType,LMHDamageText.eDamageReflectResist reflectResist ) {
		GameObject goDamageText = Instantiate( this.m_InGameUI.m_GO_DamageText.gameObject ) as GameObject;
		
		Vector3 vecTargetPos = targetCharacter.GetPosition();
		vecTargetPos.y *= LMHBattle.m_fMapAspectRatio;
		vecTargetPos.y += targetCharacter.GetAnimation().GetBodyPos();
		
		goDamageText.GetComponent<LMHDamageText>().StartDamageText( damageTextType,reflectResist,nDamage,this.m_GO_Players,vecTargetPos );
	}
	
	/// <summary>
	/// Like CreateDamageText, but it passes the body height separately and plays the tam drop sound
	/// for tam items.
	/// </summary>
	public void CreateGetItem( LMHCharacter targetCharacter,LMHGetItem.eItemType itemType,uint uiItemNameID ) {
		GameObject goGetItem = Instantiate( this.m_InGameUI.m_GO_GetItem.gameObject ) as GameObject;
		
		Vector3 vecTargetPos = targetCharacter.GetPosition();
		vecTargetPos.y *= LMHBattle.m_fMapAspectRatio;
		float fBodyPos = targetCharacter.GetAnimation().GetBodyPos();
		
		goGetItem.GetComponent<LMHGetItem>().StartGetItem( itemType,uiItemNameID,this.m_GO_Players,vecTargetPos,fBodyPos );
		if( itemType == LMHGetItem.eItemType.Tam ) {
			targetCharacter.PlayAudioClipSound( this.m_AudioClip_TamDrop );
		}
	}

	/// <summary>
	/// Replaces a renderer's material with the matching shared material from PAPersistent, checked
	/// in the order listed; the first name prefix that matches wins. A prefix test is used so that
	/// an instance copy whose name extends the shared material's name still matches. Renderers that
	/// match none keep their material.
	/// </summary>
	public void ResetCustomMaterial( SpriteRenderer sr ) {
		if( sr == null ) {
			return;
		}
		
		if( sr.material == null ) {
			return;
		}
		
		if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_AdditiveCutoffAlpha.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_AdditiveCutoffAlpha;
		}else if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_Additive.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_Additive;
		}else if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_Multiply.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_Multiply;
		}else if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_Screen.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_Screen;
		}else if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_Outline.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_Outline;
		}else if( sr.material.name.StartsWith( PAPersistent.Instance.m_Material_Premultiplied.name ) ) {
			sr.material = PAPersistent.Instance.m_Material_Premultiplied;
		}
	}
	
	/// <summary>
	/// Clones the template emitter beside the template, at the given local position, rebinds its
	/// materials and starts it.
	/// </summary>
	public void MakeNewEmitter( Vector3 vecPos ) {
		GameObject goEmitter = Instantiate( this.m_Emitter.gameObject ) as GameObject;
		goEmitter.transform.parent = this.m_Emitter.transform.parent;
		goEmitter.transform.localPosition = vecPos;
		goEmitter.transform.localScale = Vector3.one;
		goEmitter.transform.localRotation = Quaternion.identity;
		
		goEmitter.SetActive( true );
		foreach( SpriteRenderer spriteRenderer in goEmitter.GetComponentsInChildren<SpriteRenderer>() ) {
			ResetCustomMaterial( spriteRenderer );
		}
		goEmitter.GetComponent<LMHEmitter>().StartEmitter();
	}
	
	/// <summary>
	/// Launches five firework emitters at random points in an ellipse of 200 by 300 units around
	/// the template's parent origin. Their starts are staggered by 0.25 seconds each, and the
	/// firework sound plays once.
	/// </summary>
	public void MakeNewEmitter2() {
		for( int i = 0; i < 5; i++ ) {
			Vector3 vecPos = UnityEngine.Random.insideUnitCircle * 200.0f;
			vecPos.y *= 1.5f;
			
			GameObject goEmitter = Instantiate( this.m_Emitter2.gameObject ) as GameObject;
			goEmitter.transform.parent = this.m_Emitter2.transform.parent;
			goEmitter.transform.localPosition = vecPos;
			goEmitter.transform.localScale = Vector3.one;
			goEmitter.transform.localRotation = Quaternion.identity;
			
			goEmitter.SetActive( true );
			foreach( SpriteRenderer spriteRenderer in goEmitter.gameObject.GetComponentsInChildren<SpriteRenderer>() ) {
				ResetCustomMaterial( spriteRenderer );
			}
			goEmitter.GetComponent<LMHEmitter2>().StartEmitter( i,i*0.25f );
		}
		
		PASoundManager.Instance.PlayAuioClip( this.m_AudioClip_Firework );
	}
	
	/// <summary>
	/// Shows the level-up panel with the old and new grade and MP. MP is shown divided by 10000, so
	/// 250000 shows as 25. The fade-in, the scale pop and the delayed Invoke all wait 1 second.
	/// </summary>
	public void ShowLevelUP( uint uiPrevGrade,uint uiPrevMP,uint uiGrade,uint uiMP ) {
		this.m_UIPanel_LevelUP.gameObject.SetActive( true );
		this.m_UILabel_LevelUP_PrevLevel.text = PartitionEditor.OpenAspect( 14550) + uiPrevGrade.ToString();
		this.m_UILabel_LevelUP_PrevMP.text = ( uiPrevMP / 10000u ).ToString();
		this.m_UILabel_LevelUP_NextLevel.text = PartitionEditor.OpenAspect( 14550) + uiGrade.ToString();
		this.m_UILabel_LevelUP_NextMP.text = ( uiMP / 10000u ).ToString();
		
		this.m_GO_LevelUP.transform.localScale = Vector3.one;
		this.m_UIPanel_LevelUP.alpha = 0.0f;
		
		TweenAlpha tAlpha = TweenAlpha.Begin( this.m_UIPanel_LevelUP.gameObject,0.1f,1.0f );
		tAlpha.delay = 1.0f;
		
		TweenScale tScale = TweenScale.Begin( this.m_GO_LevelUP,0.3f,new Vector3( 1.05f,1.05f,1.0f ) );
		tScale.method = UITweener.Method.EaseInOut;
		tScale.delay = 1.0f;
		// Reshapes the scale curve so that the pop ends back at the start scale. It peaks at
		// factor 0.5 at 7% of the tween (about 1.025) and dips to -0.1 at 80% (about 0.995) before
		// settling at 1.
		int nFindKey = tScale.animationCurve.MoveKey( 1,new Keyframe( 1.0f,0.0f,1.0f,0.0f ) );
		int nTempkey = tScale.animationCurve.AddKey( new Keyframe( 0.07f,0.5f,5.30f,5.30f) );
		int nTempkey2 = tScale.animationCurve.AddKey( new Keyframe( 0.80f,-0.1f,-0.80f,-0.80f) );
		
		this.Invoke( PartitionEditor.OpenAspect( 14557),1.0f );
	}
	private void OnMakeNewEmitterForLevelUp() {
		this.MakeNewEmitter2();
	}
	public bool IsShowingLevelUP() {
		return this.m_UIPanel_LevelUP.gameObject.activeSelf;
	}
	/// <summary>
	/// Routes the back button through the close button, so both paths run the same close handler.
	/// </summary>
	public void OnBackButtonPressedForLevelUpScene() {
		this.m_ButtonMessage_CloseLevelUP.OnClick();
	}
	/// <summary>
	/// Fades the panel out over 0.1 seconds. The finish callback is added as one-shot, so repeated
	/// closes do not stack handlers.
	/// </summary>
	private void OnCloseLevelUp( GameObject sender ) {
		TweenAlpha tAlpha = TweenAlpha.Begin( this.m_UIPanel_LevelUP.gameObject,0.1f,0.0f );
		tAlpha.delay = 0.0f;
		EventDelegate.Add( tAlpha.onFinished,this.OnCloseLevelUpFinished,true );
	}
	private void OnCloseLevelUpFinished() {
		// A level-up shown again during the fade-out stays.
		if( this.m_UIPanel_LevelUP.alpha <= 0.0f ) {
			this.m_UIPanel_LevelUP.gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// Shows a toast at height fY and restarts its alpha tween from the beginning, so a new message
	/// interrupts any toast still fading.
	/// </summary>
	public void ShowToastMessage( string strMsg,float fY,float fTime = 1.0f,float fDelay = 0.2f ) {
		this.m_GO_ToastMessage.SetActive( true );
		this.m_GO_ToastMessage.transform.localPosition = new Vector3( 0,fY,0 );
		this.m_UILabel_ToastMessage.text = strMsg;
		this.m_TweenAlpha_ToastMessage.ResetToBeginning();
		this.m_TweenAlpha_ToastMessage.duration = fTime;
		this.m_TweenAlpha_ToastMessage.delay = fDelay;
		this.m_TweenAlpha_ToastMessage.PlayForward();
	}
	
	public void OnCompleteToastMessage() {
		this.m_GO_ToastMessage.SetActive( false );
	}
	
	public bool IsShowingToastMessage() {
		return this.m_GO_ToastMessage.activeSelf;
	}
}
