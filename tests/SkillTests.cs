using dranotra;
using Tests.Support;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The skill books as the player uses them, against the game server stand-in: the
    /// screens are made as their scene would (Screens), their buttons clicked.
    /// </summary>
    public class SkillTests : ServerTest
    {
        [Fact]
        public void SkillBook_LearnsTheNextLevelWithCrystals_AndSavesTheSkillSet()
        {
            LoadedGame.Make();
            LMHGameUI_SkillBook book = Screens.SkillBook();
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.SkillBook);
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();

            // Fire Bolt (group 20, second of the active rows) is learned at level 1: enchanting
            // learns level 2 (skill 21), for its 20 crystals from the skill table, as the popup
            // offers it; learned, level 2 (the last) has no next price.
            LMHSkillUI_Molecule fireBolt = book.m_Panel_SkillCellList.transform.GetChild(1).GetComponent<LMHSkillUI_Molecule>();
            Screens.Click(book, fireBolt);
            Screens.Click(book, fireBolt.m_Button_Enchant, "Enchant");
            Assert.Equal("20", book.m_SkillEnchantPopUp.m_Label_RequiredCrystal.text);
            Screens.Click(book, book.m_SkillEnchantPopUp.m_Button_Enchant, "B_EnchantDo");
            Assert.True(TestClient.RunUntil(() => account.GetSkillGroupBySkillId(21) != null));

            LMHGameData_Skill.cSkillGroup group = account.GetSkillGroupBySkillId(21);
            Assert.Equal(20u, group.m_uiGroupID);
            Assert.Equal(2, group.m_nCurrentLevel);
            Assert.Equal(0ul, group.m_arcaSkillInfo.crystal);
            Assert.Equal(130ul, account.AccountCrystal);
            Assert.Equal(130ul, m_Server.Account.Crystals);
            Assert.Equal("130", book.m_Label_CrystalCount.text);
            Assert.Contains(m_Server.Account.Skills, s => s.skill_id == 21 && s.is_learned);
            Assert.DoesNotContain(m_Server.Account.Skills, s => s.skill_id == 20);

            // With Fire Bolt still selected, Frost Nova's own learn button learns Frost Nova.
            LMHSkillUI_Molecule frostNova = book.m_Panel_SkillCellList.transform.GetChild(2).GetComponent<LMHSkillUI_Molecule>();
            Screens.Click(book, frostNova.m_Button_Learn, "B_Learn");
            Screens.Click(book, book.m_SkillEnchantPopUp.m_Button_Enchant, "B_EnchantDo");
            Assert.True(TestClient.RunUntil(() => account.GetSkillGroupBySkillId(30).m_nCurrentLevel == 1));
            Assert.Equal(120ul, m_Server.Account.Crystals);

            // Set 1 holds Power Strike and Fire Bolt; putting Fire Bolt in the third slot moves it
            // there, and leaving the book (for the battle, here the tutorial, whose page bundle is
            // not made) saves the sets.
            Screens.Click(book, book.m_SkillSet.m_Button_SkillSet[1]);
            Screens.Click(book, "Submit");
            Screens.Click(book, book.m_SkillSet.m_SkillCell[2]);
            Screens.Click(book, "BackButton");
            Assert.Empty(TestClient.Errors);
            Assert.True(TestClient.RunUntil(() => m_Server.Account.UserSetting.skill_set_list[1].set_3 == 20));
            SkillSet saved = m_Server.Account.UserSetting.skill_set_list[1];
            Assert.Equal(new uint[] { 1, 0, 20 }, new[] { saved.set_1, saved.set_2, saved.set_3 });
            Assert.Equal(20u, m_Server.Account.UserSetting.skill_set_list[0].set_2);
            Assert.Equal(3, m_Server.Account.UserSetting.skill_set_list.Count);

            // The slot's remover (a child of the slot) empties that slot again.
            Screens.Click(book, book.m_SkillSet.m_SkillCell[2].m_Button_Remover, "SkillSlot_Remover");
            Assert.Null(account.GetSkillSlot(1, 2));
            Assert.Empty(TestClient.Errors);
        }

        [Fact]
        public void NewSkillBook_PutsASkillInASet_AndWithTooFewCrystals_IsRefusedWithItsCode()
        {
            LoadedGame.Make();
            LMHGameUI_NewSkillBook book = Screens.NewSkillBook();
            Screens.ChangeGameMode(LMHSceneGame.eGameMode.NewSkillBook);
            PAGameData_Account account = PAGameDataManager.instance.GetCurrentAccount();

            // The active rows are cloned from the template (ButtonSkill_000...): Fire Bolt, the
            // second, goes in the first slot of set 1 (the book keeps the sets in the game data).
            LMHSkillUI_Molecule fireBolt = book.m_Panel_SkillCellList.transform.GetChild(2).GetComponent<LMHSkillUI_Molecule>();
            Screens.Click(book, "ButtonSkillSetNum_1");
            Screens.Click(book, fireBolt);
            Screens.Click(book, "ButtonSkillSubmit");
            Screens.Click(book, "ButtonSetCell_0");
            Assert.Equal(20u, account.GetSkillSlot(1, 0).m_uiGroupID);
            LMHSkillUI_Cell cell = book.m_SkillSet.m_SkillCell[0];
            cell.name = "ButtonSetCell_0";
            Screens.Click(book, cell.m_Button_Remover, "ButtonSetCellRemover");
            Assert.Null(account.GetSkillSlot(1, 0));

            // Frost Nova (group 30, third row) is not learned; it costs 10 crystals, and the
            // server holds 5. Fire Bolt, still selected, shows its cost panel again in the enchant
            // tab (the submit tab hid it).
            m_Server.Account.Crystals = 5;
            Screens.Click(book, "ButtonTabSubmit");
            Assert.True(fireBolt.m_Label_RequiredCrystal.transform.parent.gameObject.activeSelf);
            LMHSkillUI_Molecule frostNova = book.m_Panel_SkillCellList.transform.GetChild(3).GetComponent<LMHSkillUI_Molecule>();
            Screens.Click(book, frostNova);
            Screens.Click(book, frostNova.m_Button_Learn, "ButtonEnchant");
            book.OnBackButtonPressed(); // closes the popup only
            Assert.False(book.m_BlackBG_PopUp.activeSelf);
            Screens.Click(book, frostNova.m_Button_Learn, "ButtonEnchant");
            Screens.Click(book, book.m_SkillEnchantPopUp.m_Button_Enchant, "EnchantPopupButton");
            Assert.True(TestClient.RunUntil(() => PAGlobalUI.Instance.m_Messagebox.IsShow));

            Assert.Equal(" (" + (int)ARCACLIENT_LEARN_SKILL_ACK_PACKET.eResultCode.LEARN_FAIL_NOT_ENOUGH_MONEY + ")", PAGlobalUI.Instance.m_Messagebox.m_UILabel_Message.text);
            Assert.Equal(0, account.GetSkillGroupBySkillId(30).m_nCurrentLevel);
            Assert.False(m_Server.Account.Skills.Find(s => s.skill_id == 30).is_learned);
            Assert.Equal(5ul, m_Server.Account.Crystals);

            // The passive enchant tab's tall list is short again in the passive submit tab.
            Screens.Click(book, "ButtonTabActive");
            Screens.Click(book, "ButtonTabEnchant");
            Assert.Equal(680f, book.m_Panel_SkillCellList.baseClipRegion.w);

            // Leaving the book saves the sets: set 1, emptied above, is empty on the server too.
            Screens.Click(book, "ButtonSubmitBack");
            Assert.True(TestClient.RunUntil(() => m_Server.Account.UserSetting.skill_set_list[1] is { set_1: 0, set_2: 0, set_3: 0 }));
            Assert.Empty(TestClient.Errors);
        }
    }
}
