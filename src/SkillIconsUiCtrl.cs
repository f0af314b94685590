/*
 * Fills a fixed list of icon sprites with debuff icons first, then buff icons, and hides the
 * leftover slots.
 */
using System.Collections.Generic;

public class SkillIconsUiCtrl : UiCtrl {

    public List<UISprite> _iconSps;

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);
    }

    public void ActivateAndUpdateUi(List<Skill.SkillIconData> buffSkillIconDataList, List<Skill.SkillIconData> debuffSkillIconDataList = null) {
        this.Activate();
        this.UpdateUi(buffSkillIconDataList, debuffSkillIconDataList);
    }

    public override void Activate() {
        base.Activate();
        
    }

    /// <summary>
    /// For example, 2 debuffs and 3 buffs with 8 sprites fill slots 0-1 and 2-4 and hide 5-7; the
    /// combined count must not exceed _iconSps.Count, and the buff list must not be null.
    /// </summary>
    public void UpdateUi(List<Skill.SkillIconData> buffSkillIconDataList, List<Skill.SkillIconData> debuffSkillIconDataList) {
        int allIdx = 0;
        if (debuffSkillIconDataList != null) {
            for (; allIdx < debuffSkillIconDataList.Count; allIdx++) {
                var data = debuffSkillIconDataList[allIdx];

                _iconSps[allIdx].gameObject.SetActive(true);
                _iconSps[allIdx].spriteName = data._spriteName;
            }
        }

        for (int rspIdx = 0; rspIdx < buffSkillIconDataList.Count; rspIdx++) {
            var data = buffSkillIconDataList[rspIdx];

            _iconSps[allIdx].gameObject.SetActive(true);
            _iconSps[allIdx].spriteName = data._spriteName;
            allIdx++;
        }
        // 未使用アイコンの非表示
        for (; allIdx < _iconSps.Count; allIdx++) {
            _iconSps[allIdx].gameObject.SetActive(false);
        }
    }
}
