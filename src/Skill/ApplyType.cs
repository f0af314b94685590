/*
 * Lists the ways a skill's battle effect raises attack, HP or buff ratio, either by a percentage
 * or by a fixed amount. Members take implicit values from 0 upward in declaration order, so
 * inserting one renumbers every later member.
 */
namespace Skill {
    //=============================================================================
    /// <summary>
    /// スキルの戦闘効果適用条件の戦闘効果適用タイプ.
    /// </summary>
    public enum ApplyType {
        IncAtkPercent            ,   ///< 攻撃力増加(割合系).
        IncAtkFixed              ,   ///< 攻撃力増加(固定値).
        IncAtkFromHpPercent      ,   ///< HP増加要素に対する攻撃力(割合系).
        IncAtkFromDeckCurHpPercent,  ///< デッキ現在HPに対する攻撃力(割合系).
        IncHpFixed               ,   ///< HP増加(固定値).
        IncHpFromAtkPercent      ,   ///< 攻撃力増加要素に対するHP(割合系).
        IncHpFromHpPercent       ,   ///< HPに対するHP(割合系).
        IncHpFromDeckHpPercent   ,   ///< デッキHPに対するHP(割合系).
        IncAtkPercentByKzTypeCnt,    ///< (同種開陣による)攻撃力増加(割合系).
        IncHpPercentByKzTypeCnt,    ///< (同種開陣による)HP増加(割合系).
        IncAtkPercentByBuffAction, ///< バフアクション時の攻撃力増加(割合系).
        IncHpPercentByBuffAction,  ///< バフアクション時のHP増加(割合系).
        /// <summary>
        /// Last member, numbered 12.
        /// </summary>
        IncBuffRatioFixed,         ///< バフ割合増加(固定値).
    }
}
