using System.Collections.Generic;

/// <summary>
/// A row of the skill table (KaizinSkillDb): its name, icon, duration, the conditions that fire it
/// (all must hold) and its effects; an effect's value grows by lvUpPercent per skill level.
/// </summary>
public class KaizinSkillDb
{
	public int id;
	public string nameCapId;
	public int iconDispType;
	public int turn;
	public int lvUpPercent;
	public int maxLv = 1;
	public List<Skill.CondiData> condiList;
	public List<Skill.ActData> actList;

	public string _nameCapId { get { return nameCapId; } }
	public int _maxLv { get { return maxLv; } }
	public Skill.IconDispType _iconDispType { get { return (Skill.IconDispType)iconDispType; } }
}
