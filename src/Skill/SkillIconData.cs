/*
 * Holds the sprite name and remaining turn count used to draw one skill icon.
 */
namespace Skill
{
    public class SkillIconData
    {
        public string _spriteName;
        public int _remainTurn;

        public SkillIconData(string spriteName, int remainTurn)
        {
            _spriteName = spriteName;
            _remainTurn = remainTurn;
        }
    }
}
