using System.Collections.Generic;
using LMHDataDefine;
using Tests.Support;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shipped tables load through LMHDataTableManager as the managers scene gives them, every
    /// row as its parser reads it, with no load error.
    /// </summary>
    public class DataTableTests
    {
        public DataTableTests()
        {
            TestClient.Reset();
        }

        [Fact]
        public void ShippedTables_LoadWithoutErrors_AndRowsReadBackWithTheirEnums()
        {
            List<string> errors = new List<string>();
            Host.Logged = (text, isError) => { if (isError) errors.Add(text); };

            LMHDataTableManager tables = TestClient.MakeDataTables();

            Assert.Empty(errors);
            Assert.Same(tables, LMHDataTableManager.Instance);

            LMHDataTable_Skill.LMHSkillData fireBolt = tables.SkillTable.GetSkillData(21);
            Assert.Equal(20u, fireBolt.m_GROUP_ID);
            Assert.Equal(eMotion.spell1, fireBolt.m_MOTION);
            Assert.Equal(eSkillTarget.Enemy, fireBolt.m_TARGET);
            Assert.Equal(eSkillType.Active, fireBolt.m_TYPE);
            Assert.Equal(eElemental.fire, fireBolt.m_ELEMENTAL);
            Assert.Equal(eCondition.SkillCritical, fireBolt.m_Condition.m_CONDITION);
            Assert.Equal(0.15f, fireBolt.m_Condition.m_CONDITION_PROB);
            Assert.Equal((28, 34, 2, 20), (fireBolt.m_DAMAGE_MIN, fireBolt.m_DAMAGE_MAX, fireBolt.m_GRADE, fireBolt.m_PREV_SKL));

            // The enemy's skill is named in the enemy table and resolved through the skill table,
            // which InitDataTables loads first.
            LMHDataTable_Enemy.LMHEnemyData imp = tables.EnemyTable.GetEnemyData(3);
            Assert.Equal(eElemental.fire, imp.m_COLORTYPE);
            Assert.Equal(eElemental.water, imp.m_WEAK);
            Assert.Equal(eAttribute.strong_attack, imp.m_ATTRIBUTE);
            Assert.Equal(101u, imp.m_SKILL[0].m_SkillID);
            Assert.Equal(30, imp.m_SKILL[0].m_Prob);
            Assert.Equal(new[] { (eAI.MeleeReflect, 20u), (eAI.FleeHp, 30u) },
                System.Array.ConvertAll(imp.m_AI, ai => (ai.m_AI, ai.m_Value)));
            Assert.Equal((70, 5, 8, 1, 2), (imp.m_BaseData.m_HP, imp.m_BaseData.m_ATK_MIN, imp.m_BaseData.m_ATK_MAX, imp.m_BaseData.m_DEF, imp.m_BaseData.m_MDEF));
        }
    }
}
