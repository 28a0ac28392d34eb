using dranotra;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The blacksmiths and the inventory as the player uses them, against the game server
    /// stand-in: the screens are made as their scene would (Screens), their buttons and cells clicked.
    /// The account holds the equipped Short Sword (5001, item level 1), a Swift Bow (5002) and five
    /// Enchant Stones (6001, 100 exp each in the item table).
    /// </summary>
    public class BlacksmithTests : ServerTest
    {
        [Fact]
        public void Blacksmith_EnchantsWithStones_ThenSellsAnItem()
        {
            LoadedGame.Make();
            LMHGameUI_Inventory inventory = Screens.Inventory();
            LMHGameUI_Blacksmith smith = Screens.Blacksmith();
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.Blacksmith);
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();

            // The tip's buttons open and close it.
            Screens.Click(smith, "Button_OpenTip");
            Assert.True(smith.m_GO_Tip.activeSelf);
            Screens.Click(smith, "Button_CloseTip");
            Assert.False(smith.m_GO_Tip.activeSelf);

            // The equipped sword is the target; two stones (200 exp, as the preview shows) reach
            // enchantment level 1.
            Screens.Click(smith, "Button_Enchant");
            Screens.Click(inventory, Screens.Cell(inventory, 6001));
            Screens.Click(inventory, Screens.Cell(inventory, 6001));
            Assert.Equal("EXP : 0 (+200)", smith.m_ItemCell.m_Label_Exp.text);
            Screens.Click(smith, "Button_Enchant_Ok");
            Screens.Click(inventory, Scene.Child<UnityEngine.Transform>(inventory.m_PopUp_Enchant.transform, "Button_Enchant_Exec"));
            Assert.True(TestClient.RunUntil(() => inventory.m_PopUp_EnchantResult.gameObject.activeSelf));

            ItemInfo sword = account.AccountInventory.GetArcaItemByItemId(5001);
            Assert.Equal(1u, sword.enchantment_level);
            Assert.Equal(200ul, sword.item_exp);
            Assert.Equal(3, account.AccountInventory.GetSupplyItemCount_Enchant());
            Assert.Equal(1u, m_Server.Account.Inventory.equipment_list[0].enchantment_level);
            Assert.Equal(3ul, m_Server.Account.Inventory.supply_list[0].amount);

            // Sold one at a time (the inventory's sell form). Refused while the server holds the bow
            // locked: the message is the failure text and its code, in the text bundle's format (one
            // given here). Then the bow leaves, its 30 crystals come in.
            void sellBow()
            {
                Screens.Click(inventory, "BlackBg");
                Screens.Click(inventory, Screens.Cell(inventory, 5002));
                Screens.Click(smith, "Button_Sell");
                Screens.Click(inventory, "Button_Sell_Sell");
            }
            LoadedGame.Texts(PADataManager.PADataType.CommonText, "PA_143")["PA_147"] = "{0} ({1})";
            m_Server.Account.Inventory.equipment_list[1].is_lock = true;
            sellBow();
            Assert.True(TestClient.RunUntil(() => LoadedGame.Message() == "PA_143 (" + (int)eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR + ")"));
            m_Server.Account.Inventory.equipment_list[1].is_lock = false;
            sellBow();
            Assert.True(TestClient.RunUntil(() => account.AccountInventory.GetArcaItemByItemId(5002) == null));

            Assert.Equal(180ul, account.AccountCrystal);
            Assert.Equal(180ul, m_Server.Account.Crystals);
            Assert.Equal("180", smith.m_Label_CrystalCount.text);
            Assert.DoesNotContain(m_Server.Account.Inventory.equipment_list, i => i.item_id == 5002);
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void NewBlacksmith_LocksAndEquipsAnItem_ThenSellsOthersByAmount()
        {
            LoadedGame.Make();
            LMHGameUI_Inventory inventory = Screens.Inventory();
            LMHGameUI_NewBlacksmith smith = Screens.NewBlacksmith();
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.NewBlacksmith);
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();

            // The bow, picked in the enchant panel, is locked, then equipped; first the sort menu,
            // opened and a sort picked, closes with its black background.
            Screens.Click(smith, "Button_Menu_Enchant");
            Screens.Click(smith.m_SmithUI_SortingMenu, "btn_End");
            Assert.True(smith.m_SmithUI_SortingMenu.m_BlackBg.gameObject.activeSelf);
            Screens.Click(smith.m_SmithUI_SortingMenu, "btn_All");
            Assert.False(smith.m_SmithUI_SortingMenu.m_BlackBg.gameObject.activeSelf);
            Screens.Click(inventory, Screens.Cell(inventory, 5002));
            Screens.Click(smith.m_SmithUI_Enchant, "Button_EquipItem");
            Assert.True(TestClient.RunUntil(() => account.AccountInventory.GetArcaItemByItemId(5002).is_lock));
            Assert.True(m_Server.Account.Inventory.equipment_list[1].is_lock);

            Screens.Click(smith.m_SmithUI_Enchant, "Button_Equip");
            Assert.True(TestClient.RunUntil(() => LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId == 5002));
            Assert.Equal(5002ul, m_Server.Account.UserSetting.equip_weapon);

            // The sword and two stones are sold, each item by its amount: 10 + 2 x 1 crystals. The
            // sword taken back by its material cell leaves the count; the confirm's cancel closes it.
            Screens.Click(smith, "Button_Back");
            Screens.Click(smith, "Button_Menu_Sell");
            Screens.Click(inventory, Screens.Cell(inventory, 5001));
            Screens.Click(smith.m_SmithUI_Sell, smith.m_SmithUI_Sell.m_MaterialCells[0].m_GO_AddRemove_0.transform, "btn_Material_Cell");
            Assert.StartsWith("0/", smith.m_SmithUI_Sell.m_Label_ItemsToSellCount.text);
            Screens.Click(inventory, Screens.Cell(inventory, 5001));
            Screens.Click(inventory, Screens.Cell(inventory, 6001));
            Screens.Click(inventory, Screens.Cell(inventory, 6001));
            Screens.Click(smith.m_SmithUI_Sell, "Btn_SellCheck");
            Screens.Click(smith.m_SmithUI_Sell.m_PopUp_SellConfirm, PADataTableManager.LMHFactoryText.GetTranslateString(22096));
            Assert.False(smith.m_SmithUI_Sell.m_PopUp_SellConfirm.gameObject.activeSelf);
            Screens.Click(smith.m_SmithUI_Sell, "Btn_SellCheck");
            Screens.Click(smith.m_SmithUI_Sell.m_PopUp_SellConfirm, PADataTableManager.LMHFactoryText.GetTranslateString(22139));
            Assert.True(TestClient.RunUntil(() => smith.CurrentState == LMHGameUI_NewBlacksmith.eBlacksmithMode.Sell_Popup_Result));

            Assert.Null(account.AccountInventory.GetArcaItemByItemId(5001));
            Assert.Equal(3, account.AccountInventory.GetSupplyItemCount_Enchant());
            Assert.Equal(162ul, account.AccountCrystal);
            Assert.Equal(162ul, m_Server.Account.Crystals);
            Assert.Equal(new ulong[] { 5002 }, m_Server.Account.Inventory.equipment_list.ConvertAll(i => i.item_id));
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void SellingALockedItem_IsRefusedWithItsCode()
        {
            LoadedGame.Make();
            m_Server.Account.Inventory.equipment_list[1].is_lock = true;

            ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET ack = null;
            PANetwork.Instance.GetShopNetwork().DoRequestSellItem2(5002, 1, a => ack = a);
            Assert.True(TestClient.RunUntil(() => ack != null));

            Assert.Equal(eShopTradeResult.HAVE_NOTPROPER_ITEM_CANTREPAIR, ack.result);
            Assert.False(ack.crystalsSpecified);
            Assert.Equal(2, m_Server.Account.Inventory.equipment_list.Count);
            Assert.Equal(150ul, m_Server.Account.Crystals);
        }
    }
}
