using System.Collections.Generic;

/// <summary>
/// A row of the enemy AI table (HeroAiDb): its actions, each of the kind that its type names.
/// </summary>
public class HeroAiDbData
{
	public int id;
	public List<HeroActionDbData> actions;

	private List<HeroActionDbData> _typedHeroActionDbDataList = null;

	public List<HeroActionDbData> _heroActionDbDataList
	{
		get {
			if(_typedHeroActionDbDataList == null) {
				_typedHeroActionDbDataList = new List<HeroActionDbData>();
				foreach(HeroActionDbData row in actions) {
					_typedHeroActionDbDataList.Add(row.ToTyped());
				}
			}
			return _typedHeroActionDbDataList;
		}
	}
}
