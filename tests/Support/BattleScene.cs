// What the bundle-loaded scenes and prefabs give the battle, made here with blank components: the
// managers scene's LMHDataTableManager with the six shipped tables, the game scene's LMHBattle
// with the effect prefabs and the effect sprite bundle that its own bundle loads would fill in,
// the sound manager, the character prefab the battle instantiates, and the account data the
// startup chain would have loaded.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Tests.Support
{
    static class BattleScene
    {
        // The tables, the sound manager (its scene's camera holds the listener) and the battle.
        // The battle's effect prefabs and effect sprite bundle are private fields that its bundle
        // loads fill in; a prefab stands under an inactive holder, as an asset that never runs.
        public static LMHBattle Battle()
        {
            TestClient.MakeDataTables();
            GameObject sound = new GameObject("Sound");
            sound.AddComponent<AudioListener>();
            sound.AddComponent<PASoundManager>();

            LMHBattle battle = new GameObject("Battle").AddComponent<LMHBattle>();
            battle.m_GO_Battle = new GameObject("Battle root");
            battle.m_GO_Enemies = new GameObject("Enemies");
            LMHEffect_Missile missile = Prefab<LMHEffect_Missile>("Missile");
            missile.gameObject.AddComponent<AudioSource>();
            missile.m_SpriteRenderer = Scene.Child<SpriteRenderer>(missile.transform, "Sprite");
            LMHEffect_Burst burst = Prefab<LMHEffect_Burst>("Burst");
            burst.m_SpriteRenderer_Mul = Scene.Child<SpriteRenderer>(burst.transform, "Mul");
            burst.m_SpriteRenderer_Scr = Scene.Child<SpriteRenderer>(burst.transform, "Scr");
            LMHEffect_Buff buff = Prefab<LMHEffect_Buff>("Buff");
            buff.m_SpriteRenderer_Buff = Scene.Child<SpriteRenderer>(buff.transform, "Buff");
            buff.m_SpriteRenderer_Text = Scene.Child<SpriteRenderer>(buff.transform, "Text");
            SetPrivate(battle, "m_Pref_RALTENOREffect_Missile", missile.gameObject);
            SetPrivate(battle, "m_Pref_RALTENOREffect_Burst", burst.gameObject);
            SetPrivate(battle, "m_Pref_RALTENOREffect_Buff", buff.gameObject);
            SetPrivate(battle, "m_AssetBundleData_EffectSprite", new LMHAssetBundleData());
            return battle;
        }

        // Sprites in the effect sprite bundle, named as its effects' frames are.
        public static void AddEffectSprites(LMHBattle battle, params string[] names)
        {
            foreach (string name in names)
                battle.GetEffectSpriteDictionary().Add(name, new Sprite { name = name });
        }

        // The player prefab, instantiated and initialised as the battle does it.
        public static LMHCharacter Player()
        {
            LMHCharacter player = Character("Player", true);
            player.InitializePlayer(0, new LMHAssetBundleData());
            return player;
        }

        // An enemy prefab (its name is the character sprite row), made as the normal mode makes it.
        public static LMHCharacter Enemy(uint uiEnemyID)
        {
            LMHCharacter enemy = Character(LMHDataTableManager.Instance.EnemyTable.GetEnemyData(uiEnemyID).m_NAME, false);
            enemy.transform.parent = LMHBattle.Instance.m_GO_Enemies.transform;
            enemy.InitializeEnemy(uiEnemyID, new LMHAssetBundleData());
            return enemy;
        }

        // The current account as the startup chain leaves it: the learned skills, and the weapon
        // (if any) in the inventory and equipped.
        public static PAGameData_Account Account(dranotra.ItemInfo weapon, params uint[] learnedSkillIDs)
        {
            PAGameData_Account account = PAGameDataManager.instance.MakeNewAccount();
            PAGameDataManager.instance.SetCurrentAccount(account);
            List<dranotra.SkillInfo> skills = new List<dranotra.SkillInfo>();
            foreach (uint id in learnedSkillIDs)
                skills.Add(new dranotra.SkillInfo { skill_id = id, is_learned = true });
            account.SetSkillInfoList(skills);
            dranotra.InventoryInfo inventory = new dranotra.InventoryInfo();
            if (weapon != null)
                inventory.equipment_list.Add(weapon);
            account.SetInventoryInfo(inventory);
            if (weapon != null)
                account.AccountInventory.SetCurrentEquippedWeapon(weapon.item_id);
            return account;
        }

        public static dranotra.ItemInfo Weapon(uint nameID, uint enchantment = 0)
        {
            return new dranotra.ItemInfo { item_id = 1000 + nameID, name_id = nameID, enchantment_level = enchantment };
        }

        public static LMHCharacter Character(string name, bool isPlayer)
        {
            GameObject prefab = Holder(name);
            prefab.AddComponent<Rigidbody2D>();
            GameObject spriteRoot = new GameObject("Sprite");
            spriteRoot.transform.parent = prefab.transform;
            spriteRoot.AddComponent<AudioSource>();
            LMHCharacter character = prefab.AddComponent<LMHCharacter>();
            character.m_CharacterName = name;
            character.m_IsPlayer = isPlayer;
            character.m_GO_SpriteRoot = spriteRoot;
            character.m_ArrayColors = new LMHCharacter.LMHCharacterColor[0];
            character.m_Sound = new LMHCharacter.cCharacterSound();
            return ((GameObject)UnityEngine.Object.Instantiate(prefab)).GetComponent<LMHCharacter>();
        }

        static T Prefab<T>(string name) where T : Component
        {
            return Holder(name).AddComponent<T>();
        }

        static GameObject Holder(string name)
        {
            GameObject holder = new GameObject("Bundle " + name);
            holder.SetActive(false);
            GameObject prefab = new GameObject(name);
            prefab.transform.parent = holder.transform;
            return prefab;
        }

        static void SetPrivate(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
