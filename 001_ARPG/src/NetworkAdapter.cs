/// <summary>
/// A Photon MonoBehaviour with nothing beyond an empty constructor.
/// </summary>
public class NetworkAdapter : Photon.MonoBehaviour
{
	public NetworkAdapter()
	{
	}
}
