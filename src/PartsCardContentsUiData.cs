/// <summary>
/// PartsCardContentsUiData
/// ボタンコンテンツ依存UIのコンテンツデータ
/// </summary>
public class PartsCardContentsUiData : ButtonContentsUiData {
	/// <summary>
	/// Keeps the sort method beside the caption id; the inventory controller reads it back to
	/// choose the comparer.
	/// </summary>
	public PartsCardContentsUiData(PartsCardSortMethod partsCardSortMethod, string capId) : base(capId, true) {
		this._partsCardSortMethod = partsCardSortMethod;
	}

	public PartsCardSortMethod _partsCardSortMethod {
		get;
		private set;
	}
}
