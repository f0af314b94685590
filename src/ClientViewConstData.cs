/// <summary>
/// The view's constants, read from Resources/Data/ClientViewConstData.json (ClientView.Init).
/// </summary>
public class ClientViewConstData
{
	public float LongTouchSec;                 // seconds a press takes to count as a long press
	public string PrivacyPolicyUrl;

	// The news banners that the host shows on the title, by market
	public int RalratiaBannerUpdateTstore;
	public int RalratiaBannerUpdateGoogle;
	public int RalratiaBannerPartTstore;
	public int RalratiaBannerPartGoogle;
}
