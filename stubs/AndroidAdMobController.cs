// Stand-in for the ad plug-in's controller: ad services are not rebuilt. It keeps the IDs it is
// given and shows no ads.
public class AndroidAdMobController
{
	public static readonly AndroidAdMobController instance = new AndroidAdMobController();

	public string adUnitID, interstisialsUnitID;

	public void Init(string id) => adUnitID = id;

	public void SetInterstisialsUnitID(string id) => interstisialsUnitID = id;
}
