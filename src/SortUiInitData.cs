using System.Collections.Generic;

/// <summary>
/// The entries of a sort list, and the name of the method that its screen is sent when one is chosen.
/// </summary>
public class SortUiInitData : IUiInitData
{
	public List<ButtonContentsUiData> _contentsUiDataList { get; private set; }
	public string _callbackMethodName { get; private set; }

	public SortUiInitData(List<ButtonContentsUiData> contentsUiDataList, string callbackMethodName)
	{
		_contentsUiDataList = new List<ButtonContentsUiData>(contentsUiDataList);
		_callbackMethodName = callbackMethodName;
	}
}
