/*
 * Battle skill data: small condition and action records, plus BattleSkill, which tracks a skill's
 * remaining turns and pushes that count and display data into its SkillAction list.
 * PostProcessAfterCreated is meant to run once after creation. It copies the turn count into every
 * action, decrements it, and tags the first action with name and icon data from the skill table.
 */
using System.Collections.Generic;

namespace Skill
{
    public class CondiData
    {
        public int invokeType;
        public int opType;
        public int value;
    }
    public class ActData
    {
        public int target;
        public int applyType;
        public int value;
        public int extraValue;
    }

    public class BattleSkill
    {
        public int _skillDbId;
        public List<SkillAction> _actionList = new List<SkillAction>();

        public int _remainedTurn { get; private set; }

        public BattleSkill(int skillDbId, int durationTurn)
        {
            _skillDbId = skillDbId;
            _remainedTurn = durationTurn;
        }

        /// <summary>
        /// Decides by the first action alone, so the list must not be empty.
        /// </summary>
        public bool IsMySelfSkill()
        {
            if (_actionList[0]._target == ApplyTarget.MySelf)
            {
                return true;
            }

            return false;
        }

        public void PostProcessAfterCreated()
        {
            // DecTurn runs first, so the icon step sees the already decremented count. For
            // example, a skill created with 1 turn copies 1 into its actions, drops to 0, and gets
            // no icon step.
            DecTurn();
            AddNameCapIdToFirstAction();
            DoIconDispStepToFirstAction();
        }

        private void AddNameCapIdToFirstAction()
        {
            KaizinSkillDb kaizinSkillDb = KaizinSkillDbMgr.Instance.GetKaizinSkillDb(_skillDbId);
            _actionList[0]._nameCapId = kaizinSkillDb._nameCapId;
        }

        public void RemoveNameCapIdToFirstAction()
        {
            _actionList[0]._nameCapId = string.Empty;
        }        

        public void DoIconDispStepToFirstAction()
        {
            KaizinSkillDb skillDb = KaizinSkillDbMgr.Instance.GetKaizinSkillDb(_skillDbId);
            if (skillDb._iconDispType == IconDispType.DispOff)
            {
                return;
            }

            if (_remainedTurn > 0)
            {
                _actionList[0]._iconDispStep = IconDispStep.DispIcon;
            }
        }

        /// <summary>
        /// Actions receive the count before it is decremented. The count stops at 0 and never goes
        /// negative.
        /// </summary>
        public void DecTurn()
        {
            foreach (SkillAction skillAction in _actionList)
            {
                skillAction._remainTurn = _remainedTurn;
            }

            if (_remainedTurn > 0)
            {
                _remainedTurn--;
            }
        }
    }
}
