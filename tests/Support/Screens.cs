using System;
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Tests.Support
{
    /// <summary>
    /// The game scene's screens past what Scene.Make gives them, as their bundle scenes have them: the
    /// client's own widgets and parts (labels, buttons, cells, popups) blank in turn (Wire), the rows
    /// and cells their lists are built from, and the object names their click handlers read. Clicks
    /// are NGUI's button message (OnButtonClick) to the screen.
    /// </summary>
    public static class Screens
    {
        /// <summary>Changes the game mode as the HUD's buttons do, and runs until the screen is up.</summary>
        public static void ChangeGameMode(LMHSceneGame.eGameMode mode)
        {
            LMHSceneGame.Instance.ChangeGameMode(mode);
            Assert.True(TestClient.RunUntil(() => LMHSceneGame.Instance.CurrentGameMode == mode));
        }

        /// <summary>Each unset field (public or serialized) of a client part type gets a blank one, wired in turn; screens are left to the scene.</summary>
        public static T Wire<T>(T component, int nDepth = 0) where T : Component
        {
            foreach (FieldInfo field in Scene.Unset(component))
                if (nDepth < 4 && typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType.Assembly == typeof(LMHGameUI).Assembly && !typeof(LMHGameUI).IsAssignableFrom(field.FieldType))
                    field.SetValue(component, Wire(Part(field.FieldType, component.transform, field.Name), nDepth + 1));
            return component;
        }

        /// <summary>
        /// A blank part of the given type under parent, wired; as in the scene, an image button is a
        /// sprite with a collider, and an item cell's remover is a sprite and its lock a scale button.
        /// </summary>
        public static Component Part(Type type, Transform parent, string name)
        {
            Component part = Scene.Child(type, parent, name);
            if (part is LMUIButtonImage)
            {
                part.gameObject.AddComponent<BoxCollider>();
                part.gameObject.AddComponent<UISprite>();
            }
            if (part is LMHInvenUI_Cell cell)
            {
                cell.m_GO_AddRemove_0.AddComponent<UISprite>();
                cell.m_Sprite_LockButton.gameObject.AddComponent<LMUIButtonScale>();
            }
            return Wire(part);
        }

        public static T Part<T>(Transform parent, string name) where T : Component
        {
            return (T)Part(typeof(T), parent, name);
        }

        public static T[] Parts<T>(Transform parent, string prefix, int nCount) where T : Component
        {
            T[] parts = new T[nCount];
            for (int i = 0; i < nCount; i++)
                parts[i] = Part<T>(parent, prefix + i);
            return parts;
        }

        /// <summary>NGUI's click on a button named `name` (the object is renamed so), sent to the screen's object.</summary>
        public static void Click(Component screen, Component button, string name = null)
        {
            if (name != null)
                button.gameObject.name = name;
            screen.gameObject.SendMessage("OnButtonClick", button.gameObject, SendMessageOptions.RequireReceiver);
        }

        /// <summary>NGUI's click on a button whose handling reads nothing but its name.</summary>
        public static void Click(Component screen, string name)
        {
            Click(screen, new GameObject(name).transform);
        }

        /// <summary>
        /// The old skill book's list of 15 active and 5 passive rows (SkillCell_n) with their cells,
        /// backgrounds, equipped marks and crystal cost panels, and its set panel's three set buttons
        /// (SetButton_n) and cells (SkillSlot_n).
        /// </summary>
        public static LMHGameUI_SkillBook SkillBook()
        {
            LMHGameUI_SkillBook book = Wire(LMHSubSceneGameUI.Instance.m_SkillBook);
            for (int i = 0; i < 20; i++)
                SkillRow(book.m_Panel_SkillCellList.transform, "SkillCell_" + i);
            SkillSet(book.m_SkillSet);
            return book;
        }

        /// <summary>The new skill book's row template (cloned for its list), set panel (in its own frame, which the book hides) and popup.</summary>
        public static LMHGameUI_NewSkillBook NewSkillBook()
        {
            LMHGameUI_NewSkillBook book = Wire(LMHSubSceneGameUI.Instance.m_NewSkillBook);
            book.m_skillMolecule = SkillRow(book.m_Panel_SkillCellList.transform, "SkillMolecule");
            SkillSet(book.m_SkillSet);
            book.m_SkillSet.transform.parent = Scene.Child<Transform>(book.transform, "SkillSetFrame");
            return book;
        }

        static LMHSkillUI_Molecule SkillRow(Transform list, string name)
        {
            LMHSkillUI_Molecule row = Part<LMHSkillUI_Molecule>(list, name);
            row.m_SkillCell.gameObject.AddComponent<UIWidget>();
            row.m_Sprite_Bg = Parts<UISprite>(row.transform, "Bg", 4);
            row.m_GO_Equipped.AddComponent<UISprite>();
            row.m_Label_RequiredCrystal.transform.parent = Scene.Child<Transform>(row.transform, "CrystalCost");
            Scene.Child<UISprite>(row.m_GO_Equipped.transform, "Black");
            return row;
        }

        static void SkillSet(LMHSkillUI_Set set)
        {
            set.m_Button_SkillSet = Parts<LMUIButtonImage>(set.transform, "SetButton_", 3);
            set.m_SkillCell = Parts<LMHSkillUI_Cell>(set.transform, "SkillSlot_", 3);
        }

        /// <summary>
        /// The inventory, first child of its panel: its grid (in a scroll view) of two rows of five cells
        /// (itemcell_0n), the owner the grid reports to, and the popups' item cells and tooltip balloons.
        /// </summary>
        public static LMHGameUI_Inventory Inventory()
        {
            LMHGameUI_Inventory inventory = Wire(LMHSubSceneGameUI.Instance.m_Inventory);
            inventory.transform.parent = LMHSubSceneGameUI.Instance.m_Panel_Inventory.transform;
            LMHInvenUI grid = inventory.m_InvenUI;
            grid.m_OwnerGameUI = inventory;
            grid.m_ParentPanel = Scene.Child<UIPanel>(inventory.transform, "Scroll");
            grid.m_ParentPanel.gameObject.AddComponent<UIScrollView>();
            grid.transform.parent = grid.m_ParentPanel.transform;
            for (int i = 0; i < 2; i++)
                Parts<LMHInvenUI_Cell>(Part<LMHInvenUI_Molecule>(grid.transform, "Row" + i).transform, "itemcell_0", 5);
            inventory.m_PopUp_Sell.m_ItemCells = Parts<LMHInvenUI_Cell>(inventory.m_PopUp_Sell.transform, "Cell", 1);
            inventory.m_PopUp_EnchantResult.m_ItemCells = Parts<LMHInvenUI_Cell>(inventory.m_PopUp_EnchantResult.transform, "Cell", 1);
            inventory.m_ToolTip.m_Sprite_Balloon = Parts<UISprite>(inventory.m_ToolTip.transform, "Balloon", 2);
            return inventory;
        }

        /// <summary>The old blacksmith, with the inventory it shares and its five material cells.</summary>
        public static LMHGameUI_Blacksmith Blacksmith()
        {
            LMHGameUI_Blacksmith smith = Wire(LMHSubSceneGameUI.Instance.m_Blacksmith);
            smith.m_Inventory = LMHSubSceneGameUI.Instance.m_Inventory;
            smith.m_MaterialsEnchant.m_MaterialCells = Parts<LMHInvenUI_Cell>(smith.m_MaterialsEnchant.transform, "mat_", 5);
            return smith;
        }

        /// <summary>
        /// The new blacksmith, with its enchant and sell panels' five material cells and their popups
        /// closed; its crystal count is a format from the text bundle (LoadedGame.Texts).
        /// </summary>
        public static LMHGameUI_NewBlacksmith NewBlacksmith()
        {
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "S_06008");
            LMHGameUI_NewBlacksmith smith = Wire(LMHSubSceneGameUI.Instance.m_NewBlacksmith);
            smith.m_SmithUI_Enchant.m_MaterialCells = Parts<LMHInvenUI_Cell>(smith.m_SmithUI_Enchant.transform, "material_cell", 5);
            smith.m_SmithUI_Sell.m_MaterialCells = Parts<LMHInvenUI_Cell>(smith.m_SmithUI_Sell.transform, "btn_Material_Cell", 5);
            smith.m_SmithUI_Enchant.m_PopUp_EnchantConfirm.gameObject.SetActive(false);
            smith.m_SmithUI_Enchant.m_PopUp_EnchantResult.gameObject.SetActive(false);
            smith.m_SmithUI_Sell.m_PopUp_SellConfirm.gameObject.SetActive(false);
            return smith;
        }

        /// <summary>The inventory grid's cell now showing the item.</summary>
        public static LMHInvenUI_Cell Cell(LMHGameUI_Inventory inventory, ulong ulItemId)
        {
            return Array.Find(inventory.m_InvenUI.GetComponentsInChildren<LMHInvenUI_Cell>(), c => c.ItemId == ulItemId && c.RealIndex >= 0);
        }
    }
}
