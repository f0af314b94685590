/*
 * Init data holding a UiCtrl and two nation type values; the private setters mean only the
 * constructor sets them.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class ServerContentUiInitData : IUiInitData
{
	public UiCtrl _uiCtrl
	{
		get;
		private set;
	}

	public int _nationType
	{
		get;
		private set;
	}

	public int _curNationType
	{
		get;
		private set;
	}

	public ServerContentUiInitData(UiCtrl uiCtrl, int nationType, int curNationType)
	{
		this._uiCtrl = uiCtrl;
		this._nationType = nationType;
		this._curNationType = curNationType;
	}
}
